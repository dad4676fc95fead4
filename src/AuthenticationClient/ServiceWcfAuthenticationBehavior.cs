/*
 * Attaches an authentication token to each outgoing call of a WCF client endpoint. The endpoint
 * behavior carries the service address and credentials. When WCF applies it to the client runtime,
 * it registers a message inspector with the same values. Before each request is sent, the
 * inspector asks the shared token manager for a token and, if one comes back, adds it as a SOAP
 * header; replies pass through unchanged. Behaviors take effect when the channel factory opens, so
 * this one must be on the endpoint before the first call.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

using FendaVia.Em2s.Connectors.Aquacalc.WcfClient;

namespace FendaVia.Em2s.Connectors.Aquacalc.AuthenticationClient;

internal sealed class ServiceWcfAuthenticationBehavior : IEndpointBehavior
{
    private readonly Uri aquacalcUri;
    private readonly string login;
    private readonly string password;
    private readonly IAuthenticationTokenManager authenticationTokenManager;

    public ServiceWcfAuthenticationBehavior(Uri aquacalcUri, string login, string password, IAuthenticationTokenManager authenticationTokenManager)
    {
        this.aquacalcUri = aquacalcUri;
        this.login = login;
        this.password = password;
        this.authenticationTokenManager = authenticationTokenManager;
    }

    public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
    {
    }

    /// <summary>
    /// Runs as WCF builds the client runtime; the inspector added here sees every message sent
    /// through that runtime.
    /// </summary>
    public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
    {
        clientRuntime.ClientMessageInspectors.Add(new ServiceAuthenticationClientMessageInspector(aquacalcUri, login, password, authenticationTokenManager));
    }

    public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
    {
    }

    public void Validate(ServiceEndpoint endpoint)
    {
    }

    internal class ServiceAuthenticationClientMessageInspector : IClientMessageInspector
    {
        private readonly Uri aquacalcUri;
        private readonly string login;
        private readonly string password;
        private readonly IAuthenticationTokenManager authenticationTokenManager;

        public ServiceAuthenticationClientMessageInspector(Uri aquacalcUri, string login, string password, IAuthenticationTokenManager authenticationTokenManager)
        {
            this.aquacalcUri = aquacalcUri;
            this.login = login;
            this.password = password;
            this.authenticationTokenManager = authenticationTokenManager;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // Blocks the calling thread until the token manager yields a token, because this hook
            // is synchronous; every request asks again, so any caching or refresh is left to the
            // manager.
            var token = authenticationTokenManager.GetTokenAsync(aquacalcUri, login, password).GetAwaiter().GetResult();
            // A null or empty token sends the request without the header rather than failing here.
            if (!string.IsNullOrEmpty(token))
            {
                var aquacalcToken = new AuthenticationWcfTokenHeader(token);
                // The header is named AuthenticationToken in the contract namespace, and its body
                // is the data-contract serialization of the wrapper holding the token string.
                var serviceTokenHeader = MessageHeader.CreateHeader(AuthenticationWcfTokenHeader.Name, ConstantsWcf.AquacalcDataContractNamespace, aquacalcToken);
                request.Headers.Add(serviceTokenHeader);
            }

            // No correlation state is needed, because AfterReceiveReply does nothing with the
            // reply.
            return null;
        }
    }
}
