/*
 * Logging severities, Debug = 0 up to Fatal = 4, then All = 5.
 */
namespace Calnorel.Egaiska.Client.Logger
{
    public enum LevelOfLogging
    {
        Debug,
        Info,
        Warn,
        Error,
        Fatal,
        All
    }
}
