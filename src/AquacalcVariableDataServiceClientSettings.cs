namespace FendaVia.Em2s.Connectors.Aquacalc;

/// <summary>
/// Represents the settings used to create a <see cref="IAquacalcVariableDataServiceClient"/> instance.
/// </summary>
[DataContract(Name = "VariableDataServiceClientSettings", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
public sealed class AquacalcVariableDataServiceClientSettings
{
    /// <summary>
    /// Only the address is a data member; the user name and password are not serialized with these
    /// settings.
    /// </summary>
    [DataMember(Name = "Uri")]
    private Uri uri;

    /// <summary>
    /// Initializes a new instance of the <see cref="AquacalcVariableDataServiceClientSettings"/> class.
    /// </summary>
    /// <param name="uri">Part or the entire base address of the service.</param>
    public AquacalcVariableDataServiceClientSettings(Uri uri)
    {
        // The address is not validated here; a null address is accepted.
        this.uri = uri;
    }

    /// <summary>
    /// Gets part or the entire base address of the service.
    /// </summary>
    public Uri Uri
    {
        get
        {
            return uri;
        }
    }

    /// <summary>
    /// Gets or sets the name associated with the credentials when authenticating access to the service.
    /// </summary>
    public string UserName
    {
        get;
        set;
    }

    /// <summary>
    /// Gets or sets the password associated with the credentials
    /// when authenticating access to the service.
    /// </summary>
    public string Password
    {
        get;
        set;
    }
}
