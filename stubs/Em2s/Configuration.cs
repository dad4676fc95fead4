// Stand-in for the EM2S platform: configuration markers and helpers, with only the members that
// the Aquacalc connector calls.
using System.Configuration;

namespace FendaVia.Em2s.Configuration;

/// <summary>
/// Marks a member that the host saves with the configuration.
/// </summary>
public sealed class ConfigurationPersistableAttribute : Attribute
{
}

/// <summary>
/// When the host runs a connector's acquisitions.
/// </summary>
public sealed class SchedulerConfiguration
{
}

public static class ConfigurationSettingsHelper
{
    /// <summary>
    /// Gets a section of the application's configuration file, or a default section when the
    /// file declares none.
    /// </summary>
    /// <param name="name">The name of the section.</param>
    public static T GetSection<T>(string name)
        where T : ConfigurationSection, new()
    {
        return (T)ConfigurationManager.GetSection(name) ?? new T();
    }
}

/// <summary>
/// Validates a nullable integer property of a configuration section: null passes, a value must
/// lie in [MinValue, MaxValue].
/// </summary>
public sealed class NullableIntegerValidatorAttribute : ConfigurationValidatorAttribute
{
    public int MinValue { get; set; } = int.MinValue;

    public int MaxValue { get; set; } = int.MaxValue;

    public override ConfigurationValidatorBase ValidatorInstance => new NullableIntegerValidator(new IntegerValidator(MinValue, MaxValue));

    private sealed class NullableIntegerValidator(IntegerValidator validator) : ConfigurationValidatorBase
    {
        public override bool CanValidate(Type type)
        {
            return type == typeof(int?);
        }

        public override void Validate(object value)
        {
            if (value != null)
            {
                validator.Validate(value);
            }
        }
    }
}
