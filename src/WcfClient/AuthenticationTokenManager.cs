using System;
using System.Collections.Concurrent;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

using global::AuthenticationClient;

namespace FendaVia.Em2s.Connectors.Aquacalc.WcfClient;

/// <summary>
/// Buys tokens from the authentication service that stands beside the variable data service, and
/// keeps each one until it expires.
/// </summary>
public sealed class AuthenticationTokenManager : IAuthenticationTokenManager
{
    private readonly ConcurrentDictionary<(Uri AquacalcUri, string Login, string Password), TokenResponse> tokens = new();

    /// <summary>
    /// Gets a token for these credentials: the kept one while it has not expired, else a new one
    /// from the server.
    /// </summary>
    /// <param name="aquacalcUri">The address of the variable data service.</param>
    /// <param name="login">The user name.</param>
    /// <param name="password">The password.</param>
    public async Task<string> GetTokenAsync(Uri aquacalcUri, string login, string password)
    {
        var key = (aquacalcUri, login, password);
        if (tokens.TryGetValue(key, out TokenResponse kept) && kept.Expiration > DateTime.UtcNow)
        {
            return kept.Token;
        }

        // The factory accepts only http and https, so the binding follows the scheme the same way.
        var address = new Uri(aquacalcUri, "WebAuthenticationService");
        Binding binding = address.Scheme == Uri.UriSchemeHttps ? new BasicHttpsBinding() : new BasicHttpBinding();
        var client = new WebAuthenticationServiceClient(binding, new EndpointAddress(address));

        try
        {
            TokenResponse response = await client.AuthenticateAsync(new WebCredentials { Login = login, Password = password });
            await client.CloseAsync();

            tokens[key] = response;
            return response.Token;
        }
        catch
        {
            client.Abort();
            throw;
        }
    }
}
