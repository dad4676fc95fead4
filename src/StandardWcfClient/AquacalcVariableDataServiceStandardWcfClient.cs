/*
 * Adapts a generated WCF variable-data proxy to the connector's synchronous client interface. Each
 * query copies the caller's criteria into the proxy's request type, runs the asynchronous proxy
 * call to completion, and rebuilds the response as connector-owned read-only lists. Disposing this
 * client disposes the proxy when the proxy is disposable, so the adapter owns the proxy it
 * receives.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Lordetro.Em2s.DataConnectors.Aquacalc.WcfClient;

namespace FendaVia.Em2s.Connectors.Aquacalc.StandardWcfClient;

public class AquacalcVariableDataServiceStandardWcfClient : IDisposable, IAquacalcVariableDataServiceClient
{
    private readonly IVariableDataService realWcfClient;

    public AquacalcVariableDataServiceStandardWcfClient(IVariableDataService realWcfClient)
    {
        this.realWcfClient = realWcfClient;
    }

    public IReadOnlyList<AquacalcVariableDatas> GetVariablesDataById(GetAquacalcVariablesDataByIdRequest criteria)
    {
        // UseStorageUnit maps to ReturnDataInStorageUnit; the id sequence is copied into an array,
        // so later changes to the criteria do not affect the request, and a null VariablesIds
        // throws ArgumentNullException from ToArray.
        var request = new GetVariablesDataByIdRequest
        {
            StartDate = criteria.StartDate,
            StopDate = criteria.StopDate,
            ReturnDataInStorageUnit = criteria.UseStorageUnit,
            VariablesIds = criteria.VariablesIds.ToArray(),
        };

        // The proxy call is waited on synchronously through AsyncHelper, so this method blocks
        // until the server replies or the call faults.
        return GetAquacalcVariableDatasFromVariablesDatas(AsyncHelper.RunSynchronously(() => realWcfClient.GetVariablesDataByIdAsync(request)));
    }

    public IReadOnlyList<AquacalcVariableDatas> GetVariablesDataByMnemonic(GetAquacalcVariablesDataByMnemonicRequest criteria)
    {
        var request = new GetVariablesDataByMnemonicRequest
        {
            StartDate = criteria.StartDate,
            StopDate = criteria.StopDate,
            ReturnDataInStorageUnit = criteria.UseStorageUnit,
            Mnemonics = criteria.Mnemonics.ToArray(),
        };

        return GetAquacalcVariableDatasFromVariablesDatas(AsyncHelper.RunSynchronously(() => realWcfClient.GetVariablesDataByMnemonicAsync(request)));
    }

    public void Dispose()
    {
        // Only a disposable proxy is disposed; otherwise Dispose does nothing.
        if (realWcfClient is IDisposable disposable)
        {
            disposable.Dispose();
        }
    }

    /// <summary>
    /// We only get ReadonlyCollection so we have to recreate our object.
    /// </summary>
    private static IReadOnlyList<AquacalcVariableDatas> GetAquacalcVariableDatasFromVariablesDatas(GetVariablesDataResponse response)
    {
        var returnedVariables = new List<AquacalcVariableDatas>();

        foreach (VariableDatas variableDatasService in response.VariablesDatas)
        {
            // Each VariableData becomes an AquacalcVariableData with its date, raw and confident
            // values, in the order the service returned them; an empty series gives an empty list.
            var datas = variableDatasService.Datas.Select((VariableData variableData) =>
                new AquacalcVariableData(variableData.Date, variableData.Raw, variableData.Confident)
            ).ToList().AsReadOnly();
            returnedVariables.Add(new AquacalcVariableDatas(datas));
        }

        return returnedVariables.AsReadOnly();
    }
}
