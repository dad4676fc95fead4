// The start: does the EM2S host's part, and no more, to run the connector's jobs once.
// usage: example <service address> <start> <end> <variable>... [--user NAME] [--password PASSWORD] [--confident] [--storage]
using System.Globalization;
using FendaVia.Em2s;
using FendaVia.Em2s.Connectors;
using FendaVia.Em2s.Connectors.Aquacalc;
using FendaVia.Em2s.Connectors.Aquacalc.StandardWcfClient;
using FendaVia.Em2s.Connectors.Aquacalc.WcfClient;
using FendaVia.Em2s.DataAnnotations;
using FendaVia.Em2s.Execution;
using FendaVia.Em2s.Metadata;

// Parses the command line into a service address, a UTC period and variable specs, builds one
// Aquacalc connector with one source per variable, and validates the provider and every source
// before acquiring anything. It then runs a single acquisition through a context that carries the
// application with its registered client factory. Finally it prints the samples, warnings,
// per-series errors and the last progress report. Exit code 2 means bad usage, 1 means invalid
// settings or a failed acquisition, and 0 means the run completed.
List<string> positional = [];
string userName = null, password = null;
bool confident = false, storage = false;
// Flags may appear anywhere, and every other argument is positional in the order given. A value
// flag given last has nothing after it, so args[++i] throws IndexOutOfRangeException.
for (int i = 0; i < args.Length; i++)
{
    switch (args[i])
    {
        case "--user": userName = args[++i]; break;
        case "--password": password = args[++i]; break;
        case "--confident": confident = true; break;
        case "--storage": storage = true; break;
        default: positional.Add(args[i]); break;
    }
}

// Four positionals are required: the address, the start, the end and at least one variable.
if (positional.Count < 4)
{
    Console.Error.WriteLine("usage: example <service address> <start> <end> <variable>... [--user NAME] [--password PASSWORD] [--confident] [--storage]");
    Console.Error.WriteLine("  start and end are UTC, as 2026-03-01T00:00:00Z; a variable is MNEMONIC, =ID or MNEMONIC=ID");
    return 2;
}

// A time without a zone is read as UTC, and one with an offset is shifted to UTC; for example
// 2026-03-01T02:00:00+02:00 becomes 00:00 UTC. Text that cannot be parsed throws FormatException,
// which nothing here catches.
DateTime start = DateTime.Parse(positional[1], CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);
DateTime end = DateTime.Parse(positional[2], CultureInfo.InvariantCulture, DateTimeStyles.AssumeUniversal | DateTimeStyles.AdjustToUniversal);

// The host registers the client factory, with its token manager, in its application.
var application = new Application();
application.AddService<IAquacalcVariableDataServiceClientFactory>(
    new AquacalcVariableDataServiceStandardWcfClientFactory(new AuthenticationTokenManager()));

var provider = new AquacalcDataConnectorWebServiceProvider
{
    VariableDataServiceAddress = positional[0],
    UserName = userName,
    Password = password,
};
// The using declaration disposes the connector when the program ends, on every return path below
// it. The two flags pick the value type and the unit.
using var connector = new AquacalcDataConnector
{
    Name = "Aquacalc",
    AquacalcDataConnectorProvider = provider,
    VariableValueType = confident ? AquacalcVariableValueType.Confident : AquacalcVariableValueType.Raw,
    UnitToUse = storage ? AquacalcDataUnit.Storage : AquacalcDataUnit.Display,
};

// The part before '=' is the mnemonic, the part after it the id.
List<AquacalcDataConnectorSource> sources = positional.Skip(3).Select(variable =>
{
    // Splitting at most once means "FLOW" gives mnemonic FLOW and no id, "=42" gives id 42 and no
    // mnemonic, and "A=B=C" gives mnemonic A and id "B=C". The time series gets a fresh Guid on
    // each run and keeps the whole spec as its name.
    string[] parts = variable.Split('=', 2);
    return new AquacalcDataConnectorSource
    {
        DataConnector = connector,
        VariableMnemonic = parts[0].Length == 0 ? null : parts[0],
        VariableId = parts.Length == 2 ? parts[1] : null,
        TimeSeries = new TimeSeriesEntity { Name = variable, Id = Guid.NewGuid(), Mnemonic = parts[0] },
    };
}).ToList();

foreach (AquacalcDataConnectorSource source in sources)
{
    Console.WriteLine("source: " + source.DisplayName);
}

bool invalid = false;
// The provider is checked first, then each source in argument order. Each object gets a fresh
// validation context, so errors are not carried from one object to the next.
foreach ((string label, IContextualValidatableObject settings) in sources
    .Select(source => (source.DisplayName.ToString(), (IContextualValidatableObject)source))
    .Prepend(("provider", provider)))
{
    var validation = new ObjectValidationContext();
    settings.Validate(validation);
    foreach ((string property, string message) in validation.Errors)
    {
        Console.WriteLine($"invalid {label}, {property}: {message}");
        // The flag is only set here, so every error of every object is printed before the program
        // exits.
        invalid = true;
    }
}

if (invalid)
{
    return 1;
}

// Every source gets the same start and end.
var context = new DataConnectorAcquisitionContext(
    application,
    sources.Select(source => new DataConnectorAcquisitionContextTimeSeries(source, start, end)).ToList());
IReadOnlyList<DataConnectorAcquiredDataSamples> acquired;
try
{
    // Only exceptions that escape Acquire end the run here; errors the connector reports per
    // series arrive later through context.Errors.
    acquired = connector.Acquire(context);
}
catch (Exception e)
{
    Console.WriteLine($"acquisition failed: {e.GetType().Name}: {e.Message}");
    return 1;
}

// The Cast assumes every result holds double samples; any other type throws InvalidCastException.
foreach (DataConnectorAcquiredDataSamples<double> samples in acquired.Cast<DataConnectorAcquiredDataSamples<double>>())
{
    foreach (DataConnectorAcquiredDataSample<double> sample in samples.Samples)
    {
        // The invariant culture keeps the decimal point as '.' whatever the machine's culture.
        // Fields are separated by tabs.
        Console.WriteLine(string.Create(CultureInfo.InvariantCulture,
            $"{samples.TimeSeries.Name}\t{sample.Time:yyyy-MM-dd HH:mm:ss}\t{sample.Value}\t{(sample.IsConfident ? "confident" : "not confident")}"));
    }
}

foreach (string warning in context.Warnings)
{
    Console.WriteLine("warning: " + warning);
}

foreach ((TimeSeriesEntity timeSeries, Exception exception) in context.Errors)
{
    Console.WriteLine($"error: {timeSeries.Name}: {exception.GetType().Name}: {exception.Message}");
}

(int done, int total) = context.Progress.Reports.LastOrDefault();
// When no progress was reported, LastOrDefault gives the default tuple, so this prints 0/0.
Console.WriteLine($"progress: {done}/{total}");
return 0;
