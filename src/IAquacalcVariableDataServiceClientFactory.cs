/*
 * Builds a variable-data client configured from the given connection settings.
 */
namespace FendaVia.Em2s.Connectors.Aquacalc;

public interface IAquacalcVariableDataServiceClientFactory
{
    IAquacalcVariableDataServiceClient Create(AquacalcVariableDataServiceClientSettings settings);
}
