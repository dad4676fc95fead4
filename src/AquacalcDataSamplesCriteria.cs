namespace FendaVia.Em2s.Connectors.Aquacalc;

/// <summary>
/// The criteria used to acquire data from an Aquacalc server.
/// </summary>
public sealed class AquacalcDataSamplesCriteria
{
    private readonly ReadOnlyCollection<DataConnectorAcquisitionContextTimeSeries> sources;
    private readonly TimeSpan maxAcquisitionInterval;
    private readonly CancellationToken cancellationToken;
    private AquacalcVariableValueType variableValueType;

    /// <summary>
    /// Initializes a new instance of the <see cref="AquacalcDataSamplesCriteria"/> class.
    /// </summary>
    /// <param name="sources">The data acquisition sources that need to be queried and acquired.</param>
    /// <param name="maxAcquisitionInterval">The maximum acquisition interval that will be queried.</param>
    /// <param name="cancellationToken">A cancellation token that will propagate notification that operations should be canceled.</param>
    public AquacalcDataSamplesCriteria(IReadOnlyList<DataConnectorAcquisitionContextTimeSeries> sources, TimeSpan maxAcquisitionInterval, CancellationToken cancellationToken)
    {
        // Every source must be non-null, and the interval must be positive with no millisecond
        // part.
        sources.AllItemsAreNotNull();
        maxAcquisitionInterval.HasNoMillisecond();
        maxAcquisitionInterval.IsGreaterThan(TimeSpan.Zero);

        // The sources are held in a read-only collection, so the list cannot be changed through
        // this property.
        this.sources = sources.ToReadOnlyCollection();
        this.maxAcquisitionInterval = maxAcquisitionInterval;
        this.cancellationToken = cancellationToken;
    }

    /// <summary>
    /// Gets the data sources that need to be queried and acquired.
    /// </summary>
    public ReadOnlyCollection<DataConnectorAcquisitionContextTimeSeries> Sources
    {
        get
        {
            return sources;
        }
    }

    /// <summary>
    /// Gets the maximum acquisition interval that will be queried.
    /// </summary>
    public TimeSpan MaxAcquisitionInterval
    {
        get
        {
            return maxAcquisitionInterval;
        }
    }

    /// <summary>
    /// Gets a cancellation token that will propagate notification that operations should be canceled.
    /// </summary>
    public CancellationToken CancellationToken
    {
        get
        {
            return cancellationToken;
        }
    }

    /// <summary>
    /// Gets or sets the type of value of the variable that needs to be queried and acquired.
    /// </summary>
    public AquacalcVariableValueType VariableValueType
    {
        get
        {
            return variableValueType;
        }
        // Values outside the defined enumeration members are rejected.
        set
        {
            value.IsDefined();

            variableValueType = value;
        }
    }

    /// <summary>
    /// Gets or sets the unit used to query the data on the Aquacalc server.
    /// </summary>
    public AquacalcDataUnit UnitToUse
    {
        get;
        set;
    }
}
