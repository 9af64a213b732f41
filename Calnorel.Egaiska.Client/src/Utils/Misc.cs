/*
 * Small helpers: shortening a file name, converting millimetres to hundredths of an inch, and
 * testing a product code against an excluded list.
 */
using System.Linq;

namespace Calnorel.Egaiska.Client.Utils
{
    public static class Misc
    {
        public static string ValidateFileName(string name)
        {
            var seps = new[] { '\\', '/', ':', '*', '?', '"', '<', '>', '|' };
            // The name is cut to 15 characters before separators are removed, so the result may be
            // shorter; for example "a/b" becomes "ab".
            return seps.Aggregate(name.Substring(0, name.Length < 15 ? name.Length : 15),
                (current, c) => current.Replace(c.ToString(), ""));
        }

        public static double MillimetersToHundredsOfInch(double mm)
        {
            // 25.4 mm is one inch, so 25.4 returns 100.
            return mm / 25.4 * 100;
        }

        public static bool IsStrongAlcohol(this string productVCode)
        {
            // Returns true for every code outside these six, including null or empty ones.
            return !new[] { "261", "262", "263", "500", "510", "520" }.Contains(productVCode);
        }
    }
}
