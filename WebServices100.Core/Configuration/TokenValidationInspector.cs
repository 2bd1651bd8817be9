/*
 * Checks each incoming request's HTTP Authorization header against a fixed token before dispatch.
 * Calls outside a web operation context get 400, and calls with a mismatched header get 401. A
 * garbage collection is forced after every reply.
 */
using System;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;

namespace WebServices100.Core.Configuration
{
    public class TokenValidationInspector : IDispatchMessageInspector
    {
        string token;

        public TokenValidationInspector(string token)
        {
            this.token = token;
        }

        public object AfterReceiveRequest(ref System.ServiceModel.Channels.Message request, System.ServiceModel.IClientChannel channel, InstanceContext instanceContext)
        {
            if (WebOperationContext.Current == null)
                throw new WebFaultException(HttpStatusCode.BadRequest);

            // An exact, case-sensitive match; a missing header reads as null and fails unless the
            // token is null too.
            if (WebOperationContext.Current.IncomingRequest.Headers[HttpRequestHeader.Authorization] != this.token)
                throw new WebFaultException<string>("Invalid token", HttpStatusCode.Unauthorized);

            return null;
        }

        public void BeforeSendReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
            GC.Collect();
        }

    }
}
