namespace FendaVia.Em2s.Connectors.Aquacalc;

/// <summary>
/// Represents a response to a "get Aquacalc variables datas" request.
/// </summary>
[DataContract(Name = "GetVariablesDataResponse", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
public sealed class GetAquacalcVariablesDataResponse
{
    /// <summary>
    /// Only the array is serialized; the read-only wrapper is created on first access.
    /// </summary>
    [DataMember(Name = "VariablesDatas")]
    private AquacalcVariableDatas[] variablesDatas;
    private ReadOnlyCollection<AquacalcVariableDatas> variablesDatasCollection;

    /// <summary>
    /// Initializes a new instance of the <see cref="GetAquacalcVariablesDataResponse"/> class.
    /// </summary>
    /// <param name="variablesDatasCollection">The datas for the Aquacalc variables.</param>
    public GetAquacalcVariablesDataResponse(IReadOnlyCollection<AquacalcVariableDatas> variablesDatasCollection)
    {
        // Items must be non-null; they are copied into a new array.
        variablesDatasCollection.AllItemsAreNotNull();

        this.variablesDatas = variablesDatasCollection.ToArray();
    }

    /// <summary>
    /// Gets the datas for the Aquacalc variables.
    /// </summary>
    public ReadOnlyCollection<AquacalcVariableDatas> VariablesDatas
    {
        get
        {
            // Lazily built because the constructor does not run on deserialization; the creation
            // is not synchronized.
            if (variablesDatasCollection == null)
            {
                variablesDatasCollection = new ReadOnlyCollection<AquacalcVariableDatas>(variablesDatas);
            }

            return variablesDatasCollection;
        }
    }
}
