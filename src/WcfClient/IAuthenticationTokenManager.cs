/*
 * Supplies an authentication token for a service address and credentials, asynchronously.
 */
using System;
using System.Threading.Tasks;

namespace FendaVia.Em2s.Connectors.Aquacalc.WcfClient;

public interface IAuthenticationTokenManager
{
    Task<string> GetTokenAsync(Uri aquacalcUri, string login, string password);
}
