/*
 * Attaches one fixed token to outgoing WCF client calls. Once added to an endpoint's behaviors, it
 * registers itself as a message inspector. Before each request it then writes the token, unchanged
 * and with no scheme prefix, into the HTTP Authorization header. It creates the HTTP request
 * property first when the message has none. Only the client-side hooks do anything; the dispatch,
 * binding and validation hooks are empty.
 */
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace WebServices100.Proxy.Helpers
{
    /// <summary>
    /// Sends the token as the raw Authorization header of every request, as the host's
    /// TokenValidationInspector compares it.
    /// </summary>
    internal class TokenEndpointBehavior : IEndpointBehavior, IClientMessageInspector
    {
        /// <summary>
        /// Set once in the constructor and sent with each request this endpoint makes.
        /// </summary>
        private readonly string token;

        public TokenEndpointBehavior(string token)
        {
            this.token = token;
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // The same instance is registered, so each call through this endpoint shares the one
            // token given to the constructor.
            clientRuntime.MessageInspectors.Add(this);
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // Without this the property would be null and the header assignment below would throw.
            if (!request.Properties.TryGetValue(HttpRequestMessageProperty.Name, out object property))
            {
                property = new HttpRequestMessageProperty();
                request.Properties.Add(HttpRequestMessageProperty.Name, property);
            }
            ((HttpRequestMessageProperty)property).Headers[HttpRequestHeader.Authorization] = this.token;
            // No correlation state is needed, since AfterReceiveReply ignores the reply.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}
