/*
 * Lets a type say whether it matches a given DocumentsDocumentBase instance.
 */
namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    public interface IUtmComparable
    {
        bool SameAs(DocumentsDocumentBase doc);
    }
}
