/*
 * Holds XML namespace strings for the connector's data contracts and its variable-data service
 * contract, which also builds its SOAP action names and fault namespaces from them.
 */
namespace FendaVia.Em2s.Connectors.Aquacalc;

/// <summary>
/// Aquacalc connectors constants.
/// </summary>
internal static class AquacalcDataConnectorConstants
{
    public const string AquacalcXmlNamespace = "http://schemas.fendavia.com/em2s/connectors/aquacalc/1.0.0";
    public const string VariableDataWebServicesXmlNamespace = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0";
    public const string WebServicesXmlNamespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0";
    public const string VariableDataXmlNamespace = "http://schemas.fendavia.com/EM2S/1.0.0";
}
