using System.CodeDom.Compiler;
using System.ServiceModel;

namespace Lordetro.Em2s.DataConnectors.Aquacalc.WcfClient
{
	[GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
	[ServiceContract(Namespace = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0", ConfigurationName = "Lordetro.Em2s.DataConnectors.Aquacalc.WcfClient.IVariableDataService")]
	public interface IVariableDataService
	{

		[OperationContract(Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetMaxRequestablePeriod", ReplyAction = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetMaxRequestablePeriodResponse")]
		[FaultContract(typeof(SecurityFault), Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetMaxRequestablePeriodSecurityFaultFault", Name = "SecurityFault", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
		[FaultContract(typeof(ArgumentFault), Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetMaxRequestablePeriodArgumentFaultFault", Name = "ArgumentFault", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
		global::System.Threading.Tasks.Task<GetMaxRequestablePeriodResponse> GetMaxRequestablePeriodAsync(GetMaxDaysRequestablePeriodRequest request);

		[OperationContract(Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetVariablesDataByMnemonic", ReplyAction = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetVariablesDataByMnemonicResponse")]
		[FaultContract(typeof(SecurityFault), Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetVariablesDataByMnemonicSecurityFaultFault", Name = "SecurityFault", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
		[FaultContract(typeof(ArgumentFault), Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetVariablesDataByMnemonicArgumentFaultFault", Name = "ArgumentFault", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
		global::System.Threading.Tasks.Task<GetVariablesDataResponse> GetVariablesDataByMnemonicAsync(GetVariablesDataByMnemonicRequest request);

		[OperationContract(Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetVariablesDataById", ReplyAction = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetVariablesDataByIdResponse")]
		[FaultContract(typeof(SecurityFault), Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetVariablesDataByIdSecurityFaultFault", Name = "SecurityFault", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
		[FaultContract(typeof(ArgumentFault), Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetVariablesDataByIdArgumentFaultFault", Name = "ArgumentFault", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
		global::System.Threading.Tasks.Task<GetVariablesDataResponse> GetVariablesDataByIdAsync(GetVariablesDataByIdRequest request);

		[OperationContract(Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetCurrentVariablesDataById", ReplyAction = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetCurrentVariablesDataByIdResponse")]
		[FaultContract(typeof(SecurityFault), Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetCurrentVariablesDataByIdSecurityFaultFault", Name = "SecurityFault", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
		[FaultContract(typeof(ArgumentFault), Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetCurrentVariablesDataByIdArgumentFaultFault", Name = "ArgumentFault", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
		global::System.Threading.Tasks.Task<GetVariablesDataResponse> GetCurrentVariablesDataByIdAsync(GetCurrentVariablesDataByIdRequest request);

		[OperationContract(Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetCurrentVariablesDataByMnemonic", ReplyAction = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetCurrentVariablesDataByMnemonicResponse")]
		[FaultContract(typeof(SecurityFault), Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetCurrentVariablesDataByMnemonicSecurityFaultFault", Name = "SecurityFault", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
		[FaultContract(typeof(ArgumentFault), Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetCurrentVariablesDataByMnemonicArgumentFaultFault", Name = "ArgumentFault", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
		global::System.Threading.Tasks.Task<GetVariablesDataResponse> GetCurrentVariablesDataByMnemonicAsync(GetCurrentVariablesDataByMnemonicRequest request);

		[OperationContract(Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetIncrementalVariablesConfidentData", ReplyAction = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetIncrementalVariablesConfidentDataResponse")]
		[FaultContract(typeof(SecurityFault), Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetIncrementalVariablesConfidentDataSecurityFaultFault", Name = "SecurityFault", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
		[FaultContract(typeof(ArgumentFault), Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/GetIncrementalVariablesConfidentDataArgumentFaultFault", Name = "ArgumentFault", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
		global::System.Threading.Tasks.Task<GetIncrementalVariablesConfidentDataResponse> GetIncrementalVariablesConfidentDataAsync(GetIncrementalVariablesDataRequest request);

		[OperationContract(Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/SetVariableDecimalData", ReplyAction = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/SetVariableDecimalDataResponse")]
		[FaultContract(typeof(SecurityFault), Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/SetVariableDecimalDataSecurityFaultFault", Name = "SecurityFault", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
		[FaultContract(typeof(ArgumentFault), Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/SetVariableDecimalDataArgumentFaultFault", Name = "ArgumentFault", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
		global::System.Threading.Tasks.Task<SetVariableDecimalRawDataResponse> SetVariableDecimalDataAsync(SetVariableDecimalRawDataRequest request);


		[OperationContract(Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/DeleteVariableRawData", ReplyAction = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/DeleteVariableRawDataResponse")]
		[FaultContract(typeof(SecurityFault), Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/DeleteVariableRawDataSecurityFaultFault", Name = "SecurityFault", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
		[FaultContract(typeof(ArgumentFault), Action = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/DeleteVariableRawDataArgumentFaultFault", Name = "ArgumentFault", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
		global::System.Threading.Tasks.Task DeleteVariableRawDataAsync(DeleteVariableRawDataRequest request);
	}
}
