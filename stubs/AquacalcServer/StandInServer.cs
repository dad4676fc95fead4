// Stand-in for the Aquacalc server: serves, over SOAP 1.1 on HttpListener, the operations that
// the connector calls, GetVariablesDataById, GetVariablesDataByMnemonic and Authenticate.
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Xml;
using System.Xml.Linq;

namespace AquacalcServer;

public sealed class StandInServer(ServerData data) : IDisposable
{
    private const string VariableDataAction = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0/IVariableDataService/";
    private const string AuthenticationAction = "http://lordetro.com/aquacalc/service/v1/IWebAuthenticationService/";

    private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
    private static readonly XNamespace VariableDataService = "http://www.fendavia.com/bdlt/webservices/variabledata/1.0.0";
    private static readonly XNamespace WebServices = "http://schemas.fendavia.com/bdlt/webservices/1.0.0";
    private static readonly XNamespace VariableData = "http://schemas.fendavia.com/EM2S/1.0.0";
    private static readonly XNamespace Arrays = "http://schemas.microsoft.com/2003/10/Serialization/Arrays";
    private static readonly XNamespace AuthenticationService = "http://lordetro.com/aquacalc/service/v1";
    private static readonly XNamespace Contract = "http://lordetro.com/aquacalc/contract/v1";

    private readonly HttpListener listener = new();
    private readonly ConcurrentDictionary<string, DateTime> tokenExpirations = new();

    /// <summary>
    /// Starts serving {prefix}VariableDataService and {prefix}WebAuthenticationService.
    /// </summary>
    /// <param name="prefix">Such as http://127.0.0.1:8733/Services/.</param>
    public void Start(string prefix)
    {
        listener.Prefixes.Add(prefix);
        listener.Start();
        _ = Task.Run(AcceptAsync);
    }

    public void Dispose()
    {
        listener.Close();
    }

    private async Task AcceptAsync()
    {
        while (true)
        {
            HttpListenerContext context;
            try
            {
                context = await listener.GetContextAsync();
            }
            catch (Exception e) when (e is HttpListenerException or ObjectDisposedException)
            {
                return;
            }

            _ = Task.Run(() => Answer(context));
        }
    }

    private void Answer(HttpListenerContext context)
    {
        XElement envelope = XElement.Load(context.Request.InputStream);
        XElement body = envelope.Element(Soap + "Body").Elements().First();
        string service = context.Request.Url.Segments[^1];
        string action = service + " " + context.Request.Headers["SOAPAction"]?.Trim('"');

        (XElement answer, bool isFault) = action switch
        {
            "VariableDataService " + VariableDataAction + "GetVariablesDataById" =>
                GetVariablesData(envelope, body, "GetVariablesDataById", "VariablesIds", "guid", (variable, id) => variable.Id == Guid.Parse(id)),
            "VariableDataService " + VariableDataAction + "GetVariablesDataByMnemonic" =>
                GetVariablesData(envelope, body, "GetVariablesDataByMnemonic", "Mnemonics", "string", (variable, mnemonic) => variable.Mnemonic == mnemonic),
            "WebAuthenticationService " + AuthenticationAction + "Authenticate" => Authenticate(body),
            _ => (Fault("No operation answers " + action + ".", null), true),
        };

        context.Response.StatusCode = isFault ? 500 : 200;
        context.Response.ContentType = "text/xml; charset=utf-8";
        new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", answer))
            .Save(context.Response.OutputStream, SaveOptions.DisableFormatting);
        context.Response.Close();
    }

    private (XElement Answer, bool IsFault) GetVariablesData(
        XElement envelope,
        XElement body,
        string operation,
        string keysName,
        string keyName,
        Func<ServerVariable, string, bool> matches)
    {
        if (data.Users.Count > 0)
        {
            string token = envelope.Element(Soap + "Header")?.Element(Contract + "AuthenticationToken")?.Element(Contract + "Token")?.Value;
            if (token == null || !tokenExpirations.TryGetValue(token, out DateTime expiration) || expiration <= DateTime.UtcNow)
            {
                const string message = "A valid authentication token is required.";
                return (Fault(message, new XElement(WebServices + "SecurityFault", new XElement(WebServices + "Message", message))), true);
            }
        }

        XElement request = body.Element(VariableDataService + "request");
        DateTime start = XmlConvert.ToDateTime(request.Element(WebServices + "StartDate").Value, XmlDateTimeSerializationMode.Utc);
        DateTime stop = XmlConvert.ToDateTime(request.Element(WebServices + "StopDate").Value, XmlDateTimeSerializationMode.Utc);
        bool inStorageUnit = XmlConvert.ToBoolean(request.Element(WebServices + "ReturnDataInStorageUnit").Value);

        IEnumerable<ServerVariable> variables = request.Element(WebServices + keysName).Elements(Arrays + keyName)
            .Select(key => data.Variables.FirstOrDefault(variable => matches(variable, key.Value)))
            .Where(variable => variable != null);

        XElement Value(string name, decimal? value, decimal factor) =>
            value == null ? null : new XElement(VariableData + name, XmlConvert.ToString(value.Value * factor));

        return (new XElement(VariableDataService + (operation + "Response"),
            new XElement(VariableDataService + (operation + "Result"),
                new XElement(WebServices + "VariablesDatas", variables.Select(variable =>
                {
                    decimal factor = inStorageUnit ? 1 : variable.DisplayFactor;
                    return new XElement(WebServices + "VariableDatas",
                        new XElement(WebServices + "Datas", variable.Samples
                            .Where(sample => start <= sample.Date.ToUniversalTime() && sample.Date.ToUniversalTime() < stop)
                            .Select(sample => new XElement(VariableData + "VariableData",
                                Value("Confident", sample.Confident, factor),
                                new XElement(VariableData + "Date", XmlConvert.ToString(sample.Date, XmlDateTimeSerializationMode.Utc)),
                                Value("Raw", sample.Raw, factor)))));
                })))), false);
    }

    private (XElement Answer, bool IsFault) Authenticate(XElement body)
    {
        XElement credentials = body.Element(AuthenticationService + "credentials");
        string login = credentials.Element(Contract + "Login")?.Value;
        string password = credentials.Element(Contract + "Password")?.Value;
        if (!data.Users.Contains(new ServerUser(login, password)))
        {
            return (Fault("Unknown user name or wrong password.", new XElement(Contract + "ArgumentFault")), true);
        }

        string token = Convert.ToHexString(RandomNumberGenerator.GetBytes(32));
        DateTime expiration = DateTime.UtcNow.AddHours(1);
        tokenExpirations[token] = expiration;

        return (new XElement(AuthenticationService + "AuthenticateResponse",
            new XElement(AuthenticationService + "AuthenticateResult",
                new XElement(Contract + "Expiration", XmlConvert.ToString(expiration, XmlDateTimeSerializationMode.Utc)),
                new XElement(Contract + "Token", token))), false);
    }

    private static XElement Fault(string message, XElement detail)
    {
        return new XElement(Soap + "Fault",
            new XElement("faultcode", "s:Client"),
            new XElement("faultstring", message),
            detail == null ? null : new XElement("detail", detail));
    }
}
