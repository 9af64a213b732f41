/*
 * Converts the several waybill type enums and the unit type enum to their UTM counterparts by
 * matching each member name to the member of the same name. Each switch lists its mapped members
 * explicitly, and any other value throws ArgumentOutOfRangeException instead of falling back to a
 * default.
 */
using System;
using Calnorel.Egaiska.ServiceUtm.Utm;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    internal static class Extensions
    {
        /// <summary>
        /// The four invoice and return kinds map one to one; for example WbType.WBReturnToMe gives
        /// UtmWbType.WBReturnToMe.
        /// </summary>
        internal static UtmWbType ToUtmInvoiceType(this WbType type)
        {
            switch (type)
            {
                case WbType.WBInvoiceFromMe:
                    return UtmWbType.WBInvoiceFromMe;

                case WbType.WBInvoiceToMe:
                    return UtmWbType.WBInvoiceToMe;

                case WbType.WBReturnFromMe:
                    return UtmWbType.WBReturnFromMe;

                case WbType.WBReturnToMe:
                    return UtmWbType.WBReturnToMe;

                // Any value without a case, including an undefined numeric cast, throws instead of
                // being mapped silently.
                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>
        /// Same mapping as for WbType, for the WbType1 source enum.
        /// </summary>
        internal static UtmWbType ToUtmInvoiceType(this WbType1 type)
        {
            switch (type)
            {
                case WbType1.WBInvoiceFromMe:
                    return UtmWbType.WBInvoiceFromMe;

                case WbType1.WBInvoiceToMe:
                    return UtmWbType.WBInvoiceToMe;

                case WbType1.WBReturnFromMe:
                    return UtmWbType.WBReturnFromMe;

                case WbType1.WBReturnToMe:
                    return UtmWbType.WBReturnToMe;

                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>
        /// Same mapping again, for the WbType2 source enum.
        /// </summary>
        internal static UtmWbType ToUtmInvoiceType(this WbType2 type)
        {
            switch (type)
            {
                case WbType2.WBInvoiceFromMe:
                    return UtmWbType.WBInvoiceFromMe;

                case WbType2.WBInvoiceToMe:
                    return UtmWbType.WBInvoiceToMe;

                case WbType2.WBReturnFromMe:
                    return UtmWbType.WBReturnFromMe;

                case WbType2.WBReturnToMe:
                    return UtmWbType.WBReturnToMe;

                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }

        /// <summary>
        /// WbType3 is the only source enum here that also has a WBInternal case.
        /// </summary>
        internal static UtmWbType ToUtmInvoiceType(this WbType3 type)
        {
            switch (type)
            {
                case WbType3.WBInvoiceFromMe:
                    return UtmWbType.WBInvoiceFromMe;

                case WbType3.WBInvoiceToMe:
                    return UtmWbType.WBInvoiceToMe;

                case WbType3.WBReturnFromMe:
                    return UtmWbType.WBReturnFromMe;

                case WbType3.WBReturnToMe:
                    return UtmWbType.WBReturnToMe;

                case WbType3.WBInternal:
                    return UtmWbType.WBInternal;

                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }
        
        /// <summary>
        /// Maps Packed and Unpacked only; any other unit value throws.
        /// </summary>
        internal static UtmWbUnitType ToUtmInvoiceUnitType(this WbUnitType type)
        {
            switch (type)
            {
                case WbUnitType.Packed:
                    return UtmWbUnitType.Packed;

                case WbUnitType.Unpacked:
                    return UtmWbUnitType.Unpacked;

                default:
                    throw new ArgumentOutOfRangeException(nameof(type), type, null);
            }
        }
    }
}
