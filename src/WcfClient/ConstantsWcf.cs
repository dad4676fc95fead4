/*
 * Holds the contract namespace used by the authentication token SOAP header.
 */
namespace FendaVia.Em2s.Connectors.Aquacalc.WcfClient;

internal static class ConstantsWcf
{
    public const string AquacalcDataContractNamespace = @"http://lordetro.com/aquacalc/contract/v1";
}
