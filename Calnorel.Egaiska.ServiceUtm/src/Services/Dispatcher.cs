/*
 * Routes each parsed UTM document to the service that stores it, choosing by the document's
 * compile-time type through overloads of Dispatch, each of which returns the service's bool result
 * unchanged. Every type that has a Dispatch overload also has an IsAlreadyLoaded overload that
 * asks the same service whether the document was stored before. The class holds no state of its
 * own. Only the waybill v2, v3 and v4 paths read App.UtmRegInfo, and for v2 and v3 a non-test UTM
 * also gets an extra send to monitoring before the import.
 */
using Calnorel.Egaiska.ServiceUtm.Services.Monitoring;
using Calnorel.Egaiska.ServiceUtm.Services.Products;
using Calnorel.Egaiska.ServiceUtm.Services.Rests;
using Calnorel.Egaiska.ServiceUtm.Utm;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    /// <summary>
    /// Overload choice happens at compile time, so a caller holding a document typed only as object
    /// cannot reach these methods without first casting it to the exact type.
    /// </summary>
    internal class Dispatcher
    {
        internal static bool Dispatch(WayBillActType wba)
        {
            return WayBillActService.Import(wba);
        }

        /// <summary>
        /// Each schema version is its own type, so adding a version means adding both a Dispatch
        /// and an IsAlreadyLoaded overload here, plus a service overload that accepts the new type.
        /// </summary>
        internal static bool Dispatch(WayBillActType_v2 wba)
        {
            return WayBillActService.Import(wba);
        }

        internal static bool Dispatch(WayBillActType_v3 wba)
        {
            return WayBillActService.Import(wba);
        }

        internal static bool Dispatch(WayBillActType_v4 wba)
        {
            return WayBillActService.Import(wba);
        }

        internal static bool Dispatch(TicketType tt)
        {
            return TicketService.Import(tt);
        }

        internal static bool Dispatch(ConfirmTicketType ctt)
        {
            return ConfirmTicketService.Import(ctt);
        }

        internal static bool Dispatch(WayBillType wb)
        {
            return WayBillService.Import(wb);
        }

        internal static bool Dispatch(WayBillType_v2 wb2)
        {
            // The copy to monitoring is skipped when the registered UTM is a test one. The send
            // runs before the import and its return value is discarded, so the bool returned
            // reflects only WayBillService.Import.
            if (App.UtmRegInfo.UtmType != UtmType.Test)
            {
                var monitoringService = new MonitoringService();
                monitoringService.SendWayBillAsync_v2_to1C(wb2);
            }

            return WayBillService.Import(wb2);
        }

        internal static bool Dispatch(WayBillType_v3 wb3)
        {
            if (App.UtmRegInfo.UtmType != UtmType.Test)
            {
                var monitoringService = new MonitoringService();
                monitoringService.SendWayBillAsync_v3_to1C(wb3);
            }

            return WayBillService.Import(wb3);
        }

        internal static bool Dispatch(WayBillType_v4 wb4)
        {
            if (App.UtmRegInfo.UtmType != UtmType.Test)
            {
                new MonitoringService();
            }

            return WayBillService.Import(wb4);
        }

        /// <summary>
        /// Unlike the other waybill inputs, this one goes to a separately named import method on
        /// WayBillService rather than to an Import overload.
        /// </summary>
        internal static bool Dispatch(NoAnswerTTN nat)
        {
            return WayBillService.ImportNoAnswerTTN(nat);
        }

        internal static bool Dispatch(WayBillInformBRegType wbi)
        {
            return WayBillInformBRegService.Import(wbi);
        }

        /// <summary>
        /// Both the B-register and the F2-register inform documents are stored by
        /// WayBillInformBRegService, through its overloads for each type.
        /// </summary>
        internal static bool Dispatch(WayBillInformF2RegType wbi)
        {
            return WayBillInformBRegService.Import(wbi);
        }

        internal static bool Dispatch(ReplyAP rap)
        {
            return ProductService.Import(rap);
        }

        internal static bool Dispatch(ReplyAP_v2 rap2)
        {
            return ProductService.Import(rap2);
        }

        internal static bool Dispatch(ReplyClient_v2 rc2)
        {
            return ContractorService.Import(rc2);
        }

        internal static bool Dispatch(ReplyRests_v2 rr2)
        {
            return RestsService.Import(rr2);
        }

        internal static bool Dispatch(ReplyRestsShop_v2 rrs2)
        {
            return RestsService.Import(rrs2);
        }

        /// <summary>
        /// Stock replies, shop stock replies and barcode stock replies all end in RestsService.
        /// </summary>
        internal static bool Dispatch(ReplyRestBCode rc2)
        {
            return RestsService.Import(rc2);
        }

        /// <summary>
        /// A confirmed waybill repeal is handled by WayBillService, alongside the waybill imports.
        /// </summary>
        internal static bool Dispatch(ConfirmRepealWB crwb)
        {
            return WayBillService.Import(crwb);
        }
        /// <summary>
        /// Duplicate checks mirror the Dispatch overloads one for one, each delegating to the same
        /// service that imports that type, so both must be kept in step when a type is added.
        /// </summary>
        internal static bool IsAlreadyLoaded(WayBillType wb)
        {
            return WayBillService.IsAlreadyLoaded(wb);
        }

        internal static bool IsAlreadyLoaded(WayBillType_v2 wb)
        {
            return WayBillService.IsAlreadyLoaded(wb);
        }

        internal static bool IsAlreadyLoaded(WayBillType_v3 wb)
        {
            return WayBillService.IsAlreadyLoaded(wb);
        }

        internal static bool IsAlreadyLoaded(WayBillType_v4 wb)
        {
            return WayBillService.IsAlreadyLoaded(wb);
        }

        internal static bool IsAlreadyLoaded(ConfirmTicketType ctt)
        {
            return ConfirmTicketService.IsAlreadyLoaded(ctt);
        }

        internal static bool IsAlreadyLoaded(TicketType tt)
        {
            return TicketService.IsAlreadyLoaded(tt);
        }

        internal static bool IsAlreadyLoaded(WayBillInformBRegType wbrt)
        {
            return WayBillInformBRegService.IsAlreadyLoaded(wbrt);
        }

        internal static bool IsAlreadyLoaded(WayBillInformF2RegType wbit)
        {
            return WayBillInformBRegService.IsAlreadyLoaded(wbit);
        }

        internal static bool IsAlreadyLoaded(WayBillActType wbat)
        {
            return WayBillActService.IsAlreadyLoaded(wbat);
        }

        internal static bool IsAlreadyLoaded(WayBillActType_v2 wbat)
        {
            return WayBillActService.IsAlreadyLoaded(wbat);
        }

        internal static bool IsAlreadyLoaded(WayBillActType_v3 wbat)
        {
            return WayBillActService.IsAlreadyLoaded(wbat);
        }

        internal static bool IsAlreadyLoaded(WayBillActType_v4 wbat)
        {
            return WayBillActService.IsAlreadyLoaded(wbat);
        }

        internal static bool IsAlreadyLoaded(ReplyAP rap)
        {
            return ProductService.IsAlreadyLoaded(rap);
        }

        internal static bool IsAlreadyLoaded(ReplyAP_v2 rap2)
        {
            return ProductService.IsAlreadyLoaded(rap2);
        }

        internal static bool IsAlreadyLoaded(NoAnswerTTN nat)
        {
            return WayBillService.IsAlreadyLoaded(nat);
        }

        internal static bool IsAlreadyLoaded(ReplyRests_v2 rr2)
        {
            return RestsService.IsAlreadyLoaded(rr2);
        }

        internal static bool IsAlreadyLoaded(ReplyRestsShop_v2 rrs2)
        {
            return RestsService.IsAlreadyLoaded(rrs2);
        }

        internal static bool IsAlreadyLoaded(ReplyRestBCode rr2)
        {
            return RestsService.IsAlreadyLoaded(rr2);
        }

        internal static bool IsAlreadyLoaded(ReplyClient_v2 rc2)
        {
            return ContractorService.IsAlreadyLoaded(rc2);
        }

        internal static bool IsAlreadyLoaded(ConfirmRepealWB crwb)
        {
            return WayBillService.IsAlreadyLoaded(crwb);
        }
    }
}
