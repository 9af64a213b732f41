/*
 * Turns UTM document wrappers into a `Documents` envelope. Each `GetBodyDoc` overload does this
 * for one kind of wrapper (transfers to or from a shop, and the shop, v2 and v3 write-off acts).
 * It parses the wrapper's `Body` into the matching typed object with `DocumentService.FromBody`,
 * then wraps it with the `ItemChoiceType` tag for that kind. `FixUnusedTags` and
 * `FixUnusedTags_v3` work on an envelope already built this way. They check the runtime type of
 * `Document.Item` and, for the matching write-off version, clear `MarkInfo` on positions that
 * carry an F2 item. Any other item type passes through unchanged.
 */
using Calnorel.Egaiska.ServiceUtm.Utm;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services.DocSerialization
{
    public class UtmDocSerializer : IUtmDocSerializer
    {
        /// <summary>
        /// Трансфер на ритейл
        /// </summary>
        /// <param name="transferDoc"></param>
        /// <returns></returns>
        public Documents GetBodyDoc(TransferToShop transferDoc)
        {
            var docBody = DocumentService.FromBody<TransferToShopType>(transferDoc.Body);
            // The tag passed here is chosen per overload to match the body type parsed on the
            // previous line, so each overload keeps the parsed type and its tag paired.
            return DocumentService.WrapDocument(docBody, ItemChoiceType.TransferToShop);
        }

        /// <summary>
        /// Трансфер с ритейл
        /// </summary>
        /// <param name="transferDoc"></param>
        /// <returns></returns>
        public Documents GetBodyDoc(TransferFromShop transferDoc)
        {
            var docBody = DocumentService.FromBody<TransferFromShopType>(transferDoc.Body);
            return DocumentService.WrapDocument(docBody, ItemChoiceType.TransferFromShop);
        }

        /// <summary>
        /// Списание на ритейле
        /// </summary>
        /// <param name="writeOffDoc"></param>
        /// <returns></returns>
        public Documents GetBodyDoc(ActWriteOffShopV2 writeOffDoc)
        {
            var docBody = DocumentService.FromBody<ActWriteOffShopType_v2>(writeOffDoc.Body);
            return DocumentService.WrapDocument(docBody, ItemChoiceType.ActWriteOffShop_v2);
        }

        /// <summary>
        /// Списание версии 2.0 
        /// </summary>
        /// <param name="writeOffDoc"></param>
        /// <returns></returns>
        public Documents GetBodyDoc(ActWriteOffV2 writeOffDoc)
        {
            var docBody = DocumentService.FromBody<ActWriteOffType_v2>(writeOffDoc.Body);
            return DocumentService.WrapDocument(docBody, ItemChoiceType.ActWriteOff_v2);
        }

        /// <summary>
        /// Списание версии 3.0 
        /// </summary>
        /// <param name="writeOffDoc"></param>
        /// <returns></returns>
        public Documents GetBodyDoc(ActWriteOffV3 writeOffDoc)
        {
            var docBody = DocumentService.FromBody<ActWriteOffType_v3>(writeOffDoc.Body);
            return DocumentService.WrapDocument(docBody, ItemChoiceType.ActWriteOff_v3);
        }

        /// <summary>
        /// Dispatches on the runtime type of the wrapped item; only `ActWriteOffType_v2` is
        /// changed, so a v3 act or a transfer sent here is left as it was.
        /// </summary>
        public void FixUnusedTags(Documents utmDoc)
        {
            var doc = utmDoc.Document.Item;
            switch (doc)
            {
                case ActWriteOffType_v2 typeV2:
                    FixUnusedTags(typeV2);
                    break;
            }
        }
        /// <summary>
        /// Same dispatch for v3 acts only; callers must pick the method that matches the act
        /// version, because each ignores the other's type.
        /// </summary>
        public void FixUnusedTags_v3(Documents utmDoc)
        {
            var doc = utmDoc.Document.Item;
            switch (doc)
            {
                case ActWriteOffType_v3 typeV3:
                    FixUnusedTags_v3(typeV3);
                    break;
            }
        }

        private void FixUnusedTags(ActWriteOffType_v2 doc)
        {
            var positions = doc.Content;
            // Walks every position of the act; an empty `Content` leaves the document unchanged.
            foreach (var position in positions)
            {
                // Only positions whose `InformF1F2.Item` is an `InformF2TypeItem` have `MarkInfo`
                // cleared; positions holding any other item are skipped.
                if (position.InformF1F2.Item is InformF2TypeItem item)
                {
                    item.MarkInfo = null;
                }
            }
        }

        private void FixUnusedTags_v3(ActWriteOffType_v3 doc)
        {
            var positions = doc.Content;
            foreach (var position in positions)
            {
                // Same rule as the v2 pass: only F2 items lose their `MarkInfo`, others stay
                // untouched.
                if (position.InformF1F2.Item is InformF2TypeItem item)
                {
                    item.MarkInfo = null;
                }
            }
        }
    }
}
