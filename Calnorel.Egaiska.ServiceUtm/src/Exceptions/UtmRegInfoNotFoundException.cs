using System;

namespace Calnorel.Egaiska.ServiceUtm.Exceptions
{
    /// <summary>
    /// The UTM's pages carry no FSRAR id in the layout being read.
    /// </summary>
    public class UtmRegInfoNotFoundException : Exception
    {
    }
}
