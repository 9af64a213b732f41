/*
 * Runs a write-off of alcohol products through the UTM as a resumable state machine. Status, the
 * requested and received flags, reason, note and items all live in the repository rather than in
 * instance fields, so a later call or a new instance continues where the last one stopped. Start
 * stores the input and requests fresh rests when the cached ones are over an hour old. The rests
 * callbacks then run BeginOperations, which computes diffs and sends the write-off documents.
 * OnWriteOffTicketReceived returns the status to Ready once every requested document has its
 * ticket.
 */
using DataService.Model;
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using Calnorel.Egaiska.ServiceUtm.Services.DocSerialization;
using Calnorel.Egaiska.ServiceUtm.Services.Products;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests {
    public class WriteOffService {
        private IRests _rests;
        private IUtmClient _utm;
        private IRestsRepository _repo;
        private IUtmDocSerializer _serializer;
        private readonly IDiffCalculator _calc;
        private readonly IProductValidator _validator;
        private readonly ICompanyInfoService _companyService;
        /// <summary>
        /// Per-instance cache behind Items; null until first read or write.
        /// </summary>
        private IEnumerable<AlcCodeItem> _items;
        public int _companyId;

        public WriteOffService(IRests rests, IUtmClient utm, IRestsRepository repo, IUtmDocSerializer serializer,
            IDiffCalculator calc, IProductValidator validator, ICompanyInfoService companyService) {
            _rests = rests;
            _utm = utm;
            _repo = repo;
            _serializer = serializer;
            _calc = calc;
            _validator = validator;
            _companyService = companyService;
        }

        /// <summary>
        /// Keeps only diffs with a positive Transfer and uses that amount as the quantity. The
        /// query is lazy, so it is evaluated when _rests consumes it.
        /// </summary>
        private TransferToShop PrepareTransferDocument(IEnumerable<WriteOffDiff> diffs) {
            var distribution = diffs
                .Where(x => x.Transfer > 0)
                .Select(x => new AlcCodeItem {
                    AlcCode = x.AlcCode,
                    Quantity = x.Transfer
                });
            return _rests.CreateTransferDocument(distribution);
        }

        private ActWriteOffShopV2 PrepareWriteOffShopDocument(IEnumerable<WriteOffDistributionItem> dist) {
            // Skips items with no shop marks; the quantity is the mark count, so an item with 3
            // marks yields quantity 3. Each item's WriteOffShopMarks must be non-null, because
            // Count() throws on null.
            var items = dist.Where(x => x.WriteOffShopMarks.Count() > 0).Select(x => new AlcCodeItem {
                AlcCode = x.AlcCode,
                Marks = x.WriteOffShopMarks,
                Quantity = x.WriteOffShopMarks.Count(),
                Price = x.Price,
                F2RegId = x.F2RegId
            });
            // WriteOffType and WriteOffNote are read back from the repository, where Start stored
            // them.
            return _rests.CreateWriteOffShopDocument(items, WriteOffType, WriteOffNote);
        }

        /// <summary>
        /// Same selection as the shop variant, using WriteOffMarks, but without F2RegId.
        /// </summary>
        private ActWriteOffV2 PrepareWriteOffDocument(IEnumerable<WriteOffDistributionItem> dist) {
            var items = dist.Where(x => x.WriteOffMarks.Count() > 0).Select(x => new AlcCodeItem {
                AlcCode = x.AlcCode,
                Marks = x.WriteOffMarks,
                Quantity = x.WriteOffMarks.Count(),
                Price = x.Price
            });
            return _rests.CreateWriteOffDocument(items, WriteOffType, WriteOffNote);
        }
        /// <summary>
        /// Like PrepareWriteOffDocument but copies F2RegId and builds the v3 act.
        /// </summary>
        private ActWriteOffV3 PrepareWriteOffDocument_v3(IEnumerable<WriteOffDistributionItem> dist) {
            var items = dist.Where(x => x.WriteOffMarks.Count() > 0).Select(x => new AlcCodeItem {
                AlcCode = x.AlcCode,
                Marks = x.WriteOffMarks,
                Quantity = x.WriteOffMarks.Count(),
                Price = x.Price,
                F2RegId = x.F2RegId
            });
            return _rests.CreateWriteOffDocument_v3(items, WriteOffType, WriteOffNote);
        }
        /// <summary>
        /// Unlike the other builders, it applies no mark filter, takes Quantity from the item
        /// rather than from a mark count, and uses the reason and note passed in instead of the
        /// stored ones.
        /// </summary>
        private ActWriteOffV3 PrepareWriteOffDocumentFromRests(IEnumerable<WriteOffDistributionItem> dist, WriteOffReason reason, string note) {
            var items = dist.Select(x => new AlcCodeItem {
                AlcCode = x.AlcCode,
                Marks = x.WriteOffMarks,
                Quantity = x.Quantity,
                Price = x.Price,
                F2RegId = x.F2RegId
            });
            return _rests.CreateWriteOffDocFromRests(items, reason, note);
        }

        /// <summary>
        /// Saves first to obtain the database id, and sets it as the UTM identity before
        /// serializing, so the stored body and the sent document carry the same id. Body and number
        /// are stored before sending. After waiting on the UTM call, the reply Url is stored as the
        /// reply id. If the call faulted, Result throws and the saved document has no reply id.
        /// </summary>
        private void SendTransferDocument(TransferToShop transferDoc) {
            var docId = _repo.SaveTransferToShop(transferDoc);
            Documents utmDoc;
            utmDoc = _serializer.GetBodyDoc(transferDoc);

            // By this point the document is already saved, so this exception leaves a record
            // without body or number.
            if (utmDoc == null) {
                throw new ArgumentNullException("utmDoc");
            }
            utmDoc.SetIdentity(docId.ToString());
            _repo.UpdateDocBody(transferDoc, utmDoc.Serialize());
            _repo.UpdateDocNumber(transferDoc, utmDoc.GetNumber());
            var task = _utm.TransferToShopAsync(utmDoc);
            task.Wait(60 * 1000);
            _repo.UpdateDocReplyId(transferDoc, task.Result.Url);
        }

        private void SendWriteOffShopDocument(ActWriteOffShopV2 writeOffDoc) {
            var docId = _repo.SaveActWriteOffShop(writeOffDoc);
            Documents utmDoc;
            utmDoc = _serializer.GetBodyDoc(writeOffDoc);

            if (utmDoc == null) {
                throw new ArgumentNullException("utmDoc");
            }
            utmDoc.SetIdentity(docId.ToString());
            _repo.UpdateDocBody(writeOffDoc, utmDoc.Serialize());
            _repo.UpdateDocNumber(writeOffDoc, utmDoc.GetNumber());
            var task = _utm.SendActWriteOffShopAsync(utmDoc);
            task.Wait(60 * 1000);
            _repo.UpdateDocReplyId(writeOffDoc, task.Result.Url);

            if(writeOffDoc != null){
              // Passes Company_Id, or 0 when it is null, together with the saved document id.
              RestsService.RestsDocImportOrUpdate(writeOffDoc.Company_Id.GetValueOrDefault(), docId);
            }
        }

        private void SendWriteOffDocument(ActWriteOffV2 writeOffDoc) {
            var docId = _repo.SaveActWriteOff(writeOffDoc);
            Documents utmDoc;
            utmDoc = _serializer.GetBodyDoc(writeOffDoc);
            if (utmDoc == null) {
                throw new ArgumentNullException("utmDoc");
            }
            utmDoc.SetIdentity(docId.ToString());
            // Applied after the identity is set and before Serialize, so both the stored body and
            // the sent document reflect it.
            _serializer.FixUnusedTags(utmDoc);
            _repo.UpdateDocBody(writeOffDoc, utmDoc.Serialize());
            _repo.UpdateDocNumber(writeOffDoc, utmDoc.GetNumber());
            var task = _utm.SendActWriteOffAsync(utmDoc);
            task.Wait(60 * 1000);
            _repo.UpdateDocReplyId(writeOffDoc, task.Result.Url);
            RestsService.RestsDocImportOrUpdate(writeOffDoc.Company_Id.GetValueOrDefault(), docId);
        }
        private void SendWriteOffDocument_v3(ActWriteOffV3 writeOffDoc) {
            var docId = _repo.SaveActWriteOff_v3(writeOffDoc);
            Documents utmDoc;
            utmDoc = _serializer.GetBodyDoc(writeOffDoc);
            if (utmDoc == null) {
                throw new ArgumentNullException("utmDoc");
            }
            utmDoc.SetIdentity(docId.ToString());
            _serializer.FixUnusedTags_v3(utmDoc);
            _repo.UpdateDocBody(writeOffDoc, utmDoc.Serialize());
            _repo.UpdateDocNumber(writeOffDoc, utmDoc.GetNumber());
            var task = _utm.SendActWriteOffAsync_v3(utmDoc);
            task.Wait(60 * 1000);
            _repo.UpdateDocReplyId(writeOffDoc, task.Result.Url);

            if(writeOffDoc != null){
              RestsService.RestsDocImportOrUpdate(writeOffDoc.Company_Id.GetValueOrDefault(), docId);
            }
        }

        /// <summary>
        /// Status and the requested flag change only after a successful send; if sending throws,
        /// they keep their previous values.
        /// </summary>
        private void WriteOffShop(IEnumerable<WriteOffDistributionItem> dist) {
            var doc = PrepareWriteOffShopDocument(dist);
            SendWriteOffShopDocument(doc);
            Status = WriteOffStatus.WaitingForWriteOff;
            IsWriteOffShopRequested = true;
        }

        private void WriteOff(IEnumerable<WriteOffDistributionItem> dist) {
            var doc = PrepareWriteOffDocument(dist);
            SendWriteOffDocument(doc);
            Status = WriteOffStatus.WaitingForWriteOff;
            IsWriteOffRequested = true;
        }
        private void WriteOff_v3(IEnumerable<WriteOffDistributionItem> dist) {
            var doc = PrepareWriteOffDocument_v3(dist);
            SendWriteOffDocument_v3(doc);
            Status = WriteOffStatus.WaitingForWriteOff;
            IsWriteOffRequested = true;
        }
        /// <summary>
        /// Sends a v3 act directly, bypassing the state machine. It checks no status and sets
        /// neither Status nor the requested flags, so OnWriteOffTicketReceived ignores its ticket
        /// unless another write-off is waiting.
        /// </summary>
        public void WriteOffFromRestsStart(IEnumerable<WriteOffDistributionItem> dist, WriteOffReason reason, string note)
        {
          var doc = PrepareWriteOffDocumentFromRests(dist, reason, note);
          SendWriteOffDocument_v3(doc);
        }

        private void Transfer(IEnumerable<WriteOffDiff> diffs) {
            var doc = PrepareTransferDocument(diffs);
            SendTransferDocument(doc);
            Status = WriteOffStatus.WaitingForTransfer;
        }

        /// <summary>
        /// Runs only in RestsReady, so when Start is waiting for rests it returns at once and a
        /// rests callback calls it again. Any non-zero shortage aborts the run with an error and
        /// goes back to Ready. Otherwise it sends the v3 act, the shop act or both. Each send sets
        /// its own requested flag, which the ticket handler later checks.
        /// </summary>
        private void BeginOperations() {
            if (Status != WriteOffStatus.RestsReady) {
                return;
            }

            var diffs = _calc.IdentifyNecessaryOperations(Items);

            // обработка недостачи
            if (diffs.Any(x => x.Shortage != 0)) {
                // The first argument is the success flag; compare the SetError call in
                // OnWriteOffTicketReceived.
                _repo.SetError(false, Environment.NewLine + "Попытка списания отсутствующего товара");
                Status = WriteOffStatus.Ready;
                return;
            }

            // The distribution is computed only after the shortage check has passed.
            var dist = _calc.DistributeItemsByOperations(Items, diffs);

            if (diffs.Any(x => x.WriteOff > 0)) {
                // создаем и отправляем документ "Списание алкогольной продукции"
                WriteOff_v3(dist);
            }

            if (diffs.Any(x => x.WriteOffShop > 0)) {
                // создаем и отправляем документ "Списание алкогольной продукции в рознице"
                WriteOffShop(dist);
            }

            // Covers the case where nothing was sent. An empty diff list also lands here, since
            // All is true and both Any checks above are false.
            if (diffs.All(x => x.WriteOff == 0 && x.WriteOffShop == 0)) {
                // нечего отправлять
                Status = WriteOffStatus.Ready;
                return;
            }
        }

        /// <summary>
        /// Fresh rests are needed only when the cached ones are over an hour old. In that case both
        /// received flags are cleared, so each of the two rests callbacks must arrive again before
        /// work resumes.
        /// </summary>
        private void RequestRests() {
            if (_rests.AreOlderThanOneHour()) {
                _rests.RequestRests();
                AreShopRestsReceived = false;
                AreStockRestsReceived = false;
                Status = WriteOffStatus.WaitingForRests;
            }
            else {
                Status = WriteOffStatus.RestsReady;
            }
        }

        #region GetsSets

        /// <summary>
        /// Reads and writes go straight to the repository on every access, so the value survives
        /// between calls and instances.
        /// </summary>
        public WriteOffStatus Status {
            get {
                return _repo.GetWriteOffStatus();
            }
            private set {
                _repo.SetWriteOffStatus(value);
            }
        }

        public bool IsWriteOffRequested {
            get {
                return _repo.IsWriteOffRequested();
            }
            private set {
                _repo.SetWriteOffRequested(value);
            }
        }
        public bool IsWriteOffShopRequested {
            get {
                return _repo.IsWriteOffShopRequested();
            }
            private set {
                _repo.SetWriteOffShopRequested(value);
            }
        }

        public bool IsTicketWriteOffReceived {
            get {
                return _repo.IsTicketWriteOffReceived();
            }
            private set {
                _repo.SetTicketWriteOffReceived(value);
            }
        }
        public bool IsTicketWriteOffShopReceived {
            get {
                return _repo.IsTicketWriteOffShopReceived();
            }
            private set {
                _repo.SetTicketWriteOffShopReceived(value);
            }
        }
        public bool AreShopRestsReceived {
            get {
                return _repo.AreShopRestsReceived();
            }
            private set {
                _repo.SetShopRestsReceived(value);
            }
        }

        public bool AreStockRestsReceived {
            get {
                return _repo.AreStockRestsReceived();
            }
            private set {
                _repo.SetStockRestsReceived(value);
            }
        }

        public WriteOffReason WriteOffType {
            get {
                return _repo.GetWriteOffType();
            }
            private set {
                _repo.SetWriteOffType(value);
            }
        }

        public string WriteOffNote {
            get {
                return _repo.GetWriteOffNote();
            }
            private set {
                _repo.SetWriteOffNote(value);
            }
        }

        /// <summary>
        /// The first read loads from the repository and caches the result. The setter updates the
        /// cache and the repository together, so both stay in step.
        /// </summary>
        public IEnumerable<AlcCodeItem> Items {
            get {
                return _items ?? (_items = _repo.GetWriteOffItems());
            }
            private set {
                _items = value;
                _repo.SaveWriteOffItems(value);
            }
        }

        #endregion

        /// <summary>
        /// Returns null for null input. Each item is joined to the validation results for its alc
        /// code. Items with no result get a placeholder holding only the AlcCode, so their product
        /// fields and IsValid keep default values. Shortage is taken from the diff that matches
        /// both AlcCode and F2RegId, and is 0 when none matches.
        /// </summary>
        public IEnumerable<CateringWriteOffItemVm> VerifyWriteOffItems(IEnumerable<AlcCodeItem> items) {
            if (items == null) {
                return null;
            }

            // Grouping yields each alc code once, so duplicate codes are validated only once.
            var vCodes = items.GroupBy(x => new { x.AlcCode }).Select(x => x.Key.AlcCode);
            var validationResult = _validator.Validate(vCodes).Distinct();
            var diff = _calc.IdentifyNecessaryOperations(items);
            return items.GroupJoin(validationResult, i => i.AlcCode, r => r.AlcCode, (i, ps) => new { i, ps })
                        .SelectMany(a => a.ps.DefaultIfEmpty(new InventoryItemVm { AlcCode = a.i.AlcCode }).Distinct(), (a, r) =>
                            new CateringWriteOffItemVm {
                                AlcCode = a.i.AlcCode,
                                FullName = r.FullName,
                                Price = a.i.Price,
                                AlcVolume = r.AlcVolume,
                                Capacity = r.Capacity,
                                ProductVCode = r.ProductVCode,
                                Quantity = a.i.Quantity,
                                IsValid = r.IsValid,
                                Marks = a.i.Marks,
                                Shortage = diff.Where(x => x.AlcCode == a.i.AlcCode && x.F2RegId == a.i.F2RegId).Select(x => x.Shortage).FirstOrDefault(),
                                IsNewMark = a.i.IsNewMark,
                                F2RegId = a.i.F2RegId
                            }).Distinct();
        }

        /// <summary>
        /// Ignored unless the status is Ready. Items must be stored before RequestRests and
        /// BeginOperations, because BeginOperations reads them through Items.
        /// </summary>
        public void Start(IEnumerable<AlcCodeItem> items, WriteOffReason writeOffType, string writeOffNote) {
            _companyService.EnsureCurrentCompany();

            if (Status != WriteOffStatus.Ready) {
                return;
            }

            // Reset runs before the new reason, note and items are written, so they are not
            // cleared by it.
            _repo.ResetWriteOff();
            WriteOffType = writeOffType;
            WriteOffNote = writeOffNote;
            Items = items;
            RequestRests();
            BeginOperations();
        }

        /// <summary>
        /// Only resets the status. Documents already sent remain, and their tickets are then
        /// ignored because the status is no longer WaitingForWriteOff.
        /// </summary>
        public void Stop() {
            Status = WriteOffStatus.Ready;
        }

        /// <summary>
        /// Marks are left null and F2RegId comes from InformBRegId. A WriteOffType outside 0–8
        /// throws in ParseWriteOffReasonVm before anything is saved.
        /// </summary>
        public void StartWriteOffFromRests(StoreWriteOffVm dist)
        {
          _companyService.EnsureCurrentCompany();
          var items = dist.Items.Select(x => new WriteOffDistributionItem()
          {
            AlcCode = x.AlcCode,
            WriteOffMarks = null,
            WriteOffShopMarks = null,
            Price = x.Price,
            F2RegId = x.InformBRegId,
            Quantity = x.Quantity
          });
          WriteOffFromRestsStart(items, ParseWriteOffReasonVm(dist.WriteOffType), dist.Note);
        }

        public WriteOffState GetState() {
            return _repo.GetWriteOffState();
        }


        public IEnumerable<CateringWriteOffItemVm> GetWriteOffItems() {
            return VerifyWriteOffItems(Items);
        }

        public void SaveWriteOffItems(IEnumerable<AlcCodeItem> items) {
            Items = items;
        }

        /// <summary>
        /// Acts only in WaitingForTransfer. It recomputes diffs from the current Items and sends
        /// the shop act, which moves the status to WaitingForWriteOff.
        /// </summary>
        public void OnTransferTicketReceived() {
            if (Status != WriteOffStatus.WaitingForTransfer) {
                return;
            }

            var diffs = _calc.IdentifyNecessaryOperations(Items);
            var dist = _calc.DistributeItemsByOperations(Items, diffs);

            // создаем и отправляем документ "Списание алкогольной продукции в рознице"
            WriteOffShop(dist);
        }

        /// <summary>
        /// Acts only while waiting for write-off tickets. An unknown ticket type throws before any
        /// flag is set.
        /// </summary>
        public void OnWriteOffTicketReceived(WriteOffTicketType ticketType, bool success, string error) {
            if (Status != WriteOffStatus.WaitingForWriteOff)
              return;

          switch (ticketType) {
                case WriteOffTicketType.WriteOff:
                    IsTicketWriteOffReceived = true;
                    break;
                case WriteOffTicketType.WriteOffShop:
                    IsTicketWriteOffShopReceived = true;
                    break;
                default:
                    throw new ArgumentOutOfRangeException("ticketType");
            }

            if (success == false) {
                // Appends to the stored error on a new line, so messages from both tickets are
                // kept.
                _repo.SetError(success, _repo.GetWriteOffError() + Environment.NewLine + error);
            }

            // Finishes once every requested document has its ticket. If only the write-off was
            // requested, its ticket alone completes the run. If both were requested, the first
            // ticket leaves the status unchanged.
            if ((IsWriteOffRequested == false || IsTicketWriteOffReceived == true) &&
                (IsWriteOffShopRequested == false || IsTicketWriteOffShopReceived == true)) {
                    Status = WriteOffStatus.Ready;
                    // Clears both the cache and the stored items.
                    Items = new List<AlcCodeItem>();
            }
        }

        /// <summary>
        /// This handler and OnShopRestsReceived are symmetric, so whichever arrives second switches
        /// to RestsReady and starts operations. A repeated callback of the same kind just sets its
        /// flag again.
        /// </summary>
        public void OnStockRestsReceived() {
            if (Status != WriteOffStatus.WaitingForRests) {
                return;
            }

            AreStockRestsReceived = true;

            if (AreStockRestsReceived != true || AreShopRestsReceived != true) {
                return;
            }
            Status = WriteOffStatus.RestsReady;
            BeginOperations();
        }

        public void OnShopRestsReceived() {
            if (Status != WriteOffStatus.WaitingForRests) {
                return;
            }

            AreShopRestsReceived = true;

            if (AreStockRestsReceived != true || AreShopRestsReceived != true) {
                return;
            }
            Status = WriteOffStatus.RestsReady;
            BeginOperations();
        }

        /// <summary>
        /// A single Rests instance is shared by the service and DiffCalculator, so diffs are
        /// computed against the same rests.
        /// </summary>
        public static WriteOffService CreateWriteOffService(int companyId) {
            var rests = new Rests(companyId);
            return new WriteOffService(rests, App.UtmClient, new RestsRepository(companyId), new UtmDocSerializer(),
                new DiffCalculator(rests), new ProductValidator(), new CompanyService(companyId));
        }

        #region Mappings

        /// <summary>
        /// Maps the UI index in order, so 4 gives Порча. Any index outside 0–8 throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static WriteOffReason ParseWriteOffReasonVm(int vmReasonIndex) {
            switch (vmReasonIndex) {
                case 0: return WriteOffReason.Реализация;
                case 1: return WriteOffReason.Пересортица;
                case 2: return WriteOffReason.Недостача;
                case 3: return WriteOffReason.Уценка;
                case 4: return WriteOffReason.Порча;
                case 5: return WriteOffReason.Потери;
                case 6: return WriteOffReason.Проверки;
                case 7: return WriteOffReason.Арест;
                case 8: return WriteOffReason.Иныецели;
                default: throw new ArgumentOutOfRangeException("vmReasonIndex");
            }
        }

        /// <summary>
        /// One-to-one mapping; any other value throws ArgumentOutOfRangeException.
        /// </summary>
        public static WriteOffStatusVm MapStatus(WriteOffStatus status) {
            switch (status) {
                case WriteOffStatus.Ready:
                    return WriteOffStatusVm.Ready;
                case WriteOffStatus.RestsReady:
                    return WriteOffStatusVm.RestsReady;
                case WriteOffStatus.WaitingForRests:
                    return WriteOffStatusVm.WaitingForRests;
                case WriteOffStatus.WaitingForTransfer:
                    return WriteOffStatusVm.WaitingForTransfer;
                case WriteOffStatus.WaitingForWriteOff:
                    return WriteOffStatusVm.WaitingForWriteOff;
                default:
                    throw new ArgumentOutOfRangeException("status");
            }
        }

        #endregion
    }
}
