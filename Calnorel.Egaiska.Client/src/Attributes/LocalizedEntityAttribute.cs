using System;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Attributes
{
    /// <summary>
    /// Grid column settings of a property: its header is the string resource named by the key, in
    /// the resources class given; a required column is marked in its header.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class LocalizedEntityAttribute : Attribute
    {
        public LocalizedEntityAttribute(string resourceKey, Type resourceType,
            DataGridViewAutoSizeColumnMode autoSizeMode = DataGridViewAutoSizeColumnMode.Fill, bool isRequare = false)
        {
            ResourceKey = resourceKey;
            ResourceType = resourceType;
            AutoSizeMode = autoSizeMode;
            IsRequare = isRequare;
        }

        public string ResourceKey { get; }

        public Type ResourceType { get; }

        public DataGridViewAutoSizeColumnMode AutoSizeMode { get; }

        public bool IsRequare { get; }

        /// <summary>
        /// The resource text, or the key itself when the resources hold no such string.
        /// </summary>
        public string HeaderText
        {
            get
            {
                var manager = ResourceType?.GetProperty("ResourceManager", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                    ?.GetValue(null) as ResourceManager;
                var text = manager?.GetString(ResourceKey, ResourceType.GetProperty("Culture", BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)?.GetValue(null) as System.Globalization.CultureInfo);
                return (text ?? ResourceKey) + (IsRequare ? " *" : "");
            }
        }
    }
}
