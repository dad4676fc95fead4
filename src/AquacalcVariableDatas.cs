namespace FendaVia.Em2s.Connectors.Aquacalc;

/// <summary>
/// Contains data items for an Aquacalc variable.
/// </summary>
[DataContract(Name = "VariableDatas", Namespace = "http://schemas.fendavia.com/bdlt/webservices/1.0.0")]
public sealed class AquacalcVariableDatas
{
    /// <summary>
    /// Only the array is serialized; the read-only wrapper is built lazily because deserialization
    /// bypasses the constructor.
    /// </summary>
    [DataMember(Name = "Datas")]
    private AquacalcVariableData[] datas;
    private ReadOnlyCollection<AquacalcVariableData> datasCollection;

    /// <summary>
    /// Initializes a new instance of the <see cref="AquacalcVariableDatas"/> class.
    /// </summary>
    /// <param name="datas">The datas for the Aquacalc variable</param>
    public AquacalcVariableDatas(IReadOnlyList<AquacalcVariableData> datas)
    {
        // Items must be non-null; the items are copied into a new array.
        datas.AllItemsAreNotNull();

        this.datas = datas.ToArray();
    }

    /// <summary>
    /// Gets the datas for the Aquacalc variable.
    /// </summary>
    public ReadOnlyCollection<AquacalcVariableData> Datas
    {
        get
        {
            // Lazily built, and the wrapper is not synchronized; concurrent first reads may each
            // create a wrapper over the same array.
            if (datasCollection == null)
            {
                datasCollection = new ReadOnlyCollection<AquacalcVariableData>(datas);
            }

            return datasCollection;
        }
    }
}
