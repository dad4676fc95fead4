/*
 * Runs whole acquisitions through AquacalcDataConnector against two StandInServer instances on
 * loopback, and checks the samples, warnings, errors and progress each one leaves. ServersFixture
 * starts both servers once for the class, and each test shares them. Each test calls Acquire,
 * which builds the application, connector, sources and context, runs the acquisition and returns
 * the result with the context. Describe then turns each sample into a line of text, which the test
 * compares.
 */
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using AquacalcServer;
using FendaVia.Em2s.Connectors.Aquacalc.StandardWcfClient;
using FendaVia.Em2s.Connectors.Aquacalc.WcfClient;

namespace FendaVia.Em2s.Connectors.Aquacalc.Tests;

/// <summary>
/// Two stand-in Aquacalc servers on loopback: one open, one that lists a user.
/// </summary>
public sealed class ServersFixture : IDisposable
{
    /// <summary>
    /// A fixed id lets ByIdInStorageUnit look PH up by id as well as by mnemonic.
    /// </summary>
    public static readonly Guid PhId = new("3f2504e0-4f89-41d3-9a0c-0305e82c3301");
    public static readonly DateTime Start = new(2026, 3, 1, 0, 0, 0, DateTimeKind.Utc);

    private readonly StandInServer open;
    private readonly StandInServer secured;

    /// <summary>
    /// Both servers serve the same variables; only the second lists a user, so only that one
    /// refuses calls without credentials.
    /// </summary>
    public ServersFixture()
    {
        // PH: a sample every 12 hours for 12 days, value i; FLOW: an hour apart, with values missing.
        var variables = new List<ServerVariable>
        {
            new(PhId, "PH", 10, Enumerable.Range(0, 24).Select(i => new ServerSample(Start.AddHours(12 * i), i, i)).ToList()),
            new(Guid.NewGuid(), "FLOW", 1,
            [
                new(Start, 1, 1.5m),
                new(Start.AddHours(1), 2, null),
                new(Start.AddHours(2), null, null),
                new(Start.AddHours(3), null, 4),
            ]),
        };

        (open, OpenPrefix) = StartServer(new ServerData { Variables = variables });
        (secured, SecuredPrefix) = StartServer(new ServerData { Variables = variables, Users = [new("operator", "secret")] });
    }

    public string OpenPrefix { get; }

    public string SecuredPrefix { get; }

    public static string FreePrefix()
    {
        // Port 0 lets the system choose a free port, which is read back and released so a server
        // can take it.
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        // When no server is started on the returned prefix, nothing listens there;
        // UnreachableServerIsAnErrorForEachTimeSeries relies on that.
        return "http://127.0.0.1:" + port + "/Services/";
    }

    public void Dispose()
    {
        open.Dispose();
        secured.Dispose();
    }

    /// <summary>
    /// Each server gets its own port, so the two can run side by side.
    /// </summary>
    private static (StandInServer Server, string Prefix) StartServer(ServerData data)
    {
        var server = new StandInServer(data);
        string prefix = FreePrefix();
        server.Start(prefix);
        return (server, prefix);
    }
}

/// <summary>
/// Acquisitions run as the host runs them: the connector, the real client factory and token
/// manager registered in the application, the generated WCF client, and a stand-in server.
/// </summary>
public class AcquisitionTests(ServersFixture servers) : IClassFixture<ServersFixture>
{
    [Fact]
    public void ByMnemonicInDisplayUnitSplitsTheLongPeriodIntoRequests()
    {
        // Ten days at one PH sample every 12 hours gives indices 0 through 20, so 21 samples, the
        // last one exactly at the end.
        var (result, context) = Acquire(servers.OpenPrefix, ["PH"], ServersFixture.Start.AddDays(10));

        // Two requests of the default 5 days; the last one ends a second after the end, so the
        // sample at the end time arrives too.
        Assert.Equal(Enumerable.Range(0, 21).Select(i => $"Series PH {ServersFixture.Start.AddHours(12 * i):dd HH:mm} {i * 10} True"), Describe(result));
        // With one source, the last progress report is expected to be (1, 1).
        Assert.Equal((1, 1), context.Progress.Reports[^1]);
        Assert.Empty(context.Errors);
    }

    [Fact]
    public void ByIdInStorageUnit()
    {
        // One day gives the samples at 0, 12 and 24 hours; in the storage unit the values are the
        // raw indices 0, 1 and 2.
        var (result, _) = Acquire(servers.OpenPrefix, [ServersFixture.PhId.ToString()], ServersFixture.Start.AddDays(1), unit: AquacalcDataUnit.Storage);

        Assert.Equal(["Series " + ServersFixture.PhId + " 01 00:00 0 True", "Series " + ServersFixture.PhId + " 01 12:00 1 True", "Series " + ServersFixture.PhId + " 02 00:00 2 True"], Describe(result));
    }

    /// <summary>
    /// Confident mode takes the confident value, falls back to the raw one marked not confident (2
    /// at 01:00), and drops 02:00, which has neither. Raw mode drops 02:00 and 03:00, which have no
    /// raw value.
    /// </summary>
    [Theory]
    [InlineData(AquacalcVariableValueType.Confident, "Series FLOW 01 00:00 1.5 True|Series FLOW 01 01:00 2 False|Series FLOW 01 03:00 4 True")]
    [InlineData(AquacalcVariableValueType.Raw, "Series FLOW 01 00:00 1 True|Series FLOW 01 01:00 2 True")]
    public void ValueTypeChoosesTheValueAndDropsSamplesWithout(AquacalcVariableValueType valueType, string expected)
    {
        var (result, _) = Acquire(servers.OpenPrefix, ["FLOW"], ServersFixture.Start.AddHours(4), valueType);

        Assert.Equal(expected.Split('|'), Describe(result));
    }

    [Fact]
    public void UserNameAndPasswordBuyTheTokenTheServerRequires()
    {
        // The secured server answers only once the connector's user name and password have bought
        // a token.
        var (result, context) = Acquire(servers.SecuredPrefix, ["PH"], ServersFixture.Start.AddHours(12), userName: "operator", password: "secret");

        Assert.Equal(["Series PH 01 00:00 0 True", "Series PH 01 12:00 10 True"], Describe(result));
        Assert.Empty(context.Errors);
    }

    /// <summary>
    /// A wrong password fails at the authentication service, while no credentials at all fail at
    /// the data service with a security fault.
    /// </summary>
    [Theory]
    [InlineData("operator", "wrong", typeof(FaultException<global::AuthenticationClient.ArgumentFault>))]
    [InlineData(null, null, typeof(FaultException<AquacalcSecurityFault>))]
    public void RefusedAuthenticationIsReportedForTheTimeSeries(string userName, string password, Type expectedError)
    {
        var (result, context) = Acquire(servers.SecuredPrefix, ["PH"], ServersFixture.Start.AddHours(12), userName: userName, password: password);

        Assert.Empty(result);
        // A refused call leaves no samples and exactly one error, tied to the source's time
        // series.
        var (timeSeries, exception) = Assert.Single(context.Errors);
        Assert.Equal("Series PH", timeSeries.Name);
        Assert.IsType(expectedError, exception);
    }

    [Fact]
    public void UnknownMnemonicIsAWarning()
    {
        var (result, context) = Acquire(servers.OpenPrefix, ["NOPE"], ServersFixture.Start.AddDays(1));

        Assert.Empty(result);
        // The mnemonic in brackets is lower case because the time series gets
        // variable.ToLowerInvariant(), and the id is empty because VariableId is null.
        Assert.Equal(["No time series were returned from the Aquacalc server [Series NOPE, Mnemonic: nope] for the variable with id  and mnemonic NOPE."], context.Warnings);
    }

    [Fact]
    public void UnreachableServerIsAnErrorForEachTimeSeries()
    {
        // FreePrefix gives a port with no server on it, so each source is expected to fail with a
        // CommunicationException.
        var (result, context) = Acquire(ServersFixture.FreePrefix(), ["PH", "FLOW"], ServersFixture.Start.AddDays(1));

        Assert.Empty(result);
        // The names are sorted, so the test does not depend on the order in which the two series
        // report.
        Assert.Equal(["Series FLOW", "Series PH"], context.Errors.Select(error => error.TimeSeries.Name).Order());
        Assert.All(context.Errors, error => Assert.IsAssignableFrom<CommunicationException>(error.Exception));
        Assert.Equal((2, 2), context.Progress.Reports[^1]);
    }

    /// <summary>
    /// Runs one acquisition from <see cref="ServersFixture.Start"/> to <paramref name="end"/>; a
    /// variable is an id when it parses as a GUID, else a mnemonic.
    /// </summary>
    private static (DataConnectorAcquiredDataSamples[] Result, DataConnectorAcquisitionContext Context) Acquire(
        string prefix,
        string[] variables,
        DateTime end,
        AquacalcVariableValueType valueType = AquacalcVariableValueType.Raw,
        AquacalcDataUnit unit = AquacalcDataUnit.Display,
        string userName = null,
        string password = null)
    {
        var application = new Application();
        // The client factory is registered as a service of the application that the context
        // carries.
        application.AddService<IAquacalcVariableDataServiceClientFactory>(new AquacalcVariableDataServiceStandardWcfClientFactory(new AuthenticationTokenManager()));
        // The using declaration disposes the connector when Acquire returns.
        using var connector = new AquacalcDataConnector
        {
            Name = "Aquacalc",
            AquacalcDataConnectorProvider = new AquacalcDataConnectorWebServiceProvider
            {
                VariableDataServiceAddress = prefix + "VariableDataService",
                UserName = userName,
                Password = password,
            },
            VariableValueType = valueType,
            UnitToUse = unit,
        };
        // A variable that parses as a GUID becomes VariableId, and anything else becomes
        // VariableMnemonic; the other property stays null, as validation requires.
        var sources = variables.Select(variable => new DataConnectorAcquisitionContextTimeSeries(
            new AquacalcDataConnectorSource
            {
                DataConnector = connector,
                VariableId = Guid.TryParse(variable, out _) ? variable : null,
                VariableMnemonic = Guid.TryParse(variable, out _) ? null : variable,
                TimeSeries = new TimeSeriesEntity { Name = "Series " + variable, Id = Guid.NewGuid(), Mnemonic = variable.ToLowerInvariant() },
            },
            ServersFixture.Start,
            end)).ToArray();
        var context = new DataConnectorAcquisitionContext(application, sources);

        // ToArray reads the whole result before the connector is disposed at the end of this
        // method.
        return (connector.Acquire(context).ToArray(), context);
    }

    private static IEnumerable<string> Describe(IEnumerable<DataConnectorAcquiredDataSamples> result)
    {
        // The invariant culture keeps 1.5 written with a dot; the cast expects every result to
        // hold double samples.
        return result.Cast<DataConnectorAcquiredDataSamples<double>>().SelectMany(samples => samples.Samples.Select(sample =>
            string.Create(CultureInfo.InvariantCulture, $"{samples.TimeSeries.Name} {sample.Time:dd HH:mm} {sample.Value} {sample.IsConfident}")));
    }
}
