namespace FendaVia.Em2s.Connectors.Aquacalc;

/// <summary>
/// Represents a request to retrieve data for Aquacalc variables using their mnemonics.
/// </summary>
[DataContract(Name = "GetVariablesDataByMnemonicRequest", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
public sealed class GetAquacalcVariablesDataByMnemonicRequest : GetAquacalcVariablesDataRequest
{
    [DataMember(Name = "Mnemonics")]
    private NonNullItemCollection<string> mnemonics;

    /// <summary>
    /// Initializes a new instance of the <see cref="GetAquacalcVariablesDataByMnemonicRequest"/> class.
    /// </summary>
    /// <param name="startDate">The UTC start time of the data to retrieve.</param>
    /// <param name="stopDate">The UTC end time of the data to retrieve.</param>
    public GetAquacalcVariablesDataByMnemonicRequest(DateTime startDate, DateTime stopDate)
        : this(startDate, stopDate, new NonNullItemCollection<string>())
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GetAquacalcVariablesDataByMnemonicRequest"/> class.
    /// </summary>
    /// <param name="startDate">The UTC start time of the data to retrieve.</param>
    /// <param name="stopDate">The UTC end time of the data to retrieve.</param>
    /// <param name="mnemonics">The mnemonics of the variables to retrieve data for.</param>
    public GetAquacalcVariablesDataByMnemonicRequest(DateTime startDate, DateTime stopDate, NonNullItemCollection<string> mnemonics)
        :base (startDate, stopDate)
    {
        // The base constructor already checks both dates for UTC, no milliseconds and order, so
        // these checks repeat that validation.
        startDate.IsUtcDateTime("startDate");
        stopDate.IsUtcDateTime("stopDate");
        startDate.HasNoMillisecond("startDate");
        stopDate.HasNoMillisecond("stopDate");
        startDate.IsLessOrEqualThan(stopDate);

        // The supplied collection is stored as is; the connector adds the mnemonic through this
        // instance afterwards.
        this.mnemonics = mnemonics;
    }

    /// <summary>
    /// Gets the mnemonics of the variables to retrieve data for.
    /// </summary>
    public NonNullItemCollection<string> Mnemonics
    {
        get
        {
            return mnemonics;
        }
    }
}
