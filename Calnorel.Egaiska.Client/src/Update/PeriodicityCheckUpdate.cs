/*
 * Choices for how often the client checks for updates, including on entry.
 */
namespace Calnorel.Egaiska.Client.Update
{
    public enum PeriodicityCheckUpdate
    {
        EachDay,
        EachWeek,
        EachMonth,
        Entrance
    }
}
