namespace AuthenticationClient {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="WebCredentials", Namespace="http://lordetro.com/aquacalc/contract/v1")]
    public class WebCredentials {
        
        private string LoginField;
        
        private string PasswordField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Login {
            get {
                return this.LoginField;
            }
            set {
                this.LoginField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Password {
            get {
                return this.PasswordField;
            }
            set {
                this.PasswordField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TokenResponse", Namespace="http://lordetro.com/aquacalc/contract/v1")]
    public class TokenResponse {
        
        private System.DateTime ExpirationField;
        
        private string TokenField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Expiration {
            get {
                return this.ExpirationField;
            }
            set {
                this.ExpirationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Token {
            get {
                return this.TokenField;
            }
            set {
                this.TokenField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="ArgumentFault", Namespace="http://lordetro.com/aquacalc/contract/v1")]
    public class ArgumentFault {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="CreateAccessTokenRequest", Namespace="http://lordetro.com/aquacalc/contract/v1")]
    public class CreateAccessTokenRequest {
        
        private System.Guid AccountIdField;
        
        private string DescriptionField;
        
        private AccessTokenExpiration ExpirationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                this.AccountIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessTokenExpiration Expiration {
            get {
                return this.ExpirationField;
            }
            set {
                this.ExpirationField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessTokenResponse", Namespace="http://lordetro.com/aquacalc/contract/v1")]
    public class AccessTokenResponse {
        
        private AccessToken AccessTokenField;
        
        private string EncodedTokenField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessToken AccessToken {
            get {
                return this.AccessTokenField;
            }
            set {
                this.AccessTokenField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EncodedToken {
            get {
                return this.EncodedTokenField;
            }
            set {
                this.EncodedTokenField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AccessToken", Namespace="http://lordetro.com/aquacalc/contract/v1")]
    public class AccessToken {
        
        private System.Guid AccountIdField;
        
        private string DescriptionField;
        
        private System.DateTime ExpirationField;
        
        private System.Guid IdField;
        
        private System.DateTime OriginalIssueDateField;
        
        private AccessTokenStatus StatusField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                this.AccountIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                this.DescriptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime Expiration {
            get {
                return this.ExpirationField;
            }
            set {
                this.ExpirationField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid Id {
            get {
                return this.IdField;
            }
            set {
                this.IdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime OriginalIssueDate {
            get {
                return this.OriginalIssueDateField;
            }
            set {
                this.OriginalIssueDateField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessTokenStatus Status {
            get {
                return this.StatusField;
            }
            set {
                this.StatusField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="GetUserAccessTokensRequest", Namespace="http://lordetro.com/aquacalc/contract/v1")]
    public class GetUserAccessTokensRequest {
        
        private System.Guid AccountIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                this.AccountIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="UserAccessTokens", Namespace="http://lordetro.com/aquacalc/contract/v1")]
    public class UserAccessTokens {
        
        private AccessToken[] AccessTokensField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AccessToken[] AccessTokens {
            get {
                return this.AccessTokensField;
            }
            set {
                this.AccessTokensField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="RevokeAccessTokenRequest", Namespace="http://lordetro.com/aquacalc/contract/v1")]
    public class RevokeAccessTokenRequest {
        
        private System.Guid AccessTokenIdField;
        
        private System.Guid AccountIdField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AccessTokenId {
            get {
                return this.AccessTokenIdField;
            }
            set {
                this.AccessTokenIdField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Guid AccountId {
            get {
                return this.AccountIdField;
            }
            set {
                this.AccountIdField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TokenRefreshRequest", Namespace="http://lordetro.com/aquacalc/contract/v1")]
    public class TokenRefreshRequest {
        
        private string TokenField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Token {
            get {
                return this.TokenField;
            }
            set {
                this.TokenField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public class WebAuthenticationServiceClient : System.ServiceModel.ClientBase<IWebAuthenticationService>, IWebAuthenticationService {
        
        public WebAuthenticationServiceClient() : 
                base(WebAuthenticationServiceClient.GetDefaultBinding(), WebAuthenticationServiceClient.GetDefaultEndpointAddress()) {
            this.Endpoint.Name = EndpointConfiguration.BasicHttpBinding_IWebAuthenticationService.ToString();
        }
        
        public WebAuthenticationServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(WebAuthenticationServiceClient.GetBindingForEndpoint(endpointConfiguration), WebAuthenticationServiceClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public WebAuthenticationServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(WebAuthenticationServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public WebAuthenticationServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(WebAuthenticationServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public WebAuthenticationServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Threading.Tasks.Task<TokenResponse> AuthenticateAsync(WebCredentials credentials) {
            return base.Channel.AuthenticateAsync(credentials);
        }
        
        public System.Threading.Tasks.Task<AccessTokenResponse> CreateAccessTokenAsync(CreateAccessTokenRequest request) {
            return base.Channel.CreateAccessTokenAsync(request);
        }
        
        public System.Threading.Tasks.Task<UserAccessTokens> GetUserAccessTokensAsync(GetUserAccessTokensRequest request) {
            return base.Channel.GetUserAccessTokensAsync(request);
        }
        
        public System.Threading.Tasks.Task RevokeAccessTokenAsync(RevokeAccessTokenRequest request) {
            return base.Channel.RevokeAccessTokenAsync(request);
        }
        
        public System.Threading.Tasks.Task<TokenResponse> UpdateRefreshTokenAsync(TokenRefreshRequest request) {
            return base.Channel.UpdateRefreshTokenAsync(request);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IWebAuthenticationService)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IWebAuthenticationService)) {
                return new System.ServiceModel.EndpointAddress("http://localhost:41750/Services/WebAuthenticationService");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return WebAuthenticationServiceClient.GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_IWebAuthenticationService);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return WebAuthenticationServiceClient.GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_IWebAuthenticationService);
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_IWebAuthenticationService,
        }
    }
}
