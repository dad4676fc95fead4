// Stand-in for the EM2S platform, which loads data connectors and calls them; the platform itself
// can't be had here, so this holds only the members that the Aquacalc connector calls.
using System.Diagnostics;
using System.Runtime.Serialization;
using FendaVia.Em2s.Configuration;
using FendaVia.Em2s.Connectors.TimeSeries;
using FendaVia.Em2s.Metadata;

namespace FendaVia.Em2s.Connectors;

/// <summary>
/// Base of the data connectors that the host schedules and calls to acquire samples.
/// </summary>
[DataContract]
public abstract class DataConnector
{
    /// <summary>
    /// Gets or sets the name of the connector.
    /// </summary>
    [DataMember]
    public string Name { get; set; }

    /// <summary>
    /// Gets or sets when the host runs the acquisitions of this connector.
    /// </summary>
    public SchedulerConfiguration Scheduler { get; set; }

    /// <summary>
    /// Gets the trace source of the connector.
    /// </summary>
    protected abstract TraceSource TraceSource { get; }

    /// <summary>
    /// Acquires the samples of the context's sources; this is the call the host makes.
    /// </summary>
    /// <param name="context">The context of the acquisition.</param>
    /// <returns>The samples acquired for each time series.</returns>
    public IReadOnlyList<DataConnectorAcquiredDataSamples> Acquire(IDataConnectorAcquisitionContext context)
    {
        return OnAcquire(context);
    }

    /// <summary>
    /// Acquires the samples of the context's sources.
    /// </summary>
    /// <param name="context">The context of the acquisition.</param>
    /// <returns>The samples acquired for each time series.</returns>
    protected abstract IReadOnlyList<DataConnectorAcquiredDataSamples> OnAcquire(IDataConnectorAcquisitionContext context);
}

/// <summary>
/// The samples acquired for one time series.
/// </summary>
public abstract class DataConnectorAcquiredDataSamples
{
    protected DataConnectorAcquiredDataSamples(TimeSeriesEntity timeSeries)
    {
        TimeSeries = timeSeries;
    }

    /// <summary>
    /// Gets the time series the samples belong to.
    /// </summary>
    public TimeSeriesEntity TimeSeries { get; }

    /// <summary>
    /// Creates the acquired samples of a time series.
    /// </summary>
    public static DataConnectorAcquiredDataSamples<T> Create<T>(TimeSeriesEntity timeSeries, IEnumerable<DataConnectorAcquiredDataSample<T>> samples)
    {
        return new DataConnectorAcquiredDataSamples<T>(timeSeries, samples.ToArray());
    }
}

/// <summary>
/// The samples, of values of type <typeparamref name="T"/>, acquired for one time series.
/// </summary>
public sealed class DataConnectorAcquiredDataSamples<T> : DataConnectorAcquiredDataSamples
{
    internal DataConnectorAcquiredDataSamples(TimeSeriesEntity timeSeries, IReadOnlyList<DataConnectorAcquiredDataSample<T>> samples)
        : base(timeSeries)
    {
        Samples = samples;
    }

    /// <summary>
    /// Gets the samples, in the order the connector gave them.
    /// </summary>
    public IReadOnlyList<DataConnectorAcquiredDataSample<T>> Samples { get; }
}

/// <summary>
/// One acquired sample.
/// </summary>
public sealed class DataConnectorAcquiredDataSample<T>(DateTime time, T value, bool isConfident, DataSampleQuality quality)
{
    public DateTime Time { get; } = time;

    public T Value { get; } = value;

    public bool IsConfident { get; } = isConfident;

    public DataSampleQuality Quality { get; } = quality;
}

/// <summary>
/// Quality of an acquired sample.
/// </summary>
public enum DataSampleQuality
{
    Valid,
}

/// <summary>
/// What the host hands to a connector for one acquisition.
/// </summary>
public interface IDataConnectorAcquisitionContext
{
    /// <summary>
    /// Gets the time series to acquire, each with its period.
    /// </summary>
    IReadOnlyList<DataConnectorAcquisitionContextTimeSeries> Sources { get; }

    CancellationToken CancellationToken { get; }

    /// <summary>
    /// Gets the application, whose services the host registered.
    /// </summary>
    Application Application { get; }

    AcquisitionProgress Progress { get; }

    void ReportWarning(string format, params object[] args);

    void ReportError(TimeSeriesEntity timeSeries, Exception exception);
}

/// <summary>
/// One source of an acquisition and the UTC period to acquire for it.
/// </summary>
public sealed class DataConnectorAcquisitionContextTimeSeries(TimeSeriesDataConnectorSource source, DateTime startTime, DateTime endTime)
{
    public TimeSeriesDataConnectorSource Source { get; } = source;

    public DateTime StartTime { get; } = startTime;

    public DateTime EndTime { get; } = endTime;

    /// <summary>
    /// Gets the time series of the source.
    /// </summary>
    public TimeSeriesEntity TimeSeries => Source.TimeSeries;
}

/// <summary>
/// Progress of an acquisition; keeps every report for the host to read.
/// </summary>
public sealed class AcquisitionProgress
{
    private readonly List<(int Done, int Total)> reports = [];

    /// <summary>
    /// Gets the reports made so far, oldest first.
    /// </summary>
    public IReadOnlyList<(int Done, int Total)> Reports
    {
        get
        {
            lock (reports)
            {
                return reports.ToArray();
            }
        }
    }

    public void Report(int done, int total)
    {
        lock (reports)
        {
            reports.Add((done, total));
        }
    }
}
