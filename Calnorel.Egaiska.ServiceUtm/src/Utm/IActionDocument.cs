/*
 * Declares an internal contract for documents that accept an identity string and report their
 * number.
 */
namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    internal interface IActionDocument
    {
        void SetIdentity(string identity);

        string GetNumber();
    }
}
