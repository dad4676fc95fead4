// Stand-in for the Aquacalc server: the users and variables it serves, read from a JSON file.
using System.Text.Json;

namespace AquacalcServer;

public sealed class ServerData
{
    /// <summary>
    /// Gets or sets the users who may buy a token; when there is none, no token is needed.
    /// </summary>
    public List<ServerUser> Users { get; set; } = [];

    public List<ServerVariable> Variables { get; set; } = [];

    public static ServerData Load(string path)
    {
        return JsonSerializer.Deserialize<ServerData>(File.ReadAllText(path), JsonSerializerOptions.Web);
    }
}

public sealed record ServerUser(string Login, string Password);

/// <summary>
/// A variable: its samples hold stored values, and display values are these times the factor.
/// </summary>
public sealed record ServerVariable(Guid Id, string Mnemonic, decimal DisplayFactor, List<ServerSample> Samples);

/// <summary>
/// A sample at a UTC date; a value it lacks is null.
/// </summary>
public sealed record ServerSample(DateTime Date, decimal? Raw, decimal? Confident);
