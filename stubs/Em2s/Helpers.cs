// Stand-in for the EM2S platform: the host application and the helpers that the Aquacalc
// connector calls, with only those members.
using System.Collections.ObjectModel;
using System.Diagnostics;

namespace FendaVia.Em2s;

/// <summary>
/// The host application: holds the services that the host registers for its connectors.
/// </summary>
public sealed class Application
{
    private readonly Dictionary<Type, object> services = [];

    public void AddService<T>(T service)
    {
        lock (services)
        {
            services[typeof(T)] = service;
        }
    }

    /// <summary>
    /// Gets the registered service of type <typeparamref name="T"/>.
    /// </summary>
    /// <exception cref="InvalidOperationException">No such service is registered.</exception>
    public T GetService<T>()
    {
        lock (services)
        {
            return services.TryGetValue(typeof(T), out object service)
                ? (T)service
                : throw new InvalidOperationException("No service of type " + typeof(T).FullName + " is registered.");
        }
    }
}

public static class TraceSourceExtensions
{
    /// <summary>
    /// Creates a trace source named after <typeparamref name="T"/>.
    /// </summary>
    public static TraceSource Create<T>()
    {
        return new TraceSource(typeof(T).FullName);
    }
}

/// <summary>
/// Argument checks; each throws when its check fails.
/// </summary>
public static class ValidationHelper
{
    public static void IsNotNull<T>(this T value, string paramName = null)
        where T : class
    {
        if (value == null)
        {
            throw new ArgumentNullException(paramName);
        }
    }

    public static void IsNotNullOrWhiteSpace(this string value, string paramName = null)
    {
        value.IsNotNull(paramName);
        if (string.IsNullOrWhiteSpace(value))
        {
            throw new ArgumentException("The value is empty or white space.", paramName);
        }
    }

    public static void IsDefined<T>(this T value, string paramName = null)
        where T : struct, Enum
    {
        if (!Enum.IsDefined(value))
        {
            throw new ArgumentOutOfRangeException(paramName, value, "The value is not a member of " + typeof(T).Name + ".");
        }
    }

    public static void AllItemsAreNotNull<T>(this IEnumerable<T> items, string paramName = null)
        where T : class
    {
        items.IsNotNull(paramName);
        if (items.Any(item => item == null))
        {
            throw new ArgumentException("An item is null.", paramName);
        }
    }

    public static void IsUtcDateTime(this DateTime value, string paramName = null)
    {
        if (value.Kind != DateTimeKind.Utc)
        {
            throw new ArgumentException("The date is not UTC.", paramName);
        }
    }

    public static void HasNoMillisecond(this DateTime value, string paramName = null)
    {
        value.TimeOfDay.HasNoMillisecond(paramName);
    }

    public static void HasNoMillisecond(this TimeSpan value, string paramName = null)
    {
        if (value.Ticks % TimeSpan.TicksPerSecond != 0)
        {
            throw new ArgumentException("The value has a part below the second.", paramName);
        }
    }

    public static void IsGreaterThan<T>(this T value, T other, string paramName = null)
        where T : IComparable<T>
    {
        if (value.CompareTo(other) <= 0)
        {
            throw new ArgumentOutOfRangeException(paramName, value, "The value must be greater than " + other + ".");
        }
    }

    public static void IsLessOrEqualThan<T>(this T value, T other, string paramName = null)
        where T : IComparable<T>
    {
        if (value.CompareTo(other) > 0)
        {
            throw new ArgumentOutOfRangeException(paramName, value, "The value must be less than or equal to " + other + ".");
        }
    }

    public static ReadOnlyCollection<T> ToReadOnlyCollection<T>(this IEnumerable<T> items)
    {
        return new ReadOnlyCollection<T>(items.ToList());
    }
}

public static class ParallelHelper
{
    public static ParallelOptions GetDefaultOptions()
    {
        return new ParallelOptions { MaxDegreeOfParallelism = Environment.ProcessorCount };
    }

    public static void ForEach<T>(IEnumerable<T> items, ParallelOptions options, Action<T> body)
    {
        Parallel.ForEach(items, options, body);
    }
}

public static class AsyncHelper
{
    /// <summary>
    /// Runs an asynchronous call on the thread pool and waits for its result; its exception is
    /// thrown as it is, not wrapped.
    /// </summary>
    public static T RunSynchronously<T>(Func<Task<T>> call)
    {
        return Task.Run(call).GetAwaiter().GetResult();
    }
}

/// <summary>
/// Holds an object and disposes it, when it is disposable, with itself.
/// </summary>
public sealed class DisposableObject<T>(T value) : IDisposable
{
    public T Object { get; } = value;

    public void Dispose()
    {
        (Object as IDisposable)?.Dispose();
    }
}

/// <summary>
/// A collection that refuses null items.
/// </summary>
public class NonNullItemCollection<T> : Collection<T>
{
    protected override void InsertItem(int index, T item)
    {
        ArgumentNullException.ThrowIfNull(item);
        base.InsertItem(index, item);
    }

    protected override void SetItem(int index, T item)
    {
        ArgumentNullException.ThrowIfNull(item);
        base.SetItem(index, item);
    }
}
