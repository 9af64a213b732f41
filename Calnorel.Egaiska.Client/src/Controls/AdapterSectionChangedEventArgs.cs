using System;

namespace Calnorel.Egaiska.Client.Controls
{
    /// <summary>
    /// The section selected and the navigation element mapped to it.
    /// </summary>
    public class AdapterSectionChangedEventArgs<T> : EventArgs
    {
        public Section Section { get; set; }

        public T Element { get; set; }
    }
}
