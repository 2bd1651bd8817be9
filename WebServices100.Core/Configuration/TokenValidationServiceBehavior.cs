/*
 * A WCF service behaviour. When the host applies dispatch behaviours, it adds a
 * TokenValidationInspector holding the given token to every endpoint of every channel dispatcher,
 * so each incoming message passes through one.
 */
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace WebServices100.Core.Configuration
{
    /// <summary>
    /// Adds a TokenValidationInspector to every endpoint of the host when it opens.
    /// </summary>
    public class TokenValidationServiceBehavior : IServiceBehavior
    {
        string token;

        public TokenValidationServiceBehavior(string token)
        {
            this.token = token;
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher channelDispatcher in serviceHostBase.ChannelDispatchers)
            {
                foreach (EndpointDispatcher endpointDispatcher in channelDispatcher.Endpoints)
                {
                    // Each endpoint gets its own inspector, all holding the same token string.
                    endpointDispatcher.DispatchRuntime.MessageInspectors.Add(new TokenValidationInspector(this.token));
                }
            }
        }

        /// <summary>
        /// Required by IServiceBehavior. Nothing is added to the bindings and nothing is validated.
        /// </summary>
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }
    }
}
