/*
 * Names the two version values an update check compares: product and database.
 */
namespace Calnorel.Egaiska.Client.Update
{
    public enum PropertyName
    {
        ProductVersion,
        DataBaseVersion
    }
}
