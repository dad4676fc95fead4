/*
 * Declares the WCF service contract for reading variable data by mnemonic or by id, with both
 * operations returning the same response type. Action, reply action and fault names are fixed
 * strings built from the connector's namespace constants and must match what the server expects
 * exactly. Changing a constant or an action segment breaks the wire contract.
 */
using System.ServiceModel;

namespace FendaVia.Em2s.Connectors.Aquacalc;

[ServiceContract(Namespace = AquacalcDataConnectorConstants.VariableDataWebServicesXmlNamespace)]
public interface IAquacalcVariableDataService
{
    /// <summary>
    /// Looks up variables by mnemonic. Argument and security faults arrive as typed FaultException
    /// instances carrying AquacalcArgumentFault or AquacalcSecurityFault, under the web services
    /// namespace rather than the variable-data namespace.
    /// </summary>
    [OperationContract(Action = AquacalcDataConnectorConstants.VariableDataWebServicesXmlNamespace + "/IVariableDataService/GetVariablesDataByMnemonic",
                             ReplyAction = AquacalcDataConnectorConstants.VariableDataWebServicesXmlNamespace + "/IVariableDataService/GetVariablesDataByMnemonicResponse")]
    [FaultContract(typeof(AquacalcArgumentFault), Action = AquacalcDataConnectorConstants.VariableDataWebServicesXmlNamespace + "/IVariableDataService/GetVariablesDataByMnemonicArgumentFaultFault", Name = "ArgumentFault", Namespace = AquacalcDataConnectorConstants.WebServicesXmlNamespace)]
    [FaultContract(typeof(AquacalcSecurityFault), Action = AquacalcDataConnectorConstants.VariableDataWebServicesXmlNamespace + "/IVariableDataService/GetVariablesDataByMnemonicSecurityFaultFault", Name = "SecurityFault", Namespace = AquacalcDataConnectorConstants.WebServicesXmlNamespace)]
    GetAquacalcVariablesDataResponse GetVariablesDataByMnemonic(GetAquacalcVariablesDataByMnemonicRequest request);

    /// <summary>
    /// Looks up variables by id, with the same fault set; the action path uses
    /// IVariableDataService, not this interface's name, so the server's contract name governs.
    /// </summary>
    [OperationContract(Action = AquacalcDataConnectorConstants.VariableDataWebServicesXmlNamespace + "/IVariableDataService/GetVariablesDataById",
                             ReplyAction = AquacalcDataConnectorConstants.VariableDataWebServicesXmlNamespace + "/IVariableDataService/GetVariablesDataByIdResponse")]
    [FaultContract(typeof(AquacalcArgumentFault), Action = AquacalcDataConnectorConstants.VariableDataWebServicesXmlNamespace + "/IVariableDataService/GetVariablesDataByIdArgumentFaultFault", Name = "ArgumentFault", Namespace = AquacalcDataConnectorConstants.WebServicesXmlNamespace)]
    [FaultContract(typeof(AquacalcSecurityFault), Action = AquacalcDataConnectorConstants.VariableDataWebServicesXmlNamespace + "/IVariableDataService/GetVariablesDataByIdSecurityFaultFault", Name = "SecurityFault", Namespace = AquacalcDataConnectorConstants.WebServicesXmlNamespace)]
    GetAquacalcVariablesDataResponse GetVariablesDataById(GetAquacalcVariablesDataByIdRequest request);
}
