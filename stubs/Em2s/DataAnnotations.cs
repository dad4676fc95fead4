// Stand-in for the EM2S platform: validation markers and the validation context, with only the
// members that the Aquacalc connector calls.
using System.Globalization;
using System.Linq.Expressions;
using FendaVia.Em2s.Metadata;

namespace FendaVia.Em2s.DataAnnotations;

/// <summary>
/// Marks an entity reference that must point at an entity.
/// </summary>
public sealed class EntityReferenceRequiredAttribute : Attribute
{
}

/// <summary>
/// Marks a string property that holds a URI of one of the given schemes.
/// </summary>
public sealed class UriAttribute(UriSchemes schemes) : Attribute
{
    public UriSchemes Schemes { get; } = schemes;
}

[Flags]
public enum UriSchemes
{
    Http = 1,
    Https = 2,
}

/// <summary>
/// An object that validates itself through the host's validation context.
/// </summary>
public interface IContextualValidatableObject
{
    void Validate(IObjectValidationContext context);
}

/// <summary>
/// Where an object validated by the host reports its errors.
/// </summary>
public interface IObjectValidationContext
{
    ModelMetadata ModelMetadata { get; }

    void AddPropertyError(Expression<Func<object>> property, string format, params object[] args);
}

/// <summary>
/// A validation context that keeps the errors for the host to read.
/// </summary>
public sealed class ObjectValidationContext : IObjectValidationContext
{
    private readonly List<(string Property, string Message)> errors = [];

    public ModelMetadata ModelMetadata { get; } = new();

    /// <summary>
    /// Gets the errors reported so far: the property's name and the formatted message.
    /// </summary>
    public IReadOnlyList<(string Property, string Message)> Errors => errors;

    public void AddPropertyError(Expression<Func<object>> property, string format, params object[] args)
    {
        errors.Add((ModelMetadata.GetMember(property).Name, string.Format(CultureInfo.CurrentCulture, format, args)));
    }
}
