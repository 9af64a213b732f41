using System;

namespace Calnorel.Egaiska.Client.Controls
{
    /// <summary>
    /// Raised before the switch, so Previous is still the current section.
    /// </summary>
    public class SectionChangedEventArgs : EventArgs
    {
        public Section Previous { get; set; }

        public Section Current { get; set; }
    }
}
