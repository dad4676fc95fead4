// Stand-in for the Aquacalc server: serves the data of a JSON file until it is stopped.
using AquacalcServer;

if (args.Length == 0)
{
    Console.Error.WriteLine("usage: AquacalcServer <data.json> [prefix, default http://127.0.0.1:8733/Services/]");
    return 2;
}

string prefix = args.Length > 1 ? args[1] : "http://127.0.0.1:8733/Services/";
using var server = new StandInServer(ServerData.Load(args[0]));
server.Start(prefix);
Console.WriteLine("Listening on " + prefix + " (VariableDataService, WebAuthenticationService); Ctrl+C stops.");
await Task.Delay(Timeout.Infinite);
return 0;
