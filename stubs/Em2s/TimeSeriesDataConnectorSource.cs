// Stand-in for the EM2S platform: the base of a connector's time-series sources, with only the
// members that the Aquacalc connector calls.
using System.Runtime.Serialization;
using FendaVia.Em2s.DataAnnotations;
using FendaVia.Em2s.Metadata;

namespace FendaVia.Em2s.Connectors.TimeSeries;

/// <summary>
/// A source that feeds one time series from a data connector.
/// </summary>
[DataContract]
public abstract class TimeSeriesDataConnectorSource : IContextualValidatableObject
{
    /// <summary>
    /// Gets the connector that acquires the samples of this source.
    /// </summary>
    public DataConnector DataConnector => DataConnectorCore;

    /// <summary>
    /// Gets or sets the time series this source feeds.
    /// </summary>
    public TimeSeriesEntity TimeSeries { get; set; }

    /// <summary>
    /// Gets the name the host shows for this source.
    /// </summary>
    public virtual LocalizableString DisplayName => LocalizableString.Empty;

    protected abstract DataConnector DataConnectorCore { get; }

    /// <summary>
    /// Validates this source; the base has no rule of its own.
    /// </summary>
    public virtual void Validate(IObjectValidationContext context)
    {
    }
}

/// <summary>
/// A source whose samples hold values of type <typeparamref name="T"/>.
/// </summary>
[DataContract]
public abstract class TimeSeriesDataConnectorSource<T> : TimeSeriesDataConnectorSource
{
}
