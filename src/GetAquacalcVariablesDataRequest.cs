namespace FendaVia.Em2s.Connectors.Aquacalc;

/// <summary>
/// Represents a request to retrieve data for Aquacalc variables.
/// </summary>
[DataContract(Name = "GetVariablesDataRequest", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
public abstract class GetAquacalcVariablesDataRequest
{
    [DataMember(Name = "StartDate")]
    private DateTime startDate;
    [DataMember(Name = "StopDate")]
    private DateTime stopDate;
    /// <summary>
    /// The wire name "ReturnDataInStorageUnit" differs from the property name and must stay
    /// unchanged for the service.
    /// </summary>
    [DataMember(Name = "ReturnDataInStorageUnit")]
    private bool useStorageUnit;

    protected GetAquacalcVariablesDataRequest(DateTime startDate, DateTime stopDate)
    {
        // Both dates must be UTC with whole seconds, and the start must not be after the stop;
        // equal dates are allowed.
        startDate.IsUtcDateTime("startDate");
        startDate.HasNoMillisecond("startDate");
        stopDate.IsUtcDateTime("stopDate");
        stopDate.HasNoMillisecond("stopDate");
        startDate.IsLessOrEqualThan(stopDate);

        this.startDate = startDate;
        this.stopDate = stopDate;
    }

    /// <summary>
    /// Gets the UTC start time of the data to retrieve.
    /// </summary>
    public DateTime StartDate
    {
        get
        {
            return startDate;
        }
    }

    /// <summary>
    /// Gets the UTC end time of the data to retrieve.
    /// </summary>
    public DateTime StopDate
    {
        get
        {
            return stopDate;
        }
    }

    /// <summary>
    /// Gets or sets a value indicating whether to return the data in site storage unit.
    /// </summary>
    public bool UseStorageUnit
    {
        get
        {
            return useStorageUnit;
        }
        set
        {
            useStorageUnit = value;
        }
    }
}
