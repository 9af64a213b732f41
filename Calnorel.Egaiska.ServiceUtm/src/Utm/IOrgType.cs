/*
 * Declares getter methods for an organization's names, registration id, INN, KPP and address.
 */
namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    public interface IOrgType
    {
        string GetShortName();

        string GetFullName();

        string GetClientRegId();

        string GetINN();

        string GetKPP();

        OrgAddressTypeULFL GetAddress();
    }
}
