using System;

namespace Calnorel.UtmRouter.Core.Core.Exceptions
{
    /// <summary>
    /// No local UTM has the requested UniqueId.
    /// </summary>
    [Serializable]
    public class UtmNotFoundException : Exception
    {
    }
}
