namespace FendaVia.Em2s.Connectors.Aquacalc;

/// <summary>
/// Contains data for an Aquacalc variable.
/// </summary>
[DataContract(Name = "VariableData", Namespace = "http://schemas.fendavia.com/EM2S/1.0.0")]
public sealed class AquacalcVariableData
{
    /// <summary>
    /// The wire names are fixed by these DataMember names; renaming a field does not change the
    /// contract.
    /// </summary>
    [DataMember(Name = "Date")]
    private DateTime date;
    [DataMember(Name = "Raw")]
    private decimal? raw;
    [DataMember(Name = "Confident")]
    private decimal? confident;

    /// <summary>
    /// Initializes a new instance of the <see cref="AquacalcVariableData"/> class.
    /// </summary>
    /// <param name="date">The UTC start time of the data.</param>
    /// <param name="raw">The raw value of the data, specified in the site's units.</param>
    /// <param name="confident">The confident value of the data, specified in the site's units.</param>
    public AquacalcVariableData(DateTime date, decimal? raw, decimal? confident)
    {
        // The date must be UTC with no millisecond part.
        date.IsUtcDateTime("date");
        date.HasNoMillisecond("date");

        this.date = date;
        // Either value may be null; the connector skips entries that lack the value it needs.
        this.raw = raw;
        this.confident = confident;
    }

    /// <summary>
    /// Gets the UTC start time of the data.
    /// </summary>
    public DateTime Date
    {
        get
        {
            return date;
        }
    }

    /// <summary>
    /// Gets the raw value of the data, specified in the site's units.
    /// </summary>
    public decimal? Raw
    {
        get
        {
            return raw;
        }
    }

    /// <summary>
    /// Gets the confident value of the data, specified in the site's units.
    /// </summary>
    public decimal? Confident
    {
        get
        {
            return confident;
        }
    }
}
