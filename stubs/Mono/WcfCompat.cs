// Stand-in for the parts of .NET's WCF that Mono 6.8 lacks or does otherwise, compiled into
// WebServices100.Core so that its own names win over Mono's: Mono has no WebFaultException types,
// leaves the reason of a FaultException out of the fault, fails writing a fault on a REST
// endpoint, and cannot read a wrapped JSON request of more than one parameter. The debug
// behaviour that ServiceHostHelper adds to every host brings the .NET way back: a FaultException
// reaches a SOAP client with its reason, a WebFaultException reaches a REST client with its status
// code and its detail as JSON, and any other error stays without details. The web behaviour of
// its REST endpoints reads the JSON members of a wrapped request by parameter name.
extern alias WebFramework;

using System.Linq;
using System.Net;
using System.Xml;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;

namespace System.ServiceModel.Web
{
    public class WebFaultException : FaultException
    {
        public WebFaultException(HttpStatusCode statusCode) : base(statusCode.ToString())
        {
            this.StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; }
    }

    public class WebFaultException<T> : FaultException<T>
    {
        public WebFaultException(T detail, HttpStatusCode statusCode) : base(detail, Convert.ToString(detail))
        {
            this.StatusCode = statusCode;
        }

        public HttpStatusCode StatusCode { get; }
    }
}

namespace System.ServiceModel.Description
{
    public class ServiceDebugBehavior : IServiceBehavior
    {
        public bool IncludeExceptionDetailInFaults { get; set; }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
            {
                channelDispatcher.IncludeExceptionDetailInFaults = this.IncludeExceptionDetailInFaults;
                channelDispatcher.ErrorHandlers.Add(new FaultErrorHandler());
            }
        }

        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collections.ObjectModel.Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        private class FaultErrorHandler : IErrorHandler
        {
            public bool HandleError(Exception error)
            {
                return false;
            }

            public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
            {
                if (version != MessageVersion.None)
                {
                    if (error is FaultException faultException)
                    {
                        fault = Message.CreateMessage(version, MessageFault.CreateFault(new FaultCode("Sender"), faultException.Reason), faultException.Action);
                    }
                    return;
                }

                object detail = "The server was unable to process the request due to an internal error.";
                HttpStatusCode statusCode = HttpStatusCode.InternalServerError;
                if (error is WebFaultException webFault)
                {
                    detail = webFault.Message;
                    statusCode = webFault.StatusCode;
                }
                else if (error is FaultException && error.GetType().IsGenericType && error.GetType().GetGenericTypeDefinition() == typeof(WebFaultException<>))
                {
                    detail = error.GetType().GetProperty("Detail").GetValue(error);
                    statusCode = (HttpStatusCode)error.GetType().GetProperty("StatusCode").GetValue(error);
                }
                fault = Message.CreateMessage(version, null, detail, new DataContractJsonSerializer(detail.GetType()));
                fault.Properties.Add(WebBodyFormatMessageProperty.Name, new WebBodyFormatMessageProperty(WebContentFormat.Json));
                fault.Properties.Add(HttpResponseMessageProperty.Name, new HttpResponseMessageProperty { StatusCode = statusCode });
            }
        }
    }

    public class WebHttpBehavior : WebFramework::System.ServiceModel.Description.WebHttpBehavior
    {
        protected override IDispatchMessageFormatter GetRequestDispatchFormatter(OperationDescription operationDescription, ServiceEndpoint endpoint)
        {
            return new WrappedJsonRequestFormatter(operationDescription, base.GetRequestDispatchFormatter(operationDescription, endpoint));
        }

        private class WrappedJsonRequestFormatter : IDispatchMessageFormatter
        {
            private readonly OperationDescription operation;
            private readonly IDispatchMessageFormatter formatter;

            public WrappedJsonRequestFormatter(OperationDescription operation, IDispatchMessageFormatter formatter)
            {
                this.operation = operation;
                this.formatter = formatter;
            }

            /// <summary>
            /// Each parameter is the member of the same name; a missing one keeps its default.
            /// </summary>
            public void DeserializeRequest(Message message, object[] parameters)
            {
                message.Properties.TryGetValue(WebBodyFormatMessageProperty.Name, out object format);
                if ((format as WebBodyFormatMessageProperty)?.Format != WebContentFormat.Json)
                {
                    this.formatter.DeserializeRequest(message, parameters);
                    return;
                }
                MessagePartDescriptionCollection parts = this.operation.Messages[0].Body.Parts;
                for (int i = 0; i < parts.Count; i++)
                {
                    parameters[i] = parts[i].Type.IsValueType ? Activator.CreateInstance(parts[i].Type) : null;
                }
                XmlDictionaryReader reader = message.GetReaderAtBodyContents();
                reader.ReadStartElement();
                while (reader.IsStartElement())
                {
                    MessagePartDescription part = parts.FirstOrDefault(o => o.Name == reader.LocalName);
                    if (part == null)
                    {
                        reader.Skip();
                        continue;
                    }
                    parameters[part.Index] = new DataContractJsonSerializer(part.Type, part.Name, this.operation.KnownTypes).ReadObject(reader);
                }
            }

            public Message SerializeReply(MessageVersion messageVersion, object[] parameters, object result)
            {
                return this.formatter.SerializeReply(messageVersion, parameters, result);
            }
        }
    }
}
