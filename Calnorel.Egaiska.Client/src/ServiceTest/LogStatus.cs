namespace Calnorel.Egaiska.Client.ServiceTest
{
    /// <summary>Outcome of a diagnostic step, stored as int beside its message.</summary>
    public enum LogStatus
    {
        Ok,
        Info,
        Warning,
        Fatal
    }
}
