namespace FendaVia.Em2s.Connectors.Aquacalc;

/// <summary>
/// Represents a request to retrieve data for Aquacalc variables using their unique identifiers.
/// </summary>
[DataContract(Name = "GetVariablesDataByIdRequest", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
public sealed class GetAquacalcVariablesDataByIdRequest : GetAquacalcVariablesDataRequest
{
    [DataMember(Name = "VariablesIds")]
    private Collection<Guid> variableIds;

    /// <summary>
    /// Initializes a new instance of the <see cref="GetAquacalcVariablesDataByIdRequest"/> class.
    /// </summary>
    /// <param name="startDate">The UTC start time of the data to retrieve.</param>
    /// <param name="stopDate">The UTC end time of the data to retrieve.</param>
    public GetAquacalcVariablesDataByIdRequest(DateTime startDate, DateTime stopDate)
        : this(startDate, stopDate, new Collection<Guid>())
    {
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="GetAquacalcVariablesDataByIdRequest"/> class.
    /// </summary>
    /// <param name="startDate">The UTC start time of the data to retrieve.</param>
    /// <param name="stopDate">The UTC end time of the data to retrieve.</param>
    /// <param name="variableIds">The unique identifiers of the variables to retrieve data for.</param>
    public GetAquacalcVariablesDataByIdRequest(DateTime startDate, DateTime stopDate, Collection<Guid> variableIds)
        :base (startDate, stopDate)
    {
        // The base constructor already checks both dates for UTC, no milliseconds and order, so
        // these checks repeat that validation.
        startDate.IsUtcDateTime("startDate");
        stopDate.IsUtcDateTime("stopDate");
        startDate.HasNoMillisecond("startDate");
        stopDate.HasNoMillisecond("stopDate");
        startDate.IsLessOrEqualThan(stopDate);

        // The supplied collection is stored as is, not copied, so callers add ids through
        // VariablesIds.
        this.variableIds = variableIds;
    }

    /// <summary>
    /// Gets the unique identifiers of the variables to retrieve data for.
    /// </summary>
    public Collection<Guid> VariablesIds
    {
        get
        {
            return variableIds;
        }
    }
}
