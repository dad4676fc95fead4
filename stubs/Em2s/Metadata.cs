// Stand-in for the EM2S platform: display names, localizable strings and entities, with only the
// members that the Aquacalc connector calls.
using System.Globalization;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.Serialization;

namespace FendaVia.Em2s.Metadata;

/// <summary>
/// Gives a type or member the display name held by a static property of a resource class.
/// </summary>
public class LocalizableDisplayNameAttribute(Type resourceClass, string name) : Attribute
{
    /// <summary>
    /// Gets the text of the resource property.
    /// </summary>
    public string DisplayName => (string)resourceClass
        .GetProperty(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
        .GetValue(null);
}

/// <summary>
/// Gives an enumeration member its display name from a resource class.
/// </summary>
public sealed class LocalizableEnumMemberDisplayNameAttribute(Type resourceClass, string name)
    : LocalizableDisplayNameAttribute(resourceClass, name)
{
}

/// <summary>
/// A text shown to users.
/// </summary>
public sealed class LocalizableString
{
    private readonly string text;

    private LocalizableString(string text)
    {
        this.text = text;
    }

    public static LocalizableString Empty { get; } = new(string.Empty);

    public static LocalizableString FromString(string value)
    {
        return new LocalizableString(value);
    }

    public static LocalizableString FromFormat(IFormatProvider provider, string format, params object[] args)
    {
        return new LocalizableString(string.Format(provider, format, args));
    }

    public override string ToString()
    {
        return text;
    }
}

/// <summary>
/// A reference from one configuration entity to another.
/// </summary>
[DataContract]
public sealed class EntityReference<T>
    where T : class
{
    [DataMember]
    public T Instance { get; set; }
}

/// <summary>
/// A time series of the host, which a connector source feeds.
/// </summary>
public sealed class TimeSeriesEntity
{
    public string Name { get; set; }

    public Guid Id { get; set; }

    public string Mnemonic { get; set; }
}

/// <summary>
/// Reads what the model's attributes say of its members.
/// </summary>
public sealed class ModelMetadata
{
    /// <summary>
    /// Gets the <see cref="LocalizableDisplayNameAttribute"/> text of a property.
    /// </summary>
    /// <param name="property">The property, as in <c>s => s.Name</c>.</param>
    public string GetDisplayName<T>(Expression<Func<T, object>> property)
    {
        return GetMember(property).GetCustomAttribute<LocalizableDisplayNameAttribute>().DisplayName;
    }

    /// <summary>
    /// Gets the member that a lambda such as <c>() => Name</c> reads.
    /// </summary>
    internal static MemberInfo GetMember(LambdaExpression property)
    {
        Expression body = property.Body is UnaryExpression conversion ? conversion.Operand : property.Body;
        return ((MemberExpression)body).Member;
    }
}
