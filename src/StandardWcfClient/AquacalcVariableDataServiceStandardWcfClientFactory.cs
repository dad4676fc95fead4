/*
 * Creates variable-data clients from settings. It validates the settings, picks a plain or TLS
 * HTTP binding from the URI scheme, lifts the binding's size and reader limits, and builds the
 * generated proxy against that address. When a user name is given, it attaches the token behavior
 * with the shared token manager. It then wraps the proxy in the synchronous adapter, which owns
 * it.
 */
using System;
using System.ServiceModel;
using System.Xml;

using Lordetro.Em2s.DataConnectors.Aquacalc.WcfClient;

using FendaVia.Em2s.Connectors.Aquacalc.AuthenticationClient;
using FendaVia.Em2s.Connectors.Aquacalc.WcfClient;

namespace FendaVia.Em2s.Connectors.Aquacalc.StandardWcfClient;

public sealed class AquacalcVariableDataServiceStandardWcfClientFactory : IAquacalcVariableDataServiceClientFactory
{
    private readonly IAuthenticationTokenManager authenticationTokenManager;

    public AquacalcVariableDataServiceStandardWcfClientFactory(IAuthenticationTokenManager authenticationTokenManager)
    {
        this.authenticationTokenManager = authenticationTokenManager;
    }

    public IAquacalcVariableDataServiceClient Create(AquacalcVariableDataServiceClientSettings settings)
    {
        ValidationHelper.IsNotNull(settings, nameof(settings));
        ValidationHelper.IsNotNull(settings.Uri, nameof(settings.Uri));

        HttpBindingBase binding;

        // Binding creation policy depends on the URI scheme.
        switch (settings.Uri.Scheme)
        {
            // Uri.Scheme is lowercase, so HTTPS in the address still matches; any other scheme,
            // such as net.tcp, throws ArgumentException naming the settings parameter.
            case "http":
                binding = new BasicHttpBinding();
                break;
            case "https":
                binding = new BasicHttpsBinding();
                break;
            default:
                throw new ArgumentException("Unsupported uri scheme: " + settings.Uri.Scheme, nameof(settings));
        }

        // Messages up to int.MaxValue bytes are buffered and read without XML depth or length
        // quotas, so a large data range fits in one reply.
        binding.MaxBufferSize = int.MaxValue;
        binding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
        // The same value as MaxBufferSize, which buffered transfer requires.
        binding.MaxReceivedMessageSize = int.MaxValue;
        // The binding keeps cookies the server sets and sends them on later calls through this
        // client.
        binding.AllowCookies = true;

        var endpointAddress = new EndpointAddress(settings.Uri);
        var client = new VariableDataServiceClient(binding, endpointAddress);

        // A null, empty or whitespace user name sends requests with no token header; the password
        // is passed as is and may be empty.
        if (!string.IsNullOrWhiteSpace(settings.UserName))
        {
            var authenticationBehavior = new ServiceWcfAuthenticationBehavior(settings.Uri, settings.UserName, settings.Password, authenticationTokenManager);
            client.Endpoint.EndpointBehaviors.Add(authenticationBehavior);
        }

        return new AquacalcVariableDataServiceStandardWcfClient(client);
    }
}
