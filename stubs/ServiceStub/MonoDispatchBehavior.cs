// Part of the stand-in for the vendor's web service: two places where Mono's WebServiceHost differs
// from .NET's, mended for the stand-in's own endpoint.
using System;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace ServiceStub
{
    public class MonoDispatchBehavior : IEndpointBehavior, IDispatchMessageInspector, IErrorHandler
    {
        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(this);
            endpointDispatcher.ChannelDispatcher.ErrorHandlers.Add(this);
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        /// <summary>
        /// A crash report sent before any token was fetched has no "?token=" at all. .NET binds the
        /// missing variable as null; Mono reads the token from the body instead, so the report would
        /// be lost. It is given an empty token here.
        /// </summary>
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            Uri to = request.Headers.To;
            if (to != null && to.AbsolutePath.EndsWith("/CrashReport") && !to.Query.TrimStart('?').Split('&').Any(part => part.StartsWith("token=")))
                request.Headers.To = new Uri(to.GetLeftPart(UriPartial.Path) + "?token=");

            return null;
        }

        public void BeforeSendReply(ref Message reply, object correlationState)
        {
        }

        public bool HandleError(Exception error)
        {
            return false;
        }

        /// <summary>
        /// Mono writes no SOAP fault for a web endpoint: writing its own one throws and ends the
        /// process. A failed request is answered with a plain 500 instead.
        /// </summary>
        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            if (fault != null)
                return;

            HttpResponseMessageProperty response = new HttpResponseMessageProperty();
            response.StatusCode = HttpStatusCode.InternalServerError;
            fault = Message.CreateMessage(version, null);
            fault.Properties.Add(HttpResponseMessageProperty.Name, response);
        }
    }
}
