using System.Runtime.Serialization;

namespace FendaVia.Em2s.Connectors.Aquacalc.WcfClient;

/// <summary>
/// Authentication token sent as header to get access to Aquacalc data services.
/// </summary>
[DataContract(Name = "AuthenticationToken", Namespace = ConstantsWcf.AquacalcDataContractNamespace)]
internal sealed class AuthenticationWcfTokenHeader
{
    /// <summary>
    /// Initializes a new instance of the <see cref="AuthenticationWcfTokenHeader"/> class.
    /// </summary>
    /// <param name="token">The token.</param>
    public AuthenticationWcfTokenHeader(string? token)
    {
        // Null is accepted here, though the inspector only builds a header from a non-empty token.
        Token = token;
    }

    /// <summary>
    /// Must match the DataContract Name on this class, because the inspector uses it as the header
    /// name.
    /// </summary>
    public static string Name => "AuthenticationToken";

    /// <summary>
    /// Gets or sets the token.
    /// </summary>
    [DataMember]
    public string? Token { get; set; }
}
