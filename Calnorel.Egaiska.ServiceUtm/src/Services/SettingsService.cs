/*
 * Stores named settings as rows of the Settings table, each row having a bool, a string and a
 * byte-array column. The getters read one column by name, and the setters write one column through
 * a shared private Set that inserts or updates the row.
 */
using System.Linq;
using DataService.Data;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    internal class SettingsService
    {
        /// <summary>
        /// A missing setting reads as false.
        /// </summary>
        internal static bool GetBool(string paramName)
        {
            using (var rep = new Repository())
            {
                return rep.Settings.Where(x => x.Name == paramName).Select(x => x.BoolValue).FirstOrDefault();
            }
        }
        internal static void Set(string paramName, bool val)
        {
            if (string.IsNullOrWhiteSpace(paramName)) return;
            Set(paramName, x => x.BoolValue = val);
        }
        internal static string GetString(string paramName)
        {
            using (var rep = new Repository())
            {
                return rep.Settings.Where(x => x.Name == paramName).Select(x => x.StrValue).FirstOrDefault();
            }
        }
        internal static void Set(string paramName, string val)
        {
            if (string.IsNullOrWhiteSpace(paramName)) return;
            Set(paramName, x => x.StrValue = val);
        }
        /// <summary>
        /// Returns null when the setting is missing, which HashHasChanged treats as a change.
        /// </summary>
        internal static byte[] GetBytes(string paramName)
        {
            using (var rep = new Repository())
            {
                return rep.Settings.Where(x => x.Name == paramName).Select(x => x.BytesValue).FirstOrDefault();
            }
        }
        internal static void Set(string paramName, byte[] val)
        {
            // A null array is ignored, so a stored value can't be cleared through this overload.
            if (val == null) return;
            Set(paramName, x => x.BytesValue = val);
        }
        /// <summary>
        /// The caller's action writes the one value column; the byte overload is the only one that
        /// passes a blank name through to here.
        /// </summary>
        private static void Set(string paramName, System.Action<Setting> setVal)
        {
            using (var rep = new Repository())
            {
                // An id of 0 from FirstOrDefault means no row has this name, so a new one is
                // inserted.
                var id = rep.Settings.Where(x => x.Name == paramName).Select(x => x.Id).FirstOrDefault();
                if (id == 0)
                {
                    var rec = new Setting {Name = paramName};
                    setVal(rec);
                    rep.Settings.Add(rec);
                }
                else
                {
                    // Only the Id and Name are set on a stub entity that is then marked modified.
                    // Every column is written, so the other value fields of the row are
                    // overwritten with their defaults.
                    var rec = new Setting {Id = id, Name = paramName};
                    rep.Settings.Attach(rec);
                    rep.Entry(rec).State = System.Data.Entity.EntityState.Modified;
                    setVal(rec);
                }
                // Each call opens its own repository and saves at once.
                rep.SaveChanges();
            }
        }
    }
}
