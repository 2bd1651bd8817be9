// Stand-in for the parts of .NET's WCF that Mono 6.8 lacks or does otherwise, compiled into
// WebServices100.Core so that its own names win over Mono's: Mono has no WebFaultException types,
// leaves the reason of a FaultException out of the fault, and fails writing a fault on a REST
// endpoint. The debug behaviour that ServiceHostHelper adds to every host brings the .NET way
// back: a FaultException reaches a SOAP client with its reason, a WebFaultException reaches a REST
// client with its status code and its detail as JSON, and any other error stays without details.
using System.Net;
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
}
