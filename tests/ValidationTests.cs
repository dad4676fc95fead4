/*
 * Checks what the host sees of the settings: the errors that source and provider validation
 * report, keyed by property name, and the display name a source builds from its connector and
 * variable.
 */
namespace FendaVia.Em2s.Connectors.Aquacalc.Tests;

/// <summary>
/// What the host shows of a source and the errors it gets when it validates the settings.
/// </summary>
public class ValidationTests
{
    private const string Id = "0f8fad5b-d9cb-469f-a165-70867728950e";

    /// <summary>
    /// Every error lands on VariableId: neither field set, or both set, gives the first message,
    /// and an id that is not a GUID gives the second.
    /// </summary>
    [Theory]
    [InlineData(null, null, "Either Id or Mnemonic should have a value.")]
    [InlineData("PH", Id, "Either Id or Mnemonic should have a value.")]
    [InlineData(null, "not-a-guid", "Id should be a GUID.")]
    [InlineData(null, Id, null)]
    public void SourceNeedsEitherAMnemonicOrAGuidId(string mnemonic, string id, string expectedError)
    {
        var source = new AquacalcDataConnectorSource { VariableMnemonic = mnemonic, VariableId = id };
        var context = new ObjectValidationContext();

        source.Validate(context);

        if (expectedError == null)
        {
            Assert.Empty(context.Errors);
        }
        else
        {
            Assert.Equal([("VariableId", expectedError)], context.Errors);
        }
    }

    /// <summary>
    /// The error is reported on whichever of the two is missing.
    /// </summary>
    [Theory]
    [InlineData("operator", null, "Password", "both Password and User name have to be specified.")]
    [InlineData(null, "secret", "UserName", "both User name and Password have to be specified.")]
    public void ProviderNeedsBothUserNameAndPassword(string userName, string password, string property, string expectedError)
    {
        var provider = new AquacalcDataConnectorWebServiceProvider { UserName = userName, Password = password };
        var context = new ObjectValidationContext();

        provider.Validate(context);

        Assert.Equal([(property, expectedError)], context.Errors);
    }

    /// <summary>
    /// The name is the connector's name, a dash, and the mnemonic; the id is used when the mnemonic
    /// is null or white space. With neither, only the connector's name shows, and with no connector
    /// the name is empty.
    /// </summary>
    [Theory]
    [InlineData("Plant", "PH", Id, "Plant - PH")]
    [InlineData("Plant", null, Id, "Plant - " + Id)]
    [InlineData("Plant", " ", Id, "Plant - " + Id)]
    [InlineData("Plant", null, null, "Plant")]
    [InlineData(null, "PH", Id, "")]
    public void DisplayNameJoinsConnectorAndVariable(string connectorName, string mnemonic, string id, string expected)
    {
        var source = new AquacalcDataConnectorSource { VariableMnemonic = mnemonic, VariableId = id };
        if (connectorName != null)
        {
            source.DataConnector = new AquacalcDataConnector { Name = connectorName };
        }

        Assert.Equal(expected, source.DisplayName.ToString());
    }
}
