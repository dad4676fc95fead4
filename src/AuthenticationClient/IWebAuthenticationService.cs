using System.CodeDom.Compiler;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading.Tasks;

namespace AuthenticationClient
{
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://lordetro.com/aquacalc/service/v1", ConfigurationName="AuthenticationClient.IWebAuthenticationService")]
    public interface IWebAuthenticationService
    {
        [System.ServiceModel.OperationContractAttribute(Action="http://lordetro.com/aquacalc/service/v1/IWebAuthenticationService/Authenticate", ReplyAction="http://lordetro.com/aquacalc/service/v1/IWebAuthenticationService/AuthenticateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationClient.ArgumentFault), Action="http://lordetro.com/aquacalc/service/v1/IWebAuthenticationService/AuthenticateArgumentFaultFault", Name="ArgumentFault", Namespace="http://lordetro.com/aquacalc/contract/v1")]
        System.Threading.Tasks.Task<AuthenticationClient.TokenResponse> AuthenticateAsync(AuthenticationClient.WebCredentials credentials);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://lordetro.com/aquacalc/service/v1/IWebAuthenticationService/CreateAccessToken", ReplyAction="http://lordetro.com/aquacalc/service/v1/IWebAuthenticationService/CreateAccessTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationClient.ArgumentFault), Action="http://lordetro.com/aquacalc/service/v1/IWebAuthenticationService/CreateAccessTokenArgumentFaul" +
            "tFault", Name="ArgumentFault", Namespace="http://lordetro.com/aquacalc/contract/v1")]
        System.Threading.Tasks.Task<AuthenticationClient.AccessTokenResponse> CreateAccessTokenAsync(AuthenticationClient.CreateAccessTokenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://lordetro.com/aquacalc/service/v1/IWebAuthenticationService/GetUserAccessTokens", ReplyAction="http://lordetro.com/aquacalc/service/v1/IWebAuthenticationService/GetUserAccessTokensResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationClient.ArgumentFault), Action="http://lordetro.com/aquacalc/service/v1/IWebAuthenticationService/GetUserAccessTokensArgumentFault" +
            "Fault", Name="ArgumentFault", Namespace="http://lordetro.com/aquacalc/contract/v1")]
        System.Threading.Tasks.Task<AuthenticationClient.UserAccessTokens> GetUserAccessTokensAsync(AuthenticationClient.GetUserAccessTokensRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://lordetro.com/aquacalc/service/v1/IWebAuthenticationService/RevokeAccessToken", ReplyAction="http://lordetro.com/aquacalc/service/v1/IWebAuthenticationService/RevokeAccessTokenResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationClient.ArgumentFault), Action="http://lordetro.com/aquacalc/service/v1/IWebAuthenticationService/RevokeAccessTokenArgumentF" +
            "aultFault", Name="ArgumentFault", Namespace="http://lordetro.com/aquacalc/contract/v1")]
        System.Threading.Tasks.Task RevokeAccessTokenAsync(AuthenticationClient.RevokeAccessTokenRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://lordetro.com/aquacalc/service/v1/IWebAuthenticationService/UpdateRefreshToken", ReplyAction="http://lordetro.com/aquacalc/service/v1/IWebAuthenticationService/UpdateRefreshTokenRespons" +
            "e")]
        [System.ServiceModel.FaultContractAttribute(typeof(AuthenticationClient.ArgumentFault), Action="http://lordetro.com/aquacalc/service/v1/IWebAuthenticationService/UpdateRefreshTokenArgumentFau" +
            "ltFault", Name="ArgumentFault", Namespace="http://lordetro.com/aquacalc/contract/v1")]
        System.Threading.Tasks.Task<AuthenticationClient.TokenResponse> UpdateRefreshTokenAsync(AuthenticationClient.TokenRefreshRequest request);
    }
    
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContract(Name="AccessTokenExpiration", Namespace="http://lordetro.com/aquacalc/contract/v1")]
    public enum AccessTokenExpiration
    {
        
        [EnumMember()]
        NinetyDays = 0,
        
        [EnumMember()]
        OneHundredEighty = 1,
        
        [EnumMember()]
        OneYear = 2,
    }
    
    [GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [DataContract(Name="AccessTokenStatus", Namespace="http://lordetro.com/aquacalc/contract/v1")]
    public enum AccessTokenStatus
    {
        
        [EnumMember()]
        Revoked = 0,
        
        [EnumMember()]
        Active = 1,
        
        [EnumMember()]
        Expired = 2,
    }
}
