using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Utils
{
    public static class Extensions
    {
        public static void DoubleBuffered(this Control control, bool enable)
        {
            // DoubleBuffered is a protected property on Control, so reflection is needed to set it
            // from outside the control.
            control.GetType().GetProperty("DoubleBuffered", BindingFlags.NonPublic | BindingFlags.Instance)
                .SetValue(control, enable, null);
        }

        public static Form GetTopMostForm()
        {
            // Returns the open form that contains the input focus, or null when the application
            // has no focused form.
            return Application.OpenForms.Cast<Form>().FirstOrDefault(ff => ff.ContainsFocus);
        }

        /// <summary>
        /// Follows a dotted path such as "A.B.C" one segment at a time and returns the final value
        /// as a string. It returns an empty string when the first segment is not found, and null
        /// when a leaf is missing or null.
        /// </summary>
        public static string DataGridViewComlexBindProperty(object property, string propertyName)
        {
            var propertyValue = "";
            if (propertyName.Contains("."))
            {
                var subpropertyName = propertyName.Substring(0, propertyName.IndexOf("."));

                foreach (var subproperty in property.GetType().GetProperties())
                {
                    if (subproperty.Name == subpropertyName)
                    {
                        propertyValue = DataGridViewComlexBindProperty(subproperty.GetValue(property, null),
                            propertyName.Substring(propertyName.IndexOf(".") + 1));
                        break;
                    }
                }
            }
            else
            {
                propertyValue = property?.GetType().GetProperty(propertyName)?.GetValue(property, null)?.ToString();
            }

            return propertyValue;
        }

        /// <summary>
        /// Takes the typed text as the Value and returns it. Mono's NumericUpDown does so only when it
        /// has seen the edit, and it misses the first keystroke after it set its own text, so a
        /// one-digit entry kept the old Value (and the text stayed when the old Value was set again).
        /// </summary>
        public static decimal TypedValue(this NumericUpDown numeric)
        {
            if (decimal.TryParse(numeric.Text, out var value))
                numeric.Value = Math.Min(numeric.Maximum, Math.Max(numeric.Minimum, value));
            return numeric.Value;
        }

        public static bool IsNumeric(this string number)
        {
            // The pattern is anchored, so the whole string must be digits. An empty string fails.
            return Regex.IsMatch(number, @"^\d+$");
        }

        public static bool HasDuplicates<TItem, TKey>(this System.Collections.Generic.IEnumerable<TItem> items, Func<TItem, TKey> getKey)
        {
            // Keys are compared with the default equality for TKey. An empty sequence has no
            // duplicates.
            return items.GroupBy(x => getKey.Invoke(x)).Any(x => x.Count() > 1);
        }
    }
}
