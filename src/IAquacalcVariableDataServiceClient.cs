/*
 * Abstracts synchronous variable-data queries by id or by mnemonic, each returning a read-only
 * list of data series.
 */
using System.Collections.Generic;

namespace FendaVia.Em2s.Connectors.Aquacalc;

public interface IAquacalcVariableDataServiceClient
{
    IReadOnlyList<AquacalcVariableDatas> GetVariablesDataById(GetAquacalcVariablesDataByIdRequest criteria);

    IReadOnlyList<AquacalcVariableDatas> GetVariablesDataByMnemonic(GetAquacalcVariablesDataByMnemonicRequest criteria);
}
