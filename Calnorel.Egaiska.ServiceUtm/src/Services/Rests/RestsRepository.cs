/*
 * Keeps one company's write-off workflow state in a single CateringWriteOff row, and stores or
 * patches outgoing documents. Every public method opens and disposes its own Repository context,
 * so no tracked entities are shared between calls. Readers return a fixed default when the company
 * has no row yet. Writers go through AddOrUpdate, which creates the row on first write and stamps
 * it with the company id. Saving a document is handed to DocumentService, while later edits to its
 * Body, ReplyId or Number go through UpdateEntity, which needs only the document's Id.
 */
using Calnorel.Egaiska.ServiceUtm.Utm;
using DataService.Data;
using DataService.Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests
{
    public class RestsRepository : IRestsRepository
    {
        /// <summary>
        /// Key of the CateringWriteOff row that every read and write targets.
        /// </summary>
        private readonly int _companyId;

        /// <summary>
        /// Updates columns of an existing row without loading it: only the Id is queried, a stub
        /// with that Id is attached as Unchanged, and change tracking picks up the setter's
        /// assignments on SaveChanges, so only the properties the setter touches are written.
        /// </summary>
        private void UpdateEntity<TEntity>(Action<TEntity> setter, Expression<Func<TEntity, bool>> predicate)
            where TEntity : Entity, new()
        {
            using (var repository = new Repository())
            {
                var id = repository
                    .Set<TEntity>()
                    .Where(predicate)
                    .Select(x => x.Id)
                    .First();
                var entry = new TEntity { Id = id };
                // Attaching as Unchanged keeps SaveChanges from inserting the stub and leaves its
                // untouched columns out of the update.
                repository.Entry(entry).State = System.Data.Entity.EntityState.Unchanged;
                setter(entry);
                repository.SaveChanges();
            }
        }

        /// <summary>
        /// Upsert by predicate: the first matching row is loaded, or a new one is created, and the
        /// setter runs in both cases before a single SaveChanges.
        /// </summary>
        private void AddOrUpdateEntity<TEntity>(Action<TEntity> setter, Expression<Func<TEntity, bool>> predicate)
            where TEntity : Entity, new()
        {
            using (var repository = new Repository())
            {
                var entity = repository
                    .Set<TEntity>()
                    .Where(predicate)
                    .FirstOrDefault();
                // The new entity is added before the setter runs, so for an insert the setter is
                // what fills its columns.
                if (entity == null)
                {
                    entity = new TEntity();
                    repository.Set<TEntity>()
                        .Add(entity);
                }
                setter(entity);
                repository.SaveChanges();
            }
        }

        /// <summary>
        /// Scopes AddOrUpdateEntity to this company's row. Company_Id is set before the caller's
        /// setter so that a newly inserted row matches the predicate on later calls; on an existing
        /// row it is rewritten with the same value.
        /// </summary>
        private void AddOrUpdate(Action<CateringWriteOff> setter)
        {
            AddOrUpdateEntity<CateringWriteOff>(
                x =>
                {
                    x.Company_Id = _companyId;
                    setter(x);
                },
                x => x.Company_Id == _companyId);
        }

        public RestsRepository(int companyId)
        {
            _companyId = companyId;
        }

        public bool AreShopRestsReceived()
        {
            // A missing row reads as false; every flag getter below uses the same
            // null-conditional-plus-default pattern.
            using (var repository = new Repository())
            {
                return repository
                    .CateringWriteOffs
                    .FirstOrDefault(x => x.Company_Id == _companyId)?.AreShopRestsReceived ?? false;
            }
        }

        public bool AreStockRestsReceived()
        {
            using (var repository = new Repository())
            {
                return repository
                    .CateringWriteOffs
                    .FirstOrDefault(x => x.Company_Id == _companyId)?.AreStockRestsReceived ?? false;
            }
        }

        public IEnumerable<AlcCodeItem> GetWriteOffItems()
        {
            using (var repository = new Repository())
            {
                var json = repository
                    .CateringWriteOffs
                    .FirstOrDefault(x => x.Company_Id == _companyId)?.WriteOffItemsJson;
                // Null when there is no row or no stored JSON; otherwise the list saved by
                // SaveWriteOffItems is deserialized back.
                if (json == null) return null;
                return JsonConvert
                    .DeserializeObject<
                        IEnumerable<AlcCodeItem>>(json);
            }
        }

        public string GetWriteOffNote()
        {
            using (var repository = new Repository())
            {
                return repository
                    .CateringWriteOffs
                    .FirstOrDefault(x => x.Company_Id == _companyId)?.WriteOffNote;
            }
        }

        public WriteOffStatus GetWriteOffStatus()
        {
            using (var repository = new Repository())
            {
                return repository
                    .CateringWriteOffs
                    .FirstOrDefault(x => x.Company_Id == _companyId)?.Status ?? WriteOffStatus.Ready;
            }
        }

        public WriteOffReason GetWriteOffType()
        {
            using (var repository = new Repository())
            {
                return repository
                    .CateringWriteOffs
                    .FirstOrDefault(x => x.Company_Id == _companyId)?.WriteOffReason ?? WriteOffReason.WriteOffReasonMark17;
            }
        }

        public int SaveActWriteOffShop(ActWriteOffShopV2 writeOffDoc)
        {
            // Each Save method delegates to DocumentService.Store and returns the Id of the stored
            // document; the UpdateDoc methods later find the row through that Id.
            return DocumentService.Store(writeOffDoc).Id;
        }

        public int SaveActWriteOff(ActWriteOffV2 writeOffDoc)
        {
            return DocumentService.Store(writeOffDoc).Id;
        }

        public int SaveActWriteOff_v3(ActWriteOffV3 writeOffDoc)
        {
            return DocumentService.Store(writeOffDoc).Id;
        }

        public int SaveTransferToShop(TransferToShop transferDoc)
        {
            return DocumentService.Store(transferDoc).Id;
        }

        public int SaveTransferFromShop(TransferFromShop transferDoc)
        {
            return DocumentService.Store(transferDoc).Id;
        }

        public void SaveWriteOffItems(IEnumerable<AlcCodeItem> items)
        {
            AddOrUpdate(x =>
            {
                // The whole list is stored as one JSON string and replaces any previous list.
                x.WriteOffItemsJson = JsonConvert.SerializeObject(items);
            });
        }

        public void SetShopRestsReceived(bool received)
        {
            AddOrUpdate(x =>
            {
                x.AreShopRestsReceived = received;
            });
        }

        public void SetStockRestsReceived(bool received)
        {
            AddOrUpdate(x =>
            {
                x.AreStockRestsReceived = received;
            });
        }

        public void SetWriteOffNote(string value)
        {
            AddOrUpdate(x =>
            {
                x.WriteOffNote = value;
            });
        }

        public void SetWriteOffStatus(WriteOffStatus status)
        {
            AddOrUpdate(x =>
            {
                x.Status = status;
            });
        }

        public void SetWriteOffType(WriteOffReason value)
        {
            AddOrUpdate(x =>
            {
                x.WriteOffReason = value;
            });
        }

        public bool IsWriteOffShopRequested()
        {
            using (var repository = new Repository())
            {
                return repository
                    .CateringWriteOffs
                    .FirstOrDefault(x => x.Company_Id == _companyId)?.IsWriteOffShopRequested ?? false;
            }
        }

        public void SetWriteOffShopRequested(bool requested)
        {
            AddOrUpdate(x =>
            {
                x.IsWriteOffShopRequested = requested;
            });
        }

        public bool IsWriteOffRequested()
        {
            using (var repository = new Repository())
            {
                return repository
                    .CateringWriteOffs
                    .FirstOrDefault(x => x.Company_Id == _companyId)?.IsWriteOffRequested ?? false;
            }
        }

        public void SetWriteOffRequested(bool requested)
        {
            AddOrUpdate(x =>
            {
                x.IsWriteOffRequested = requested;
            });
        }

        public bool IsTicketWriteOffReceived()
        {
            using (var repository = new Repository())
            {
                return repository
                    .CateringWriteOffs
                    .FirstOrDefault(x => x.Company_Id == _companyId)?.IsTicketWriteOffReceived ?? false;
            }
        }

        public void SetTicketWriteOffReceived(bool received)
        {
            AddOrUpdate(x =>
            {
                x.IsTicketWriteOffReceived = received;
            });
        }

        public bool IsTicketWriteOffShopReceived()
        {
            using (var repository = new Repository())
            {
                return repository
                    .CateringWriteOffs
                    .FirstOrDefault(x => x.Company_Id == _companyId)?.IsTicketWriteOffShopReceived ?? false;
            }
        }

        public void SetTicketWriteOffShopReceived(bool received)
        {
            AddOrUpdate(x =>
            {
                x.IsTicketWriteOffShopReceived = received;
            });
        }

        /// <summary>
        /// Only doc.Id is used: other values on the passed document are neither read nor saved, and
        /// an Id with no row makes UpdateEntity throw.
        /// </summary>
        public void UpdateDocBody(Document doc, string body)
        {
            UpdateEntity<Document>(
                x =>
                {
                    x.Body = body;
                },
                x => x.Id == doc.Id);
        }

        public void UpdateDocReplyId(Document doc, string replyId)
        {
            UpdateEntity<Document>(
                x =>
                {
                    x.ReplyId = replyId;
                },
                x => x.Id == doc.Id);
        }

        public void UpdateDocNumber(Document doc, string number)
        {
            UpdateEntity<Document>(
                x =>
                {
                    x.Number = number;
                },
                x => x.Id == doc.Id);
        }

        /// <summary>
        /// Sets every workflow flag back to false, empties items, note and error, and sets the
        /// reason to WriteOffReasonMark17, the status to Ready and IsSuccess to true, all in one
        /// save; the row is created if absent.
        /// </summary>
        public void ResetWriteOff()
        {
            AddOrUpdate(x =>
            {
                x.AreShopRestsReceived = false;
                x.AreStockRestsReceived = false;
                x.IsTicketWriteOffReceived = false;
                x.IsTicketWriteOffShopReceived = false;
                x.IsWriteOffRequested = false;
                x.IsWriteOffShopRequested = false;
                x.WriteOffItemsJson = string.Empty;
                x.WriteOffNote = string.Empty;
                x.WriteOffReason = WriteOffReason.WriteOffReasonMark17;
                x.Status = WriteOffStatus.Ready;
                x.Error = string.Empty;
                x.IsSuccess = true;
            });
        }

        public WriteOffState GetWriteOffState()
        {
            using (var repository = new Repository())
            {
                var dbState = repository
                    .CateringWriteOffs
                    .FirstOrDefault(x => x.Company_Id == _companyId);
                // Without a row only Status is set; IsSuccess and Error keep whatever defaults
                // WriteOffState gives them.
                if (dbState == null) return new WriteOffState()
                {
                    Status = WriteOffStatus.Ready,
                };
                return new WriteOffState
                {
                    Status = dbState.Status,
                    IsSuccess = dbState.IsSuccess,
                    Error = dbState.Error,
                };
            }
        }

        public string GetWriteOffError()
        {
            using (var repository = new Repository())
            {
                return repository
                    .CateringWriteOffs
                    .FirstOrDefault(x => x.Company_Id == _companyId)?.Error;
            }
        }

        /// <summary>
        /// The error text and the success flag are written together in one save, so a reader never
        /// sees one changed without the other.
        /// </summary>
        public void SetError(bool isSuccess, string errorMsg)
        {
            AddOrUpdate(x =>
            {
                x.Error = errorMsg;
                x.IsSuccess = isSuccess;
            });
        }
    }
}
