/*
 * Builds the WCF client channels that every proxy class stores. One lazily created shared instance
 * offers the CreateChannel overloads. Without arguments, the endpoint comes from configuration.
 * With an address, PrivateCreateChannel appends a path made from the contract name and "soap",
 * uses a buffered or streamed basic HTTP binding, and adds a token behavior when a token is given.
 * The binding builders share the static timeouts and raise the size quotas to int.MaxValue.
 */
namespace WebServices100.Proxy
{
    using System;
    using System.ServiceModel;
    using System.ServiceModel.Description;
    using WebServices100.Model.DataContract;
    using WebServices100.ServiceContracts.ServiceContract;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Web;
    using WebServices100.Proxy.Helpers;
    using System.IO;

    internal class ClientHelper
    {
        #region Singleton
        /// <summary>
        /// Created on the first read of Instance and kept for the process; the class holds no
        /// per-call state, so one instance serves every proxy.
        /// </summary>
        private static ClientHelper instance = null;
        private static readonly object padlock = new object();

        public static ClientHelper Instance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check, made
                // under padlock, stops two threads that both saw null from each creating an
                // instance.
                if (instance == null)
                {
                    lock (padlock)
                    {
                        if (instance == null)
                        {
                            instance = new ClientHelper();
                        }
                    }
                }
                return instance;
            }
        }
        #endregion

        /// <summary>
        /// This overload takes no binding or address: the client endpoint of contract T comes from
        /// the caller's configuration.
        /// </summary>
        public T CreateChannel<T>()
        {
            // The "*" name makes WCF take the client endpoint configured for contract T, and WCF
            // throws when none is configured.
            ChannelFactory<T> factory = new ChannelFactory<T>("*");
            return factory.CreateChannel();
        }

        public T CreateChannel<T>(string address, string token = "")
        {
            return PrivateCreateChannel<T>(address, token, GetBasicHttpBinding());
        }

        public T CreateChannelStreamed<T>(string address, string token = "")
        {
            return PrivateCreateChannel<T>(address, token, GetBasicHttpBindingStreamed());
        }

        private T PrivateCreateChannel<T>(string address, string token, BasicHttpBinding httpBinding)
        {
            address = address.TrimEnd(new char[] { '/' }) + "/";
            // The relative path drops the first character of the contract name, so IBanqueService
            // gives BanqueService, and Path.Combine joins it to "soap".
            var uriAdresse = new Uri(new Uri(address), Path.Combine(typeof(T).Name.Substring(1), "soap"));
            ChannelFactory<T> factory = new ChannelFactory<T>(httpBinding, uriAdresse.ToString());
            
            // Only a non-empty token adds TokenEndpointBehavior; the default "" leaves the
            // endpoint without it.
            if (!string.IsNullOrEmpty(token))
                factory.Endpoint.EndpointBehaviors.Add(new TokenEndpointBehavior(token));
            
            return factory.CreateChannel();
        }

        /// <summary>
        /// Shared by the basic HTTP builders and the web binding builder: one minute to open or
        /// close, ten minutes to send or receive.
        /// </summary>
        private static TimeSpan CloseTimeout = TimeSpan.FromMinutes(1);
        private static TimeSpan OpenTimeout = TimeSpan.FromMinutes(1);
        private static TimeSpan ReceiveTimeout = TimeSpan.FromMinutes(10);
        private static TimeSpan SendTimeout = TimeSpan.FromMinutes(10);

        /// <summary>
        /// Buffered binding with UTF-8 text. Message size and reader quotas go up to int.MaxValue,
        /// while MaxDepth 32 still limits XML nesting.
        /// </summary>
        private BasicHttpBinding GetBasicHttpBinding()
        {
            return new BasicHttpBinding()
            {
                CloseTimeout = ClientHelper.CloseTimeout,
                OpenTimeout = ClientHelper.OpenTimeout,
                ReceiveTimeout = ClientHelper.ReceiveTimeout,
                SendTimeout = ClientHelper.SendTimeout,
                BypassProxyOnLocal = false,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                TextEncoding = System.Text.Encoding.UTF8,
                ReaderQuotas = {
                MaxDepth = 32,
                MaxArrayLength = int.MaxValue,
                MaxStringContentLength = int.MaxValue,
                MaxBytesPerRead = int.MaxValue,
                MaxNameTableCharCount = int.MaxValue
                }
            };
        }

        /// <summary>
        /// Same timeouts and quotas as GetBasicHttpBinding, but with TransferMode.Streamed, so
        /// message bodies are streamed rather than buffered whole. No TextEncoding is set here.
        /// </summary>
        private BasicHttpBinding GetBasicHttpBindingStreamed()
        {
            return new BasicHttpBinding()
            {
                CloseTimeout = ClientHelper.CloseTimeout,
                OpenTimeout = ClientHelper.OpenTimeout,
                ReceiveTimeout = ClientHelper.ReceiveTimeout,
                SendTimeout = ClientHelper.SendTimeout,
                BypassProxyOnLocal = false,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                TransferMode = TransferMode.Streamed,
                ReaderQuotas = {
                MaxDepth = 32,
                MaxArrayLength = int.MaxValue,
                MaxStringContentLength = int.MaxValue,
                MaxBytesPerRead =int.MaxValue,
                MaxNameTableCharCount = int.MaxValue
                }
            };

        }

        /// <summary>
        /// Streamed WebHttpBinding with the same timeouts and quotas as the basic HTTP builders;
        /// unlike them, it sets no BypassProxyOnLocal value.
        /// </summary>
        private static WebHttpBinding GetWebHttpBindingStreamed()
        {
            return new WebHttpBinding()
            {
                CloseTimeout = ClientHelper.CloseTimeout,
                OpenTimeout = ClientHelper.OpenTimeout,
                ReceiveTimeout = ClientHelper.ReceiveTimeout,
                SendTimeout = ClientHelper.SendTimeout,
                HostNameComparisonMode = HostNameComparisonMode.StrongWildcard,
                MaxBufferPoolSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                TransferMode = TransferMode.Streamed,
                ReaderQuotas = {
                MaxDepth = 32,
                MaxArrayLength = int.MaxValue,
                MaxStringContentLength = int.MaxValue,
                MaxBytesPerRead =int.MaxValue,
                MaxNameTableCharCount = int.MaxValue
                }
            };
        }

        /// <summary>
        /// XML becomes the default request and response format, and the bare body style leaves
        /// message bodies unwrapped by any element named for the operation.
        /// </summary>
        private static WebHttpBehavior GetWebHttpBehavior()
        {
            return new WebHttpBehavior()
            {
                DefaultOutgoingRequestFormat = WebMessageFormat.Xml,
                DefaultOutgoingResponseFormat = WebMessageFormat.Xml,
                DefaultBodyStyle=WebMessageBodyStyle.Bare
            };
        }

    }
}
