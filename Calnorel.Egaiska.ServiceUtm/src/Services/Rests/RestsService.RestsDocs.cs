/*
 * Keeps a company's local copy of rest documents (header and body tables) in step with what
 * GetRestsDocsFromDoc and GetRestsDocFromDoc return, and updates status and comment on stored
 * write-off and transfer documents. RestsDocsImport rebuilds every header and body row for a
 * company, and RestsDocImportOrUpdate does the same for a single document id. RestDocResultCheck
 * gets a new status from the company's stored Ticket documents through GetRestDocTicketStatus,
 * saves it, and then refreshes that document's rows through RestsDocImportOrUpdate. Body rows
 * point to their header by the header's DocId, not by its Guid Id. Each method opens its own
 * Repository and disposes it before returning.
 */
using System;
using System.Data.Entity;
using System.Linq;
using Calnorel.Egaiska.ServiceUtm.Misc;
using DataService.Data;
using DataService.Model;
using Newtonsoft.Json;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests
{
    internal static partial class RestsService
    {
        /// <summary>
        /// Запрос остатков в УТМ с последующим сохранением в базу
        /// </summary>
        /// <param name="companyId">Идентификатор организации</param>
        internal static void RestsDocsImport(int companyId)
        {
            // The document list is fetched before the repository opens, so the rows deleted below
            // are replaced only from this one snapshot.
            var rests = GetRestsDocsFromDoc(companyId);

            using (var repo = new Repository())
            {
                // A full replace: every header row of the company is deleted and saved before the
                // fresh rows go in, so headers no longer in the fetched list do not survive.
                repo.RestDocsHeaders.RemoveRange(repo.RestDocsHeaders.Where(x => x.Company_Id == companyId)); //очищаем таблицу header по компании
                repo.SaveChanges();

                foreach (var doc in rests)
                {
                    var restDocsHeader = new RestDocsHeader();
                    // The entity is added before its fields are set; EF tracks the same instance,
                    // so the values assigned afterwards are the ones inserted at SaveChanges.
                    repo.RestDocsHeaders.Add(restDocsHeader);
                    restDocsHeader.Id = Guid.NewGuid();
                    restDocsHeader.DocId = doc.Id;
                    restDocsHeader.Company_Id = companyId;
                    restDocsHeader.DocType = (int)doc.DocType;
                    restDocsHeader.CreatedOn = doc.CreatedOn;
                    restDocsHeader.Number = doc.Number;
                    restDocsHeader.Status = (int)doc.Status;
                    restDocsHeader.WriteOffReason = doc.WriteOffReason;
                    restDocsHeader.Comment = doc.Comment;

                    // Saving inside the loop costs one database round trip per fetched document.
                    repo.SaveChanges();
                }

                // Body rows are cleared only after the new headers are saved, because the loop
                // below reads those headers back from the database to drive the per-document
                // detail requests.
                repo.RestDocsBodys.RemoveRange(repo.RestDocsBodys.Where(x => x.Company_Id == companyId)); //очищаем таблицу body
                repo.SaveChanges();

                // This query returns the headers just inserted for the company, and each one's
                // DocId is used to fetch that document's item list.
                foreach (var doc in repo.RestDocsHeaders.Where(x => x.Company_Id == companyId))
                {
                    // The item list's single Error value is copied onto every body row of that
                    // document.
                    var items = GetRestsDocFromDoc(doc.DocId);
                    foreach (var item in items.Items)
                    {
                        var restDocsBody = new RestDocsBody();
                        repo.RestDocsBodys.Add(restDocsBody);
                        restDocsBody.Id = Guid.NewGuid();
                        restDocsBody.Company_Id = companyId;
                        // Links the body row to the document number (DocId), which is how
                        // RestsDocImportOrUpdate later finds and deletes these rows.
                        restDocsBody.RestDocsHeaderId = doc.DocId;
                        restDocsBody.Error = items.Error;
                        restDocsBody.AlcCode = item.AlcCode;
                        restDocsBody.FullName = item.FullName;
                        restDocsBody.Capacity = item.Capacity;
                        restDocsBody.Quantity = item.Quantity;
                        restDocsBody.InformBRegId = item.InformBRegId;
                        restDocsBody.InformARegId = item.InformARegId;
                        restDocsBody.UnitOfMeasure = item.UnitOfMeasure;
                        // The count is stored as text, and a null Marks list gives "0"; for
                        // example a list of three marks is stored as "3".
                        restDocsBody.MarksCount = item.Marks?.Count().ToString() ?? "0";
                        // The marks themselves are stored as a JSON array string.
                        restDocsBody.Marks = JsonConvert.SerializeObject(item.Marks) ?? "[]";
                        restDocsBody.ProductCode = item.ProductCode;
                        restDocsBody.MarksRequestDate = item.MarksRequestDate;
                        restDocsBody.AlcVolume = item.AlcVolume;
                        restDocsBody.Barcode = item.Barcode;
                        restDocsBody.Price = item.Price;
                    }

                    // One save per header persists all body rows added for that document together.
                    repo.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Обновление записи в базе по номеру
        /// </summary>
        /// <param name="companyId">Id компании</param>
        /// <param name="docId">Номер документа</param>
        internal static void RestsDocImportOrUpdate(int companyId, int docId)
        {
            // The company's whole document list is fetched, and only entries whose Id equals docId
            // are used below.
            var rests = GetRestsDocsFromDoc(companyId);

            using (var repo = new Repository())
            {
                // Only the header of this one document is deleted; other documents of the company
                // keep their rows.
                repo.RestDocsHeaders.RemoveRange(repo.RestDocsHeaders.Where(x => x.Company_Id == companyId && x.DocId == docId)); //очищаем искомую запись в таблице header
                repo.SaveChanges();

                // If docId is not in the fetched list, no header is inserted, the body loop below
                // finds no header, and the document's rows stay deleted.
                foreach (var doc in (from item in rests where item.Id == docId select item))
                {
                    var restDocsHeader = new RestDocsHeader();
                    repo.RestDocsHeaders.Add(restDocsHeader);
                    restDocsHeader.Id = Guid.NewGuid();
                    restDocsHeader.DocId = doc.Id;
                    restDocsHeader.Company_Id = companyId;
                    restDocsHeader.DocType = (int)doc.DocType;
                    restDocsHeader.CreatedOn = doc.CreatedOn;
                    restDocsHeader.Number = doc.Number;
                    restDocsHeader.Status = (int)doc.Status;
                    restDocsHeader.WriteOffReason = doc.WriteOffReason;
                    restDocsHeader.Comment = doc.Comment;

                    repo.SaveChanges();
                }

                // The body rows of this document are removed before reinsertion, matched by
                // RestDocsHeaderId, which holds the DocId.
                repo.RestDocsBodys.RemoveRange(repo.RestDocsBodys.Where(x => x.Company_Id == companyId && x.RestDocsHeaderId == docId)); //очищаем искомую запись в таблице body
                repo.SaveChanges();

                foreach (var doc in repo.RestDocsHeaders.Where(x => x.Company_Id == companyId && x.DocId == docId))
                {
                    var items = GetRestsDocFromDoc(doc.DocId);

                    foreach (var item in items.Items)
                    {
                        // The count runs against the database, so it sees rows saved by earlier
                        // SaveChanges calls but not rows added earlier in this same loop, which
                        // remain unsaved until the save below.
                        if (repo.RestDocsBodys.Where(x => x.Company_Id == companyId && x.RestDocsHeaderId == doc.DocId && x.AlcCode == item.AlcCode).Count() == 0) //если ключа ничего не найдено, сбрасываем запись в БД
                        {
                            var restDocsBody = new RestDocsBody();
                            repo.RestDocsBodys.Add(restDocsBody);
                            restDocsBody.Id = Guid.NewGuid();
                            restDocsBody.Company_Id = companyId;
                            restDocsBody.RestDocsHeaderId = doc.DocId;
                            restDocsBody.Error = items.Error;
                            restDocsBody.AlcCode = item.AlcCode;
                            restDocsBody.FullName = item.FullName;
                            restDocsBody.Capacity = item.Capacity;
                            restDocsBody.Quantity = item.Quantity;
                            restDocsBody.InformBRegId = item.InformBRegId;
                            restDocsBody.InformARegId = item.InformARegId;
                            restDocsBody.UnitOfMeasure = item.UnitOfMeasure;
                            restDocsBody.MarksCount = item.Marks?.Count().ToString() ?? "0";
                            restDocsBody.Marks = JsonConvert.SerializeObject(item.Marks) ?? "[]";
                            restDocsBody.ProductCode = item.ProductCode;
                            restDocsBody.MarksRequestDate = item.MarksRequestDate;
                            restDocsBody.AlcVolume = item.AlcVolume;
                            restDocsBody.Barcode = item.Barcode;
                            restDocsBody.Price = item.Price;
                        }
                    }

                    // One save per matching header commits all newly added body rows for it.
                    repo.SaveChanges();
                }
            }
        }

        /// <summary>
        /// Подтверждение / Отмена акта списания из остатков
        /// </summary>
        /// <param name="companyId">Id компании</param>
        /// <param name="items">Модель остатка</param>
        public static void SaveRestsDoc(int companyId, RestsDocListItemVm items)
        {
            using (var repo = new Repository())
            {
                // The document is looked up by Id within the company and limited to the six
                // transfer and write-off entity types, so an Id of any other document type yields
                // no match.
                var doc = repo.Documents.Where(x => x.Company.Id == companyId)
                    .Where(x => x is TransferToShop || x is ActWriteOffShopV2 || x is ActWriteOffShopV3 || x is ActWriteOffV2 || x is ActWriteOffV3 || x is TransferFromShop)
                    .FirstOrDefault(x => x.Id == items.Id);
                var status = items.Status.ToDocumentStatusVm();
                doc.Status = status;

                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Проверка результата запроса на изменение статуса документа
        /// </summary>
        /// <param name="companyId">Id компании</param>
        /// <param name="items">Модель остатка</param>
        /// <returns></returns>
        public static DocumentStatusVm RestDocResultCheck(int companyId, RestsDocListItemVm items)
        {
            using (var repo = new Repository())
            {
                // The same company and type filter as in SaveRestsDoc selects the document whose
                // ticket result is checked.
                var doc = repo.Documents.Where(x => x.Company.Id == companyId)
                    .Where(x => x is TransferToShop || x is ActWriteOffShopV2 || x is ActWriteOffShopV3 || x is ActWriteOffV2 || x is ActWriteOffV3 || x is TransferFromShop)
                    .FirstOrDefault(x => x.Id == items.Id);

                // The ticket lookup shares this repository, so changes it makes to doc.Error are
                // saved together with the new status.
                doc.Status = GetRestDocTicketStatus(companyId, doc, repo);
                // Saving before the refresh commits the status, because RestsDocImportOrUpdate
                // works in a separate repository of its own.
                repo.SaveChanges();

                //Обновление конкретной записи в таблице остатка.
                RestsDocImportOrUpdate(companyId, doc.Id);

                return doc.Status.ToDocumentStatus();
            }
        }

        /// <summary>
        /// Результат подтверждения акта списания из остатков УТМ
        /// </summary>
        /// <param name="companyId">Идентификатор организации</param>
        /// <param name="doc">Документ для подтверждения</param>
        /// <param name="repo">Репозиторий для работы с БД</param>
        /// <returns>Статус документа</returns>
        private static DocumentStatus GetRestDocTicketStatus(int companyId, Document doc, Repository repo)
        {
            // Starts from the current status, so a document type not handled by any branch below
            // comes back unchanged.
            var docStatus = doc.Status;
            // Every Ticket document of the company is loaded and materialized before FromBody
            // runs, because LINQ to Entities cannot translate that method into SQL. The parse
            // happens in memory for each ticket on every call.
            var structDoc = repo.Documents
                .Where(x => x.Company.Id == companyId)
                .Where(x => x.DocumentType == DocumentType.Ticket)
                    .ToList()
                    .Select(x => DocumentService.FromBody<TicketType>(x.Body))
                    .ToList();

            // Prefers the last ticket for this document that carries an operation comment, in the
            // order the query returned them. Identity is compared with the document Id as a
            // string.
            var ticket = structDoc.Where(x => x.Identity == doc.Id.ToString()).Where(x => x.OperationResult?.OperationComment != null)
                .LastOrDefault();
            if (ticket == null)
            {
                // Falls back to the last ticket for this document of any kind.
                ticket = structDoc.Where(x => x.Identity == doc.Id.ToString()).LastOrDefault();
            }

            // With no ticket at all the document is marked Error with a message saying no reply to
            // the write-off request was received.
            if (ticket == null)
            {
                doc.Error = "Не был получен ответ на запрос списания.";
                return DocumentStatus.Error;
            }

            // Each branch below tests the ticket's OperationResult and Result in a fixed order,
            // and the first match decides the status. doc.Error is also filled on acceptance and
            // then holds the ticket comment rather than a failure text.
            if (doc.DocumentType == DocumentType.TransferToShopType) // Если документ «Передача в торговый зал»
            {
                if (ticket.OperationResult?.OperationResult == ConclusionType.Rejected)
                {
                    docStatus = DocumentStatus.Error;
                    doc.Error = ticket.OperationResult.OperationComment;
                }
                else if ((ticket.OperationResult?.OperationName.IgnoreCaseEquals("UnConfirm") ?? false) &&
                         ticket.OperationResult?.OperationResult == ConclusionType.Rejected)
                {
                    docStatus = DocumentStatus.Error;
                    doc.Error = ticket.OperationResult.OperationComment;
                }
                else if ((ticket.OperationResult?.OperationName.IgnoreCaseEquals("Confirm") ?? false) &&
                         ticket.OperationResult?.OperationResult == ConclusionType.Accepted)
                {
                    docStatus = DocumentStatus.Accepted;
                    doc.Error = ticket.OperationResult.OperationComment;
                }
                else if (ticket.OperationResult?.OperationResult == ConclusionType.Accepted ||
                         ticket.Result?.Conclusion == ConclusionType.Accepted)
                {
                    docStatus = DocumentStatus.Accepted;
                    doc.Error = ticket.OperationResult?.OperationComment ?? ticket.Result.Comments;
                }
                else
                {
                    // With no acceptance or rejection found, a transfer to the shop keeps its
                    // previous status and its Error is left as it was.
                    docStatus = doc.Status;
                }
            }
            else if (doc.DocumentType == DocumentType.ActWriteOffType_v3 || doc.DocumentType == DocumentType.ActWriteOffShopType_v2) // Если документ «Акт списания» (v3) или «Акт списания из торгового зала»
            {
                // For these act types a rejection in either OperationResult or Result sets Error.
                if (ticket.OperationResult?.OperationResult == ConclusionType.Rejected)
                {
                    docStatus = DocumentStatus.Error;
                    doc.Error = ticket.OperationResult.OperationComment;
                }
                else if (ticket.Result?.Conclusion == ConclusionType.Rejected)
                {
                    docStatus = DocumentStatus.Error;
                    doc.Error = ticket.Result.Comments;
                }
                else if ((ticket.OperationResult?.OperationName.IgnoreCaseEquals("UnConfirm") ?? false) &&
                         ticket.OperationResult?.OperationResult == ConclusionType.Rejected)
                {
                    docStatus = DocumentStatus.Error;
                    doc.Error = ticket.Result.Comments;
                }
                else if ((ticket.OperationResult?.OperationName.IgnoreCaseEquals("Confirm") ?? false) &&
                         ticket.OperationResult?.OperationResult == ConclusionType.Accepted)
                {
                    docStatus = DocumentStatus.Accepted;
                    doc.Error = ticket.OperationResult.OperationComment;
                }
                else if (ticket.OperationResult?.OperationResult == ConclusionType.Accepted ||
                         ticket.Result?.Conclusion == ConclusionType.Accepted)
                {
                    docStatus = DocumentStatus.Accepted;
                    doc.Error = ticket.OperationResult?.OperationComment ?? ticket.Result.Comments;
                }
                else
                {
                    // Unlike the transfer branches, any ticket that is neither accepted nor
                    // rejected also marks these act types as Error.
                    docStatus = DocumentStatus.Error;
                    doc.Error = ticket.OperationResult.OperationComment ?? ticket.Result.Comments;
                }
            }
            else if (doc.DocumentType == DocumentType.ActWriteOffShopType_v3 || doc.DocumentType == DocumentType.ActWriteOffType_v2) // Если документ «Акт списания из торгового зала» (v3) или «Акт списания» (v2)
            {
                if (ticket.OperationResult?.OperationResult == ConclusionType.Rejected)
                {
                    docStatus = DocumentStatus.Error;
                    doc.Error = ticket.OperationResult.OperationComment;
                }
                else if (ticket.Result?.Conclusion == ConclusionType.Rejected)
                {
                    docStatus = DocumentStatus.Error;
                    doc.Error = ticket.Result.Comments;
                }
                else if ((ticket.OperationResult?.OperationName.IgnoreCaseEquals("UnConfirm") ?? false) &&
                         ticket.OperationResult?.OperationResult == ConclusionType.Rejected)
                {
                    docStatus = DocumentStatus.Error;
                    doc.Error = ticket.Result.Comments;
                }
                else if ((ticket.OperationResult?.OperationName.IgnoreCaseEquals("Confirm") ?? false) &&
                         ticket.OperationResult?.OperationResult == ConclusionType.Accepted)
                {
                    docStatus = DocumentStatus.Accepted;
                    doc.Error = ticket.OperationResult.OperationComment;
                }
                else if (ticket.OperationResult?.OperationResult == ConclusionType.Accepted ||
                         ticket.Result?.Conclusion == ConclusionType.Accepted)
                {
                    docStatus = DocumentStatus.Accepted;
                    doc.Error = ticket.OperationResult?.OperationComment ?? ticket.Result.Comments;
                }
                else
                {
                    // Here an undecided ticket keeps the previous status but still overwrites
                    // Error with the ticket's Result comments.
                    docStatus = doc.Status;
                    doc.Error = ticket.Result.Comments;
                }
            }
            else if (doc.DocumentType == DocumentType.TransferFromShopType) // Если документ «Возврат из торгового зала»
            {
                // This branch tests only Result for rejection. An OperationResult of Rejected
                // under a name other than UnConfirm matches none of the tests and falls through to
                // the final else, which leaves the status unchanged.
                if (ticket.Result?.Conclusion == ConclusionType.Rejected)
                {
                    docStatus = DocumentStatus.Error;
                    doc.Error = ticket.Result.Comments;
                }
                else if ((ticket.OperationResult?.OperationName.IgnoreCaseEquals("UnConfirm") ?? false) &&
                         ticket.OperationResult?.OperationResult == ConclusionType.Rejected)
                {
                    docStatus = DocumentStatus.Error;
                    doc.Error = ticket.Result.Comments;
                }
                else if ((ticket.OperationResult?.OperationName.IgnoreCaseEquals("Confirm") ?? false) &&
                         ticket.OperationResult?.OperationResult == ConclusionType.Accepted)
                {
                    docStatus = DocumentStatus.Accepted;
                    doc.Error = ticket.OperationResult.OperationComment;
                }
                else if (ticket.OperationResult?.OperationResult == ConclusionType.Accepted ||
                         ticket.Result?.Conclusion == ConclusionType.Accepted)
                {
                    docStatus = DocumentStatus.Accepted;
                    doc.Error = ticket.OperationResult?.OperationComment ?? ticket.Result.Comments;
                }
                else
                {
                    docStatus = doc.Status;
                }
            }

            return docStatus;
        }

        /// <summary>
        /// Сохранение комментария в документ
        /// </summary>
        /// <param name="companyId">Id компании</param>
        /// <param name="items">Модель остатка</param>
        /// <param name="Comment">Комментарий</param>
        public static void RestDocSaveComment(int companyId, RestsDocListItemVm items, string Comment)
        {
            using (var repo = new Repository())
            {
                // The same company and type filter as in SaveRestsDoc selects the document whose
                // comment is replaced.
                var doc = repo.Documents.Where(x => x.Company.Id == companyId)
                    .Where(x => x is TransferToShop || x is ActWriteOffShopV2 || x is ActWriteOffShopV3 || x is ActWriteOffV2 || x is ActWriteOffV3 || x is TransferFromShop)
                    .FirstOrDefault(x => x.Id == items.Id);

                // Assigns the given comment as is, so a null or empty value clears the stored
                // comment.
                doc.Comment = Comment;

                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Получение типа документа алкоголя
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <returns></returns>
        private static DocumentTypeVm GetDocumentType(Document doc)
        {
            // Maps the entity's runtime type to the matching view-model type. The checks run in
            // order and the first match wins.
            if (doc is TransferToShop)
                return DocumentTypeVm.TransferToShop;

            if (doc is ActWriteOffShopV2)
                return DocumentTypeVm.ActWriteOffShopV2;

            if (doc is ActWriteOffV2)
                return DocumentTypeVm.ActWriteOffV2;

            if (doc is ActWriteOffV3)
                return DocumentTypeVm.ActWriteOffV3;

            if (doc is TransferFromShop)
                return DocumentTypeVm.TransferFromShop;
            // Any document whose type matches none of the checks above raises
            // ArgumentOutOfRangeException naming the doc parameter.
            throw new ArgumentOutOfRangeException(nameof(doc));
        }
    }
}
