// The UTM stand-in's registration pages: "/" (FSRAR id, version block, certificate links) and the
// certificate pages info/certificate/RSA and info/certificate/GOST, laid out as the UTM 3 pages the
// service reads. Every value comes from <state>/utm.ini, read again on each request.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;

namespace Calnorel.Stubs.Utm
{
    internal static class Pages
    {
        public static Dictionary<string, string> LoadSettings(string state)
        {
            var file = Path.Combine(state, "utm.ini");
            if (!File.Exists(file)) File.WriteAllText(file, DefaultSettings(), new UTF8Encoding(false));
            var settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var line in File.ReadAllLines(file, Encoding.UTF8).Select(l => l.Trim()))
            {
                var eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq <= 0) continue;
                settings[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
            }
            return settings;
        }

        private static string DefaultSettings()
        {
            string Date(DateTime d) => d.ToString("ddd MMM dd HH:mm:ss 'MSK' yyyy", CultureInfo.InvariantCulture);
            var today = DateTime.Today;
            return string.Join("\r\n",
                "# Registration values the UTM stand-in shows on its \"/\" page and certificate pages.",
                "# Edited values apply on the next request. Contour: production or test.",
                "FsrarId=030000000001",
                "CompanyName=ООО \"Ромашка\"",
                "Inn=7700000000",
                "Kpp=770001001",
                "Address=г. Москва, ул. Примерная, д. 1",
                "Email=shop@example.com",
                "Surname=Иванов",
                "GivenName=Иван Иванович",
                "Position=Директор",
                "Contour=production",
                "GostFrom=" + Date(today),
                "GostTo=" + Date(today.AddYears(1)),
                "RsaFrom=" + Date(today),
                "RsaTo=" + Date(today.AddYears(1)),
                "Version=3.0.8",
                "ChangeSet=local",
                "BuildNumber=1",
                "");
        }

        private static string Get(this Dictionary<string, string> s, string key) =>
            s.TryGetValue(key, out var v) ? v : "";

        private static string Html(string title, string body) =>
            "<!DOCTYPE html>\r\n<html><head><meta charset=\"utf-8\"><title>" + title + "</title></head><body>\r\n" +
            body + "\r\n</body></html>\r\n";

        public static string Root(Dictionary<string, string> s) => Html("УТМ",
            "<h1>Универсальный транспортный модуль</h1>\r\n" +
            "<p>Stand-in for the EGAIS transport module (UTM); it is not the EGAIS server.</p>\r\n" +
            "<div>RSA: FSRAR-RSA-" + E(s.Get("FsrarId")) + "</div>\r\n" +
            "<div><a href=\"info/certificate/RSA\">Сертификат RSA</a></div>\r\n" +
            "<div><a href=\"info/certificate/GOST\">Сертификат ГОСТ</a></div>\r\n" +
            "<pre>version:" + E(s.Get("Version")) + "</pre>\r\n" +
            "<pre>changeSet:" + E(s.Get("ChangeSet")) + "</pre>\r\n" +
            "<pre>buildNumber:" + E(s.Get("BuildNumber")) + "</pre>");

        /// <summary>A certificate page, or null for an unknown one.</summary>
        public static string Certificate(string page, Dictionary<string, string> s)
        {
            if (page.Equals("RSA", StringComparison.OrdinalIgnoreCase))
            {
                // The service takes the module for a test one when this page contains "test".
                var contour = s.Get("Contour").Equals("test", StringComparison.OrdinalIgnoreCase) ? "test" : "production";
                return Html("Сертификат RSA", "<pre>" + E(
                    "Subject: CN=" + s.Get("FsrarId") + "\r\n" +
                    "Issuer: CN=EGAIS RSA CA, OU=" + contour + "\r\n" +
                    Validity(s.Get("RsaFrom"), s.Get("RsaTo"))) + "</pre>");
            }
            if (!page.Equals("GOST", StringComparison.OrdinalIgnoreCase)) return null;

            var pairs = new[]
            {
                Pair("CN", s.Get("CompanyName")),
                Pair("SURNAME", s.Get("Surname")),
                Pair("GIVENNAME", s.Get("GivenName")),
                Pair("T", s.Get("Position")),
                Pair("STREET", s.Get("Address")),
                Pair("C", "RU"),
                Pair("EMAILADDRESS", s.Get("Email")),
                // The INN as the DER hex the certificate carries: NumericString tag 12, length, ASCII digits.
                s.Get("Inn").Length == 0 ? null : "OID.1.2.643.3.131.1.1=#12" + s.Get("Inn").Length.ToString("X2") +
                    string.Concat(s.Get("Inn").Select(c => ((int)c).ToString("X2"))),
                Pair("OID.1.2.840.113549.1.9.2", $"ИНН={s.Get("Inn")}/КПП={s.Get("Kpp")}"),
            };
            return Html("Сертификат ГОСТ", "<pre>" + E(
                "Subject: " + string.Join(", ", pairs.Where(p => p != null)) + "\r\n" +
                Validity(s.Get("GostFrom"), s.Get("GostTo"))) + "</pre>");
        }

        /// <summary>KEY=VAL for the Subject line; a value holding a comma is quoted; empty values are left out.</summary>
        private static string Pair(string key, string value)
        {
            value = value.Replace("\r", " ").Replace("\n", " ").Trim();
            if (value.Length == 0) return null;
            if (value.Contains(",") || value.StartsWith("\"")) value = "\"" + value.Replace("\"", "'") + "\"";
            return key + "=" + value;
        }

        private static string Validity(string from, string to) =>
            "Validity: [From: " + from + ",\r\n               To: " + to + "]\r\n";

        /// <summary>HTML-escapes the markup characters only, so Cyrillic stays readable.</summary>
        private static string E(string text) =>
            text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
    }
}
