/*
 * Checks three rules away from any server: the client factory takes only http and https addresses,
 * disposing the connector disposes its provider, and a DataContract round trip keeps the
 * connector's settings.
 */
using System.Runtime.Serialization;
using FendaVia.Em2s.Connectors.Aquacalc.StandardWcfClient;
using FendaVia.Em2s.Connectors.Aquacalc.WcfClient;

namespace FendaVia.Em2s.Connectors.Aquacalc.Tests;

/// <summary>
/// The connector's life cycle and settings, and the client factory's rules.
/// </summary>
public class ConnectorTests
{
    [Fact]
    public void FactoryRefusesSchemesOtherThanHttpAndHttps()
    {
        var factory = new AquacalcVariableDataServiceStandardWcfClientFactory(new AuthenticationTokenManager());

        // A net.tcp address is expected to fail with an ArgumentException naming the settings
        // parameter.
        Assert.Throws<ArgumentException>("settings",
            () => factory.Create(new AquacalcVariableDataServiceClientSettings(new Uri("net.tcp://localhost/Services/VariableDataService"))));
    }

    [Fact]
    public void DisposedConnectorDisposesItsProvider()
    {
        var provider = new AquacalcDataConnectorWebServiceProvider { VariableDataServiceAddress = "http://127.0.0.1:1/Services/VariableDataService" };
        var connector = new AquacalcDataConnector { AquacalcDataConnectorProvider = provider };
        var context = new DataConnectorAcquisitionContext(new Application(), []);

        connector.Dispose();

        // After the connector is disposed, both the provider it held and the connector itself are
        // expected to throw ObjectDisposedException.
        Assert.Throws<ObjectDisposedException>(() => provider.GetDataSamples(context, new AquacalcDataSamplesCriteria([], TimeSpan.FromDays(1), default)));
        Assert.Throws<ObjectDisposedException>(() => connector.Acquire(context));
    }

    [Fact]
    public void SettingsSurviveTheHostsDataContractRoundTrip()
    {
        var connector = new AquacalcDataConnector
        {
            Name = "Aquacalc",
            AquacalcDataConnectorProvider = new AquacalcDataConnectorWebServiceProvider
            {
                VariableDataServiceAddress = "http://127.0.0.1:8733/Services/VariableDataService",
                UserName = "operator",
                Password = "secret",
            },
            VariableValueType = AquacalcVariableValueType.Confident,
            UnitToUse = AquacalcDataUnit.Display,
        };
        // The provider's type is passed as a known type, so the serializer can write and read it
        // through the connector's provider property.
        var serializer = new DataContractSerializer(typeof(AquacalcDataConnector), [typeof(AquacalcDataConnectorWebServiceProvider)]);
        using var stream = new MemoryStream();

        serializer.WriteObject(stream, connector);
        // The stream is rewound so reading starts at the written object.
        stream.Position = 0;
        var copy = (AquacalcDataConnector)serializer.ReadObject(stream);

        var provider = Assert.IsType<AquacalcDataConnectorWebServiceProvider>(copy.AquacalcDataConnectorProvider);
        Assert.Equal(("Aquacalc", "http://127.0.0.1:8733/Services/VariableDataService", "operator", "secret"),
            (copy.Name, provider.VariableDataServiceAddress, provider.UserName, provider.Password));
        Assert.Equal((AquacalcVariableValueType.Confident, AquacalcDataUnit.Display), (copy.VariableValueType, copy.UnitToUse));
    }
}
