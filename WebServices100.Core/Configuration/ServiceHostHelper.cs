/*
 * Builds WCF ServiceHost instances, each rooted at one HTTP base address made from server, port, a
 * name and the service type's name. GetServiceHost turns on HTTP metadata, keeps exception detail
 * out of faults and attaches a token behavior when a token is given. It then adds a SOAP endpoint,
 * a JSON REST endpoint or both, plus a mex endpoint in every case. Types named in streamedServices
 * get streamed bindings instead of buffered ones. Every binding reads the same static timeouts and
 * sets size quotas to Int32.MaxValue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;

namespace WebServices100.Core.Configuration
{
    internal class ServiceHostHelper
    {
        #region Private Static Fields
        /// <summary>
        /// Backing field for Instance; stays null until the first read of that property.
        /// </summary>
        private static ServiceHostHelper instance = null;
        private static readonly object padlock = new object();
        /// <summary>
        /// Matched against Type.Name, so only the short class name counts and namespaces are
        /// ignored.
        /// </summary>
        static List<string> streamedServices = new List<string>()
        {
            "FileService"
        };


        /// <summary>
        /// Shared by every binding built below, so a change here affects SOAP, REST and streamed
        /// endpoints alike.
        /// </summary>
        static TimeSpan CloseTimeout = TimeSpan.FromMinutes(1);
        static TimeSpan OpenTimeout = TimeSpan.FromMinutes(1);
        static TimeSpan ReceiveTimeout = TimeSpan.FromMinutes(10);
        static TimeSpan SendTimeout = TimeSpan.FromMinutes(10);
        #endregion

        #region Public Static Properties
        /// <summary>
        /// Double-checked locking: the outer check skips the lock once the instance exists, and the
        /// inner check stops two threads that both saw null from each creating one.
        /// </summary>
        public static ServiceHostHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new ServiceHostHelper();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion

        #region Contructor
        /// <summary>
        /// Being public, this constructor lets callers create further instances besides the one
        /// returned by Instance.
        /// </summary>
        public ServiceHostHelper()
        {
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Endpoint addresses are relative, so they resolve under the base address; for FileService
        /// on localhost:8080 with name "Sage" they become .../WebServices100/Sage/FileService/soap,
        /// /rest and /mex. Passing false for both isSoap and isRest still yields a host, but with
        /// only the mex endpoint.
        /// </summary>
        public ServiceHost GetServiceHost(Type serviceType, Type interfaceType, string server, int port, string name, bool isSoap, bool isRest, string token)
        {
            // Decided once here so that SOAP and REST pick the same transfer mode for this type.
            bool isStreamed = streamedServices.Contains(serviceType.Name);

            ServiceHost service = new ServiceHost(serviceType, this.GetBaseAddresses(serviceType, server, port, name));

            SetServiceMetadataBehavior(service);
            SetServiceDebugBehavior(service);

            // A null or empty token adds no token behavior.
            if (!string.IsNullOrEmpty(token))
            {
                service.Description.Behaviors.Add(new TokenValidationServiceBehavior(token));
            }

            if (isSoap)
            {
                service.AddServiceEndpoint(interfaceType, isStreamed ? this.GetBasicHttpBindingStreamed() : this.GetBasicHttpBinding(), "soap");
            }
            if (isRest)
            {
                // The REST endpoint also needs the WebHttpBehavior added next; without it the
                // webHttp binding has no dispatch rules for JSON requests.
                ServiceEndpoint endpoint = service.AddServiceEndpoint(interfaceType, isStreamed ? this.GetWebHttpBindingStreamed() : this.GetWebHttpBinding(), "rest");
                endpoint.EndpointBehaviors.Add(this.GetWebHttpBehavior());
            }

            // Added whatever isSoap and isRest are, so metadata stays reachable over HTTP.
            service.AddServiceEndpoint(typeof(IMetadataExchange), MetadataExchangeBindings.CreateMexHttpBinding(), "mex");

            return service;
        }
        #endregion

        #region Private methods
        #region Base Address

        private Uri[] GetBaseAddresses(Type type, string server, int port, string name)
        {
            List<Uri> addresses = new List<Uri>();

            addresses.Add(new Uri(string.Format("http://{0}:{1}/WebServices100/{2}/{3}", server, port, name, type.Name)));

            return addresses.ToArray();
        }
        #endregion

        #region Behaviors 
        /// <summary>
        /// Reuses a metadata behavior already in the description, adding one only when none is
        /// present, so the same behavior type is never added twice.
        /// </summary>
        private void SetServiceMetadataBehavior(ServiceHost service)
        {
            ServiceMetadataBehavior metadataBehavior =
                (ServiceMetadataBehavior)service.Description.Behaviors.Where(o => o.GetType() == typeof(ServiceMetadataBehavior)).FirstOrDefault();
            if (metadataBehavior == null)
            {
                metadataBehavior = new ServiceMetadataBehavior();
                service.Description.Behaviors.Add(metadataBehavior);
            }

            // Allows metadata to be fetched with HTTP GET on the base address.
            metadataBehavior.HttpGetEnabled = true;
        }

        /// <summary>
        /// Reuses an existing debug behavior the same way SetServiceMetadataBehavior does.
        /// </summary>
        private void SetServiceDebugBehavior(ServiceHost service)
        {
            ServiceDebugBehavior serviceBehavior =
                (ServiceDebugBehavior)service.Description.Behaviors.Where(o => o.GetType() == typeof(ServiceDebugBehavior)).FirstOrDefault();


            if (serviceBehavior == null)
            {
                serviceBehavior = new ServiceDebugBehavior();
                service.Description.Behaviors.Add(serviceBehavior);
            }
            // Faults sent to clients carry no server exception details.
            serviceBehavior.IncludeExceptionDetailInFaults = false;
        }
        #endregion

        #region Bindings 
        /// <summary>
        /// Buffered SOAP binding that reads text messages as UTF-8.
        /// </summary>
        private BasicHttpBinding GetBasicHttpBinding()
        {
            BasicHttpBinding binding = new System.ServiceModel.BasicHttpBinding()
            {
                CloseTimeout = CloseTimeout,
                OpenTimeout = OpenTimeout,
                ReceiveTimeout = ReceiveTimeout,
                SendTimeout = SendTimeout,
                BypassProxyOnLocal = false,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = Int32.MaxValue,
                MaxReceivedMessageSize = Int32.MaxValue,
                TextEncoding = Encoding.UTF8,
            };

            // Nesting depth is the only reader quota left bounded; array, string, read and
            // name-table limits are raised to int.MaxValue.
            binding.ReaderQuotas.MaxDepth = 32;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;

            return binding;
        }

        /// <summary>
        /// Same limits as the buffered SOAP binding, but message bodies are streamed rather than
        /// held whole in memory; used for types in streamedServices.
        /// </summary>
        private BasicHttpBinding GetBasicHttpBindingStreamed()
        {
            BasicHttpBinding binding = new System.ServiceModel.BasicHttpBinding()
            {
                CloseTimeout = CloseTimeout,
                OpenTimeout = OpenTimeout,
                ReceiveTimeout = ReceiveTimeout,
                SendTimeout = SendTimeout,
                BypassProxyOnLocal = false,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = Int32.MaxValue,
                MaxReceivedMessageSize = Int32.MaxValue,
                TransferMode = TransferMode.Streamed,
            };

            binding.ReaderQuotas.MaxDepth = 32;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;

            return binding;
        }

        private NetTcpBinding GetNetTcpBinding()
        {
            NetTcpBinding binding = new System.ServiceModel.NetTcpBinding()
            {
                CloseTimeout = CloseTimeout,
                OpenTimeout = OpenTimeout,
                ReceiveTimeout = ReceiveTimeout,
                SendTimeout = SendTimeout,
                TransactionFlow = false,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = Int32.MaxValue,
                MaxReceivedMessageSize = Int32.MaxValue,
            };

            binding.ReaderQuotas.MaxDepth = 32;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;

            return binding;
        }

        /// <summary>
        /// Buffered binding for the REST endpoint, with the same timeouts and quotas as the SOAP
        /// binding.
        /// </summary>
        private WebHttpBinding GetWebHttpBinding()
        {
            WebHttpBinding binding = new System.ServiceModel.WebHttpBinding()
            {
                CloseTimeout = CloseTimeout,
                OpenTimeout = OpenTimeout,
                ReceiveTimeout = ReceiveTimeout,
                SendTimeout = SendTimeout,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = Int32.MaxValue,
                MaxReceivedMessageSize = Int32.MaxValue
            };

            binding.ReaderQuotas.MaxDepth = 32;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;

            return binding;
        }

        /// <summary>
        /// Streamed counterpart of GetWebHttpBinding, chosen for types in streamedServices.
        /// </summary>
        private WebHttpBinding GetWebHttpBindingStreamed()
        {
            WebHttpBinding binding = new System.ServiceModel.WebHttpBinding()
            {
                CloseTimeout = CloseTimeout,
                OpenTimeout = OpenTimeout,
                ReceiveTimeout = ReceiveTimeout,
                SendTimeout = SendTimeout,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = Int32.MaxValue,
                MaxReceivedMessageSize = Int32.MaxValue,
                TransferMode = TransferMode.Streamed
            };

            binding.ReaderQuotas.MaxDepth = 32;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;

            return binding;
        }
        #endregion

        #region Behaviors 
        /// <summary>
        /// Makes JSON the default for requests and responses; WrappedRequest means the request body
        /// wraps parameters in an object keyed by parameter name, while the response is sent bare.
        /// </summary>
        private WebHttpBehavior GetWebHttpBehavior()
        {
            return new System.ServiceModel.Description.WebHttpBehavior()
            {
                DefaultOutgoingRequestFormat = System.ServiceModel.Web.WebMessageFormat.Json,
                DefaultOutgoingResponseFormat = System.ServiceModel.Web.WebMessageFormat.Json,
                DefaultBodyStyle = System.ServiceModel.Web.WebMessageBodyStyle.WrappedRequest
            };
        }
        #endregion
        #endregion
    }
}
