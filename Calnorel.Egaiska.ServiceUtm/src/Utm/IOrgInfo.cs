/*
 * Exposes an organization's names, registration id, INN, KPP and address, plus a Type and an
 * untyped Item object.
 */
using System;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    public interface IOrgInfo
    {
        string ShortName { get; }
        string FullName { get; }

        string ClientRegId { get; }

        string INN { get; }

        string KPP { get; }

        OrgAddressTypeULFL Address { get; }

        Type Type { get; }

        object Item { get; }
    }
}
