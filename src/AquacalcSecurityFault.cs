namespace FendaVia.Em2s.Connectors.Aquacalc;

/// <summary>
/// Represents a security fault on an Aquacalc service.
/// </summary>
[DataContract(Name = "SecurityFault", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
internal sealed class AquacalcSecurityFault
{
    /// <summary>
    /// The field is serialized under the wire name "Message", so renaming the field does not change
    /// the contract.
    /// </summary>
    [DataMember(Name = "Message")]
    private string message;

    /// <summary>
    /// Initializes a new instance of the <see cref="AquacalcSecurityFault"/> class.
    /// </summary>
    /// <param name="message">The fault message.</param>
    public AquacalcSecurityFault(string message)
    {
        // The message must not be null, empty or whitespace.
        message.IsNotNullOrWhiteSpace();

        this.message = message;
    }

    /// <summary>
    /// Gets the fault message.
    /// </summary>
    public string Message
    {
        get
        {
            return message;
        }
    }
}
