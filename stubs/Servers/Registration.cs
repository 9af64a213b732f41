// Stand-in for the maker's registration (sign-in) SOAP service "EGAISka", namespace http://localhost/EGAIS:
// the server side of two contracts, told apart by operation name. The service's EGAISkaPortType
// (CalnorelUserRegistration) gets <op>Response/<op>Result, the client's (Calnorel1C) <op>Response/return,
// in the SOAP version it was asked in. Each call is appended to <state>/registration.log as one JSON line
// (operation, parameters, answer); answers are worked out from that log and from news.json. It is no
// licence or subscription server: СashierAvailable always answers IsAvailable false.
//   VerificationEmail(email)                  1 and a new 6-digit code recorded for the e-mail (the mail it would send);
//                                             0 when the text is no e-mail address
//   ConfirmationEmail(email, code)            true only for the last code recorded for that e-mail
//   UserRegistration(email, userName, phone)  the user's number once the e-mail is confirmed, else ""
//   NewsList(start, count)                    JSON array of the news.json items from start, count of them
//   DeleteEmail(email)                        1 when the e-mail was known (its code and confirmation are dropped), else 0
//   KeyRegistration(email, companyName, inn, fsrarId, address, name, position, gostValidTo)   recorded
//   HelpRequest(RequestParam), SupportSubscribe(SubscribeParam)   recorded; true
//   UserRegistered(..)                        true when a kept user or key registration holds one of the values sent
//   OfferAvailable(..)                        false: no offers are kept here
//   СashierAvailable(inn, kpp)                return/IsAvailable false
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using XmlException = System.Xml.XmlException;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Calnorel.Stubs.Servers
{
    internal sealed class Registration
    {
        private static readonly XNamespace Ns = "http://localhost/EGAIS";
        private static readonly XNamespace Soap12 = "http://www.w3.org/2003/05/soap-envelope";
        private static readonly string[] ServiceOperations = { "VerificationEmail", "ConfirmationEmail", "UserRegistration", "NewsList", "DeleteEmail", "KeyRegistration" };
        private readonly object _gate = new object();
        private readonly Random _random = new Random();
        private readonly string _state, _log;

        public Registration(string state)
        {
            _state = state;
            _log = Path.Combine(state, "registration.log");
        }

        public static JArray LoadNews(string state)
        {
            var file = Path.Combine(state, "news.json");
            return File.Exists(file) ? JArray.Parse(File.ReadAllText(file)) : new JArray();
        }

        public void Handle(HttpListenerContext ctx)
        {
            XElement envelope = null, call = null;
            try
            {
                envelope = XDocument.Parse(Program.Body(ctx)).Root;
                call = envelope.Element(envelope.Name.Namespace + "Body")?.Elements().FirstOrDefault();
            }
            catch (XmlException) { }
            var soap = envelope?.Name.Namespace ?? "http://schemas.xmlsoap.org/soap/envelope/";
            XElement answer = null;
            if (ctx.Request.HttpMethod == "POST" && ctx.Request.Url.AbsolutePath.TrimEnd('/') == "/EGAISka" && call != null)
                lock (_gate) answer = Answer(call.Name.LocalName, Arguments(call));
            var fault = answer != null ? null : soap == Soap12
                ? new XElement(soap + "Fault", new XElement(soap + "Code", new XElement(soap + "Value", "soap:Sender")),
                    new XElement(soap + "Reason", new XElement(soap + "Text", new XAttribute(XNamespace.Xml + "lang", "ru"), "Unknown request")))
                : new XElement(soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", "Unknown request"));
            var reply = new XElement(soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", soap), new XElement(soap + "Body", answer ?? fault));
            Program.Send(ctx, answer == null ? 500 : 200, (soap == Soap12 ? "application/soap+xml" : "text/xml") + "; charset=utf-8",
                reply.ToString(SaveOptions.DisableFormatting));
        }

        private static JObject Arguments(XElement parent)
        {
            var arguments = new JObject();
            foreach (var e in parent.Elements())
                arguments[e.Name.LocalName] = e.HasElements ? Arguments(e) : (JToken)e.Value;
            return arguments;
        }

        /// <summary>The body of the answer to one call, or null for an operation neither contract has.</summary>
        private XElement Answer(string operation, JObject arguments)
        {
            var history = File.Exists(_log) ? File.ReadLines(_log).Where(l => l.Trim().Length > 0).Select(JObject.Parse).ToList() : new List<JObject>();
            var entry = new JObject { ["Time"] = DateTime.Now.ToString("s"), ["Operation"] = operation };
            entry.Merge(arguments);
            var email = ((string)arguments["email"])?.Trim() ?? "";
            var account = Account(history, email);
            object result;
            switch (operation)
            {
                case "VerificationEmail":
                    var valid = Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
                    if (valid) Console.WriteLine($"Registration: code {entry["Code"] = _random.Next(100000, 1000000).ToString()} for {email}");
                    result = (short)(valid ? 1 : 0);
                    break;
                case "ConfirmationEmail":
                    result = account.Code != null && account.Code == ((string)arguments["code"])?.Trim();
                    break;
                case "UserRegistration":
                    result = account.Confirmed ? (history.Count(e => Registered(e) && (string)e["Operation"] == operation) + 1).ToString() : "";
                    break;
                case "NewsList":
                    result = new JArray(LoadNews(_state).Skip((int)arguments["start"]).Take((int)arguments["count"])).ToString(Formatting.None);
                    break;
                case "DeleteEmail":
                    result = (short)(account.Known || account.Code != null ? 1 : 0);
                    break;
                case "KeyRegistration":
                    result = null;
                    break;
                case "HelpRequest":
                case "SupportSubscribe":
                    result = true;
                    break;
                case "UserRegistered":
                    var sent = new HashSet<string>(arguments.Descendants().OfType<JValue>().Select(v => v.ToString()).Where(v => v.Trim().Length > 0));
                    result = history.Where(Registered).Any(e => e.Properties().Any(p => p.Name != "Time" && p.Name != "Operation" && sent.Contains(p.Value.ToString())));
                    break;
                case "OfferAvailable":
                    result = false;
                    break;
                case "СashierAvailable":
                    result = new XElement(Ns + "IsAvailable", false);
                    break;
                default:
                    return null;
            }
            entry["Result"] = result is XElement x ? x.ToString() : result == null ? null : JToken.FromObject(result);
            File.AppendAllText(_log, entry.ToString(Formatting.None) + "\n", Program.Utf8);
            var response = new XElement(Ns + (operation + "Response"));
            if (result != null) response.Add(new XElement(Ns + (ServiceOperations.Contains(operation) ? operation + "Result" : "return"), result));
            return response;
        }

        private static bool Registered(JObject e) =>
            (string)e["Operation"] == "KeyRegistration" || (string)e["Operation"] == "UserRegistration" && ((string)e["Result"] ?? "") != "";

        /// <summary>The e-mail's standing after the calls so far: known, its last code, confirmed by that code.</summary>
        private static (bool Known, string Code, bool Confirmed) Account(IEnumerable<JObject> history, string email)
        {
            var account = (Known: false, Code: (string)null, Confirmed: false);
            foreach (var e in history.Where(e => email.Length > 0 && string.Equals(((string)e["email"])?.Trim(), email, StringComparison.OrdinalIgnoreCase)))
                switch ((string)e["Operation"])
                {
                    case "VerificationEmail" when e["Code"] != null: account = (account.Known, (string)e["Code"], false); break;
                    case "ConfirmationEmail" when (bool?)e["Result"] == true: account.Confirmed = true; break;
                    case "UserRegistration" when Registered(e): case "KeyRegistration": account.Known = true; break;
                    case "DeleteEmail": account = (false, null, false); break;
                }
            return account;
        }
    }
}
