// Stand-in for the EM2S platform: what the host keeps of an acquisition, with only the members
// that the Aquacalc connector calls.
using System.Globalization;
using FendaVia.Em2s.Connectors;
using FendaVia.Em2s.Metadata;

namespace FendaVia.Em2s.Execution;

/// <summary>
/// Marks a member that the host saves with the execution state.
/// </summary>
public sealed class ExecutionPersistableAttribute : Attribute
{
}

/// <summary>
/// The context of one acquisition; keeps the warnings, errors and progress reports for the host
/// to read.
/// </summary>
public sealed class DataConnectorAcquisitionContext(
    Application application,
    IReadOnlyList<DataConnectorAcquisitionContextTimeSeries> sources,
    CancellationToken cancellationToken = default) : IDataConnectorAcquisitionContext
{
    private readonly List<string> warnings = [];
    private readonly List<(TimeSeriesEntity TimeSeries, Exception Exception)> errors = [];

    public IReadOnlyList<DataConnectorAcquisitionContextTimeSeries> Sources { get; } = sources;

    public CancellationToken CancellationToken { get; } = cancellationToken;

    public Application Application { get; } = application;

    public AcquisitionProgress Progress { get; } = new();

    /// <summary>
    /// Gets the warnings reported so far, formatted.
    /// </summary>
    public IReadOnlyList<string> Warnings
    {
        get
        {
            lock (warnings)
            {
                return warnings.ToArray();
            }
        }
    }

    /// <summary>
    /// Gets the errors reported so far, each with its time series.
    /// </summary>
    public IReadOnlyList<(TimeSeriesEntity TimeSeries, Exception Exception)> Errors
    {
        get
        {
            lock (errors)
            {
                return errors.ToArray();
            }
        }
    }

    public void ReportWarning(string format, params object[] args)
    {
        lock (warnings)
        {
            warnings.Add(string.Format(CultureInfo.CurrentCulture, format, args));
        }
    }

    public void ReportError(TimeSeriesEntity timeSeries, Exception exception)
    {
        lock (errors)
        {
            errors.Add((timeSeries, exception));
        }
    }
}
