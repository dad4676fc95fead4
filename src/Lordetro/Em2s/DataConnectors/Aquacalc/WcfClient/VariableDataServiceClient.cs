namespace Lordetro.Em2s.DataConnectors.Aquacalc.WcfClient {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetVariablesDataRequest", Namespace="http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
    public class GetVariablesDataRequest {
        
        private System.DateTime StartDateField;
        
        private System.DateTime StopDateField;
        
        private bool ReturnDataInStorageUnitField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StartDate {
            get {
                return this.StartDateField;
            }
            set {
                this.StartDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime StopDate {
            get {
                return this.StopDateField;
            }
            set {
                this.StopDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool ReturnDataInStorageUnit {
            get {
                return this.ReturnDataInStorageUnitField;
            }
            set {
                this.ReturnDataInStorageUnitField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetVariablesDataByIdRequest", Namespace="http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
    public class GetVariablesDataByIdRequest : GetVariablesDataRequest {
        
        private System.Guid[] VariablesIdsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid[] VariablesIds {
            get {
                return this.VariablesIdsField;
            }
            set {
                this.VariablesIdsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetVariablesDataByMnemonicRequest", Namespace="http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
    public class GetVariablesDataByMnemonicRequest : GetVariablesDataRequest {
        
        private string[] MnemonicsField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string[] Mnemonics {
            get {
                return this.MnemonicsField;
            }
            set {
                this.MnemonicsField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetMaxRequestablePeriodResponse", Namespace="http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
    public class GetMaxRequestablePeriodResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetMaxDaysRequestablePeriodRequest", Namespace="http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
    public class GetMaxDaysRequestablePeriodRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCurrentVariablesDataByIdRequest", Namespace="http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
    public class GetCurrentVariablesDataByIdRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetCurrentVariablesDataByMnemonicRequest", Namespace="http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
    public class GetCurrentVariablesDataByMnemonicRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetIncrementalVariablesConfidentDataResponse", Namespace="http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
    public class GetIncrementalVariablesConfidentDataResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetIncrementalVariablesDataRequest", Namespace="http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
    public class GetIncrementalVariablesDataRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SetVariableDecimalRawDataResponse", Namespace="http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
    public class SetVariableDecimalRawDataResponse {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SetVariableDecimalRawDataRequest", Namespace="http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
    public class SetVariableDecimalRawDataRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="DeleteVariableRawDataRequest", Namespace="http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
    public class DeleteVariableRawDataRequest {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public class VariableDataServiceClient : System.ServiceModel.ClientBase<IVariableDataService>, IVariableDataService {
        
        public VariableDataServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Threading.Tasks.Task<GetVariablesDataResponse> GetVariablesDataByMnemonicAsync(GetVariablesDataByMnemonicRequest request) {
            return base.Channel.GetVariablesDataByMnemonicAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetVariablesDataResponse> GetVariablesDataByIdAsync(GetVariablesDataByIdRequest request) {
            return base.Channel.GetVariablesDataByIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetMaxRequestablePeriodResponse> GetMaxRequestablePeriodAsync(GetMaxDaysRequestablePeriodRequest request) {
            return base.Channel.GetMaxRequestablePeriodAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetVariablesDataResponse> GetCurrentVariablesDataByIdAsync(GetCurrentVariablesDataByIdRequest request) {
            return base.Channel.GetCurrentVariablesDataByIdAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetVariablesDataResponse> GetCurrentVariablesDataByMnemonicAsync(GetCurrentVariablesDataByMnemonicRequest request) {
            return base.Channel.GetCurrentVariablesDataByMnemonicAsync(request);
        }
        
        public System.Threading.Tasks.Task<GetIncrementalVariablesConfidentDataResponse> GetIncrementalVariablesConfidentDataAsync(GetIncrementalVariablesDataRequest request) {
            return base.Channel.GetIncrementalVariablesConfidentDataAsync(request);
        }
        
        public System.Threading.Tasks.Task<SetVariableDecimalRawDataResponse> SetVariableDecimalDataAsync(SetVariableDecimalRawDataRequest request) {
            return base.Channel.SetVariableDecimalDataAsync(request);
        }
        
        public System.Threading.Tasks.Task DeleteVariableRawDataAsync(DeleteVariableRawDataRequest request) {
            return base.Channel.DeleteVariableRawDataAsync(request);
        }
    }
}
