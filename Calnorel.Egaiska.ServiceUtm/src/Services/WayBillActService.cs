/*
 * Exchanges waybill acts with the UTM in both directions and keeps the local document store in
 * step. Incoming acts in four schema versions are checked against the outgoing waybill with the
 * same WbRegId, which they update, and are then stored as new documents linked to that waybill and
 * to a company. Outgoing acts are built from a waybill and saved once so that a database Id
 * exists. They are then serialized into Body, sent through App.UtmClient, and the reply data is
 * saved back. A failed send deletes the act and marks the waybill faulty, and stored bodies can
 * later be parsed back into positions.
 */
using System;
using System.Collections.Generic;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Model;
using System.Linq;
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    internal class WayBillActService
    {
        #region IMPORT

        /// <summary>
        /// Builds the entity before Process runs, but stores it only when Process finds the
        /// outgoing waybill the act refers to; otherwise returns false and nothing is added. The
        /// act is then saved in its own context, linked to a company and to that waybill. The three
        /// overloads below follow the same sequence for the later schema versions.
        /// </summary>
        public static bool Import(WayBillActType wbat)
        {
            var newWaybillact = (WayBillAct)DocumentService.Map(CreateWayBillAct(wbat), wbat.ParentDoc);

            if (!Process(wbat))
                return false;

            using (var db = new Repository())
            {
                // Add comes before the matching so that the company and waybill found through this
                // same context are tracked with the new act and saved in the single SaveChanges
                // call.
                db.Documents.Add(newWaybillact);
                MatchCompany(newWaybillact, db);
                MatchWayBill(newWaybillact, db);
                db.SaveChanges();
            }
            return true;
        }

        internal static bool Import(WayBillActType_v2 wbat)
        {
            var newWaybillact = (WayBillAct)DocumentService.Map(CreateWayBillAct(wbat), wbat.ParentDoc);

            if (!Process(wbat))
                return false;

            using (var db = new Repository())
            {
                db.Documents.Add(newWaybillact);
                MatchCompany(newWaybillact, db);
                MatchWayBill(newWaybillact, db);
                db.SaveChanges();
            }
            return true;
        }

        internal static bool Import(WayBillActType_v3 wbat)
        {
            var newWaybillact = (WayBillAct)DocumentService.Map(CreateWayBillAct(wbat), wbat.ParentDoc);

            if (!Process(wbat))
                return false;

            using (var db = new Repository())
            {
                db.Documents.Add(newWaybillact);
                MatchCompany(newWaybillact, db);
                MatchWayBill(newWaybillact, db);
                db.SaveChanges();
            }
            return true;
        }

        internal static bool Import(WayBillActType_v4 wbat)
        {
            var newWaybillact = (WayBillAct)DocumentService.Map(CreateWayBillAct(wbat), wbat.ParentDoc);

            if (!Process(wbat))
                return false;

            using (var db = new Repository())
            {
                db.Documents.Add(newWaybillact);
                MatchCompany(newWaybillact, db);
                MatchWayBill(newWaybillact, db);
                db.SaveChanges();
            }
            return true;
        }

        /// <summary>
        /// Links the act to the first outgoing waybill with the same WbRegId; when none exists the
        /// WayBill reference is left as it is, so the act is still saved without it.
        /// </summary>
        private static void MatchWayBill(WayBillAct wba, Repository repo)
        {
            var waybill = repo.Documents
                .OfType<WayBill>().FirstOrDefault(x => x.Direction == Direction.Outgoing && x.WbRegId == wba.WbRegId);
            if (waybill == null)
                return;

            wba.WayBill = waybill;
        }

        /// <summary>
        /// Picks the company in two steps: first the one found through the InformBReg document for
        /// this WbRegId, and otherwise the company described by App.UtmRegInfo, created in the
        /// repository if needed. If both lookups yield null, Company is not set.
        /// </summary>
        private static void MatchCompany(WayBillAct wba, Repository repo)
        {
            var forClient = WayBillInformBRegService.FindMatchingCompany(wba.WbRegId, repo);
            if (forClient != null)
            {
                wba.Company = forClient;
                return;
            }

            var ci = CompanyInfoService.EnsureCompanyExists(CompanyInfoService.Create(App.UtmRegInfo), repo);
            if (ci == null)
                return;

            wba.Company = ci;
        }

        /// <summary>
        /// Applies an incoming act to the outgoing waybill it answers. It returns false only when
        /// that waybill is not in the store, and true otherwise, including for acts that are not
        /// Accepted, which change nothing.
        /// </summary>
        private static bool Process(WayBillActType wbat)
        {
            using (var db = new Repository())
            {
                var original = db.Documents.OfType<WayBill>()
                    .FirstOrDefault(x => x.WbRegId == wbat.Header.WBRegId && x.Direction == Direction.Outgoing);
                if (original == null)
                    return false;

                if (wbat.Header.IsAccept != WayBillActAcceptType.Accepted)
                    return true;

                // An accepted act that still carries positions reports quantity differences, so
                // the waybill gets the Diff status. An act with no positions is a plain
                // acceptance, so its note is stored in Error and WayBillService marks the waybill
                // accepted.
                if (wbat.Content.Count > 0)
                {
                    original.Status = DocumentStatus.Diff;
                    db.SaveChanges();
                }
                else
                {
                    original.Error = wbat.Header.Note;
                    WayBillService.MarkWayBillAsAccepted(original);
                }

                return true;
            }
        }

        private static bool Process(WayBillActType_v2 wbat)
        {
            using (var db = new Repository())
            {
                var original = db.Documents.OfType<WayBill>()
                    .FirstOrDefault(x => x.WbRegId == wbat.Header.WBRegId && x.Direction == Direction.Outgoing);
                if (original == null)
                    return false;

                if (wbat.Header.IsAccept != WayBillActAcceptType.Accepted)
                    return true;

                if (wbat.Content.Count > 0)
                {
                    original.Status = DocumentStatus.Diff;
                    db.SaveChanges();
                }
                else
                {
                    original.Error = wbat.Header.Note;
                    WayBillService.MarkWayBillAsAccepted(original);
                }

                return true;
            }
        }

        private static bool Process(WayBillActType_v3 wbat)
        {
            using (var db = new Repository())
            {
                var original = db.Documents.OfType<WayBill>()
                    .FirstOrDefault(x => x.WbRegId == wbat.Header.WBRegId && x.Direction == Direction.Outgoing);

                if (original == null)
                    return false;

                if (wbat.Header.IsAccept != WayBillActAcceptType.Accepted)
                    return true;

                if (wbat.Content.Count > 0)
                {
                    original.Status = DocumentStatus.Diff;
                    db.SaveChanges();
                }
                else
                {
                    original.Error = wbat.Header.Note;
                    WayBillService.MarkWayBillAsAccepted(original);
                }

                return true;
            }
        }

        /// <summary>
        /// Same rules as the other Process overloads, except that the plain-acceptance branch runs
        /// after the context is disposed. The waybill loaded here is handed to WayBillService
        /// outside this using block.
        /// </summary>
        private static bool Process(WayBillActType_v4 wbat)
        {
            WayBill original;

            using (var db = new Repository())
            {
                original = db.Documents.OfType<WayBill>()
                    .FirstOrDefault(wayBill => wayBill.WbRegId == wbat.Header.WBRegId && wayBill.Direction == Direction.Outgoing);

                if (original == null)
                    return false;

                if (wbat.Header.IsAccept != WayBillActAcceptType.Accepted)
                    return true;

                // Only the Diff branch saves through this context and returns early; the other
                // accepted case falls through past the using block.
                if (wbat.Content.Count > 0)
                {
                    original.Status = DocumentStatus.Diff;
                    db.SaveChanges();
                    return true;
                }
            }

            original.Error = wbat.Header.Note;
            WayBillService.MarkWayBillAsAccepted(original);
            return true;
        }

        /// <summary>
        /// Reports whether an act with the same content is already stored for the UTM document it
        /// arrived in. The act bodies recorded for ParentDoc.UtmDocId are compared with
        /// DocumentService.Has, so a repeated download can be skipped.
        /// </summary>
        internal static bool IsAlreadyLoaded(WayBillActType wbat)
        {
            var items = DocumentService.GetBodies<WayBillAct>(wbat.ParentDoc.UtmDocId);
            return DocumentService.Has(items, wbat);
        }

        internal static bool IsAlreadyLoaded(WayBillActType_v2 wbat)
        {
            var items = DocumentService.GetBodies<WayBillAct>(wbat.ParentDoc.UtmDocId);

            return DocumentService.Has(items, wbat);
        }

        internal static bool IsAlreadyLoaded(WayBillActType_v3 wbat)
        {
            var items = DocumentService.GetBodies<WayBillAct>(wbat.ParentDoc.UtmDocId);

            return DocumentService.Has(items, wbat);
        }

        internal static bool IsAlreadyLoaded(WayBillActType_v4 wbat)
        {
            var items = DocumentService.GetBodies<WayBillAct>(wbat.ParentDoc.UtmDocId);

            return DocumentService.Has(items, wbat);
        }

        /// <summary>
        /// Copies the header fields and positions of a version 1 act into a new entity. A null
        /// Content yields an act with no positions. In this version the position id comes from
        /// InformBRegId, while the v2 to v4 overloads read InformF2RegId into the same field.
        /// </summary>
        private static WayBillAct CreateWayBillAct(WayBillActType wba)
        {
            var act = new WayBillAct
            {
                CreatedOn = wba.Header.ActDate,
                Identity = wba.Identity,
                IsAccepted = wba.Header.IsAccept,
                Note = wba.Header.Note,
                Number = wba.Header.ACTNUMBER,
                WbRegId = wba.Header.WBRegId
            };

            if (wba.Content == null)
                return act;

            foreach (var position in wba.Content)
            {
                act.Positions.Add(new WayBillActPosition
                {
                    Identity = position.Identity,
                    InformBRegId = position.InformBRegId,
                    RealQuantity = position.RealQuantity,
                });
            }
            return act;
        }

        private static Document CreateWayBillAct(WayBillActType_v2 wba)
        {
            var act = new WayBillAct
            {
                CreatedOn = wba.Header.ActDate,
                Identity = wba.Identity,
                IsAccepted = wba.Header.IsAccept,
                Note = wba.Header.Note,
                Number = wba.Header.ACTNUMBER,
                WbRegId = wba.Header.WBRegId
            };

            if (wba.Content == null)
                return act;

            foreach (var position in wba.Content)
            {
                act.Positions.Add(new WayBillActPosition
                {
                    Identity = position.Identity,
                    InformBRegId = position.InformF2RegId,
                    RealQuantity = position.RealQuantity,
                });
            }

            return act;
        }

        private static Document CreateWayBillAct(WayBillActType_v3 wba)
        {
            var act = new WayBillAct
            {
                CreatedOn = wba.Header.ActDate,
                Identity = wba.Identity,
                IsAccepted = wba.Header.IsAccept,
                Note = wba.Header.Note,
                Number = wba.Header.ACTNUMBER,
                WbRegId = wba.Header.WBRegId
            };

            if (wba.Content == null)
                return act;

            foreach (var position in wba.Content)
            {
                act.Positions.Add(new WayBillActPosition
                {
                    Identity = position.Identity,
                    InformBRegId = position.InformF2RegId,
                    RealQuantity = position.RealQuantity,
                });
            }

            return act;
        }

        private static Document CreateWayBillAct(WayBillActType_v4 wba)
        {
            var act = new WayBillAct
            {
                CreatedOn = wba.Header.ActDate,
                Identity = wba.Identity,
                IsAccepted = wba.Header.IsAccept,
                Note = wba.Header.Note,
                Number = wba.Header.ACTNUMBER,
                WbRegId = wba.Header.WBRegId
            };

            if (wba.Content == null)
                return act;

            foreach (var position in wba.Content)
            {
                act.Positions.Add(new WayBillActPosition
                {
                    Identity = position.Identity,
                    InformBRegId = position.InformF2RegId,
                    RealQuantity = position.RealQuantity,
                });
            }

            return act;
        }

        #endregion

        #region OUT

        /// <summary>
        /// Builds an outgoing acceptance with a fixed note and stores it, so the returned act
        /// already has a database Id and a serialized Body.
        /// </summary>
        public static WayBillAct CreateAccepted(WayBill wb)
        {
            var wba = Create(wb);
            wba.IsAccepted = WayBillActAcceptType.Accepted;
            wba.Note = "Принимаем продукцию";
            Store(wba);
            return wba;
        }

        public static WayBillAct CreateRejected(WayBill wb)
        {
            var wba = Create(wb);
            wba.IsAccepted = WayBillActAcceptType.Rejected;
            wba.Note = "Не принимаем продукцию";
            Store(wba);
            return wba;
        }

        /// <summary>
        /// Builds a differences act from the user's positions and ActDate, which replaces the
        /// SentOn set by Create. It returns null when no InformBReg document exists for the
        /// waybill; Create only builds an unsaved entity, so nothing is stored in that case.
        /// </summary>
        public static WayBillAct CreateDiff(WayBill wb, WayBillActVm wayBillActVm)
        {
            var wba = Create(wb);
            wba.IsAccepted = WayBillActAcceptType.Differences;
            wba.Note = wayBillActVm.Note;
            wba.SentOn = wayBillActVm.ActDate;
            var wayBillInformBReg = WayBillInformBRegService.GetInformBReg(wb.WbRegId);
            if (wayBillInformBReg == null)
                return null;

            // The stored InformBReg body is parsed as the version 1 type only when its
            // DocumentType says so; every other type is read as the F2 variant. Both expose
            // GetInformBRegIdByIdentity, which turns each position Identity into the registration
            // id the act must carry.
            IWayBillInformBRegType iWayBillInformBReg = wayBillInformBReg.DocumentType != DocumentType.WayBillInformBRegType
                ? (IWayBillInformBRegType)DocumentService.FromBody<WayBillInformF2RegType>(wayBillInformBReg.Body)
                : DocumentService.FromBody<WayBillInformBRegType>(wayBillInformBReg.Body);

            foreach (var pos in wayBillActVm.Positions)
                wba.Positions.Add(new WayBillActPosition
                {
                    Identity = pos.Identity,
                    InformBRegId = iWayBillInformBReg.GetInformBRegIdByIdentity(pos.Identity),
                    RealQuantity = pos.RealQuantity,
                    Marks = pos.Marks
                });

            Store(wba);
            return wba;
        }

        /// <summary>
        /// Makes an unsaved outgoing act whose schema version follows the waybill's version, for
        /// example a WayBillType_v3 waybill gives a WayBillActType_v3 act. The act gets the next
        /// document number from DocumentService and SentOn set to now. It throws ArgumentException
        /// for a blank WbRegId and ArgumentOutOfRangeException for any other waybill type.
        /// </summary>
        public static WayBillAct Create(WayBill wb)
        {
            if (string.IsNullOrWhiteSpace(wb.WbRegId))
                throw new ArgumentException();

            DocumentType docType;
            switch (wb.DocumentType)
            {
                case DocumentType.WayBillType:
                    docType = DocumentType.WayBillActType;
                    break;
                case DocumentType.WayBillType_v2:
                    docType = DocumentType.WayBillActType_v2;
                    break;
                case DocumentType.WayBillType_v3:
                    docType = DocumentType.WayBillActType_v3;
                    break;
                case DocumentType.WayBillType_v4:
                    docType = DocumentType.WayBillActType_v4;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(DocumentType), "Unsupported WayBillType");
            }

            return new WayBillAct
            {
                WbRegId = wb.WbRegId,
                SentOn = DateTime.Now,
                Number = DocumentService.GetNextDocNumber().ToString(),
                Direction = Direction.Outgoing,
                DocumentType = docType,
                WayBill = wb,
                Company = wb.Company
            };
        }

        /// <summary>
        /// Removes a stored act in a fresh context by attaching the detached entity and marking it
        /// Deleted, which needs only its key.
        /// </summary>
        internal static void Delete(WayBillAct wba)
        {
            using (var db = new Repository())
            {
                db.Documents.Attach(wba);
                db.Entry(wba).State = System.Data.Entity.EntityState.Deleted;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Saves a new outgoing act in two steps. The waybill is first attached as Unchanged so
        /// that Add does not insert it again as a new row. The first SaveChanges assigns act.Id,
        /// which every Map method writes into the document Identity, and the serialized Body is
        /// then stored with the second SaveChanges.
        /// </summary>
        private static void Store(WayBillAct act)
        {
            using (var db = new Repository())
            {
                db.Documents.Attach(act.WayBill);
                db.Entry(act.WayBill).State = System.Data.Entity.EntityState.Unchanged;

                db.Documents.Add(act);
                db.SaveChanges();

                switch (act.DocumentType)
                {
                    case DocumentType.WayBillActType:
                        act.Body = MapWayBillAct(act).Serialize();
                        break;
                    case DocumentType.WayBillActType_v2:
                        act.Body = MapWayBillActV2(act).Serialize();
                        break;
                    case DocumentType.WayBillActType_v3:
                        act.Body = MapWayBillActV3(act).Serialize();
                        break;
                    case DocumentType.WayBillActType_v4:
                        act.Body = MapWayBillActV4(act).Serialize();
                        break;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(DocumentType), "Unsupported WayBillActType");
                }

                db.SaveChanges();
            }
        }

        /// <summary>
        /// Sends the act in the schema version given by its DocumentType, blocking on the async UTM
        /// client. A reply without a ticket Url counts as failure and leaves the act unchanged. On
        /// success, the ticket Url becomes ReplyId, the outgoing UTM document id is looked up from
        /// it, and both are persisted through Update.
        /// </summary>
        public static bool SendWayBillAct(WayBillAct act)
        {
            UtmReplyTicket ticket;
            switch (act.DocumentType)
            {
                case DocumentType.WayBillActType:
                    ticket = App.UtmClient.SendWayBillActAsync(MapWayBillAct(act)).GetAwaiter().GetResult();
                    break;
                case DocumentType.WayBillActType_v2:
                    ticket = App.UtmClient.SendWayBillActV2Async(MapWayBillActV2(act)).GetAwaiter().GetResult();
                    break;
                case DocumentType.WayBillActType_v3:
                    ticket = App.UtmClient.SendWayBillActV3Async(MapWayBillActV3(act)).GetAwaiter().GetResult();
                    break;
                case DocumentType.WayBillActType_v4:
                    ticket = App.UtmClient.SendWayBillActV4Async(MapWayBillActV4(act)).GetAwaiter().GetResult();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(DocumentType));
            }

            if (string.IsNullOrWhiteSpace(ticket?.Url))
                return false;

            act.ReplyId = ticket.Url;
            act.UtmDocId = App.UtmClient.GetOutgoingUtmDocIdAsync(ticket.Url).GetAwaiter().GetResult();
            Update(act);
            return true;
        }

        /// <summary>
        /// Wraps the act in a v2 UTM envelope owned by the local FSRAR id. SentOn must have a value
        /// because .Value is read; Create and CreateDiff both set it. Every position is copied,
        /// with InformBRegId sent as InformF2RegId.
        /// </summary>
        private static Documents MapWayBillActV2(WayBillAct act)
        {
            var doc = new Documents
            {
                Version = "1.0",
                Owner = new SenderInfo { FSRAR_ID = App.UtmRegInfo.FsrarId },
                Document = new Utm.DocBody
                {
                    ItemElementName = ItemChoiceType.WayBillAct_v2,
                    Item = new WayBillActType_v2
                    {
                        Identity = act.Id.ToString(),
                        Header = new WayBillActType_v2Header
                        {
                            ACTNUMBER = act.Number,
                            ActDate = act.SentOn.Value,
                            WBRegId = act.WbRegId,
                            IsAccept = act.IsAccepted,
                            Note = act.Note
                        },
                        Content = new List<PositionType5>()
                    }
                }
            };

            foreach (var position in act.Positions)
            {
                ((WayBillActType_v2)doc.Document.Item).Content.Add(new PositionType5
                {
                    Identity = position.Identity,
                    InformF2RegId = position.InformBRegId,
                    RealQuantity = position.RealQuantity
                });
            }

            return doc;
        }

        private static Documents MapWayBillActV3(WayBillAct act)
        {
            var doc = new Documents
            {
                Version = "1.0",
                Owner = new SenderInfo {FSRAR_ID = App.UtmRegInfo.FsrarId},
                Document = new Utm.DocBody
                {
                    ItemElementName = ItemChoiceType.WayBillAct_v3,
                    Item = new WayBillActType_v3
                    {
                        Identity = act.Id.ToString(), 
                        Header = new WayBillActType_v3Header
                        {
                            ACTNUMBER = act.Number,
                            ActDate = act.SentOn.Value,
                            WBRegId = act.WbRegId,
                            IsAccept = act.IsAccepted,
                            Note = act.Note
                        },
                        Content = new List<PositionType7>()
                    }
                }
            };

            // Only positions that carry marks are written, so an accepted or rejected act with no
            // positions, or positions whose Marks is null, produces an empty Content list. Marks
            // are copied into a new list for MarkInfo.
            foreach (var position in act.Positions)
            {
                if (position.Marks != null)
                    ((WayBillActType_v3) doc.Document.Item).Content.Add(new PositionType7
                    {
                        Identity = position.Identity,
                        InformF2RegId = position.InformBRegId,
                        RealQuantity = position.RealQuantity,
                        MarkInfo = position.Marks.ToList(),
                    });
            }

            return doc;
        }

        /// <summary>
        /// Same as the v3 mapping with the v4 types, plus a Transport block whose ChangeOwnership
        /// is always set to IsChange.
        /// </summary>
        private static Documents MapWayBillActV4(WayBillAct act)
        {
            var doc = new Documents
            {
                Version = "1.0",
                Owner = new SenderInfo { FSRAR_ID = App.UtmRegInfo.FsrarId },
                Document = new Utm.DocBody
                {
                    ItemElementName = ItemChoiceType.WayBillAct_v4,
                    Item = new WayBillActType_v4
                    {
                        Identity = act.Id.ToString(),
                        Transport = new TransportActType { ChangeOwnership = WbChangeOwnershipType1.IsChange },
                        Header = new WayBillActType_v4Header
                        {
                            ACTNUMBER = act.Number,
                            ActDate = act.SentOn.Value,
                            WBRegId = act.WbRegId,
                            IsAccept = act.IsAccepted,
                            Note = act.Note
                        },
                        Content = new List<PositionType17>()
                    }
                }
            };

            // As in v3, positions whose Marks is null are left out of the v4 content.
            foreach (var position in act.Positions)
            {
                if (position.Marks != null)
                    ((WayBillActType_v4) doc.Document.Item).Content.Add(new PositionType17
                    {
                        Identity = position.Identity,
                        InformF2RegId = position.InformBRegId,
                        RealQuantity = position.RealQuantity,
                        MarkInfo = position.Marks.ToList(),
                    });
            }

            return doc;
        }

        /// <summary>
        /// Version 1 acts have no Differences value in the header, so Accepted and Differences are
        /// both sent as Accepted and anything else as Rejected. For example, an act created by
        /// CreateDiff goes out as Accepted with its positions listed.
        /// </summary>
        private static Documents MapWayBillAct(WayBillAct act)
        {
            var doc = new Documents
            {
                Version = "1.0",
                Owner = new SenderInfo { FSRAR_ID = App.UtmRegInfo.FsrarId },
                Document = new Utm.DocBody
                {
                    ItemElementName = ItemChoiceType.WayBillAct,
                    Item = new WayBillActType
                    {
                        Identity = act.Id.ToString(),
                        Header = new WayBillActTypeHeader
                        {
                            ACTNUMBER = act.Number,
                            ActDate = act.SentOn.Value,
                            WBRegId = act.WbRegId,
                            IsAccept = act.IsAccepted == WayBillActAcceptType.Accepted || act.IsAccepted == WayBillActAcceptType.Differences
                                ? WayBillActAcceptType.Accepted
                                : WayBillActAcceptType.Rejected,
                            Note = act.Note
                        },
                        Content = new List<PositionType1>()
                    }
                }
            };

            foreach (var position in act.Positions)
            {
                ((WayBillActType)doc.Document.Item).Content.Add(new PositionType1
                {
                    Identity = position.Identity,
                    InformBRegId = position.InformBRegId,
                    RealQuantity = position.RealQuantity
                });
            }

            // When the act has no positions, a single null entry is placed in Content so the list
            // sent and serialized is never empty.
            if (!((WayBillActType)doc.Document.Item).Content.Any())
            {
                ((WayBillActType)doc.Document.Item).Content.Add(null);
            }

            return doc;
        }

        /// <summary>
        /// Saves all scalar fields of a detached act by attaching it in a new context and marking
        /// it Modified.
        /// </summary>
        private static void Update(WayBillAct wbAct)
        {
            using (var db = new Repository())
            {
                db.Documents.Attach(wbAct);
                db.Entry(wbAct).State = System.Data.Entity.EntityState.Modified;
                db.SaveChanges();
            }
        }

        /// <summary>
        /// Copies the company of the act's linked waybill onto the act, identified only by ids. The
        /// projection loads two integers instead of the entities. An act that is missing, or whose
        /// waybill has no company (id null or 0), is left untouched.
        /// </summary>
        internal static void MatchCompany(int id)
        {
            using (var db = new Repository())
            {
                var ids = db.Documents.OfType<WayBillAct>().Where(x => x.Id == id)
                    .Select(x => new
                    {
                        actId = x.Id,
                        companyId = (int?)x.WayBill.Company.Id
                    })
                    .FirstOrDefault();
                if (ids?.companyId == null || ids.companyId == 0)
                    return;

                // Stub entities carrying only keys are attached as Unchanged, so assigning Company
                // makes SaveChanges update just the act's company reference without loading or
                // rewriting either row.
                var act = new WayBillAct { Id = ids.actId };
                var company = new CompanyInfo { Id = ids.companyId.GetValueOrDefault() };

                db.Documents.Attach(act);
                db.Entry(act).State = System.Data.Entity.EntityState.Unchanged;
                db.CompanyInfos.Attach(company);
                db.Entry(company).State = System.Data.Entity.EntityState.Unchanged;
                act.Company = company;

                db.SaveChanges();
            }
        }
        #endregion

        #region Service API

        /// <summary>
        /// Accepts an incoming waybill by id. It does nothing when the waybill is not valid or
        /// cannot be confirmed, switches to the waybill's company by FSRAR id, then stores and
        /// sends an acceptance act.
        /// </summary>
        internal static void AcceptWayBillAct(int wayBillId)
        {
            var wb = WayBillService.GetValidWayBill(wayBillId);
            if (wb == null || !wb.CanBeConfirmed)
                return;
            Service.EnsureCurrentCompany(wb.Company?.FsrarId);

            var wba = CreateAccepted(wb);
            SendWayBillAct(wb, wba);
        }

        /// <summary>
        /// Mirrors AcceptWayBillAct but stores and sends a rejection act.
        /// </summary>
        internal static void RejectWayBillAct(int wayBillId)
        {
            var wb = WayBillService.GetValidWayBill(wayBillId);
            if (wb == null || !wb.CanBeConfirmed)
                return;
            Service.EnsureCurrentCompany(wb.Company?.FsrarId);

            var wba = CreateRejected(wb);
            SendWayBillAct(wb, wba);
        }

        /// <summary>
        /// Sends a differences act built from the user's view model, under the same validity checks
        /// and company switch as acceptance.
        /// </summary>
        internal static void DiffWayBillAct(WayBillActVm wayBill)
        {
            var wb = WayBillService.GetValidWayBill(wayBill.WayBillId);
            if (wb == null || !wb.CanBeConfirmed)
                return;
            Service.EnsureCurrentCompany(wb.Company?.FsrarId);

            // CreateDiff can return null; then nothing is sent and the waybill is marked faulty.
            var wba = CreateDiff(wb, wayBill);
            if (wba == null)
            {
                WayBillService.MarkWayBillAsFaulty(wb, "Ошибка при отправке акта в УТМ");
                throw new InvalidOperationException();
            }
            SendWayBillAct(wb, wba);
        }

        /// <summary>
        /// On a successful send the waybill is marked accepted for Accepted or Differences acts and
        /// rejected otherwise. On failure the act stored by Create* is deleted so no unsent act
        /// remains, the waybill is marked faulty, and InvalidOperationException is thrown to the
        /// caller.
        /// </summary>
        private static void SendWayBillAct(WayBill wb, WayBillAct wba)
        {
            if (SendWayBillAct(wba))
            {
                if (wba.IsAccepted == WayBillActAcceptType.Accepted || wba.IsAccepted == WayBillActAcceptType.Differences)
                    WayBillService.MarkWayBillAsAccepted(wb);
                else
                    WayBillService.MarkWayBillAsRejected(wb);
                return;
            }

            Delete(wba);
            WayBillService.MarkWayBillAsFaulty(wb, "Ошибка при отправке акта в УТМ");
            throw new InvalidOperationException();
        }

        #endregion

        #region Removal

        /// <summary>
        /// Deletes a sent act from the UTM. If UtmDocId was never resolved (0), the URL is derived
        /// from the ReplyId ticket; otherwise it is built from the act itself.
        /// </summary>
        public static void DeleteOutgoingFromUtm(WayBillAct act)
        {
            if (act.UtmDocId == 0)
            {
                Service.DeleteUtmDocumentAsync(Service.GetOutgoingUtmUrl(act.ReplyId)).GetAwaiter().GetResult();
                return;
            }

            Service.DeleteUtmDocumentAsync(Service.CreateOutgoingUtmUrl(act)).GetAwaiter().GetResult();
        }

        #endregion

        #region Map

        /// <summary>
        /// Reads the positions back from the stored serialized Body according to the act's schema
        /// version. Any other DocumentType throws ArgumentOutOfRangeException. The result comes
        /// from Select and is built only when enumerated.
        /// </summary>
        public static IEnumerable<WayBillActPosition> GetWayBillActPositions(WayBillAct act)
        {
            switch (act.DocumentType)
            {
                case DocumentType.WayBillActType:
                    return Map(DocumentService.FromBody<WayBillActType>(act.Body).Content);
                case DocumentType.WayBillActType_v2:
                    return Map(DocumentService.FromBody<WayBillActType_v2>(act.Body).Content);
                case DocumentType.WayBillActType_v3:
                    return Map(DocumentService.FromBody<WayBillActType_v3>(act.Body).Content);
                case DocumentType.WayBillActType_v4:
                    return Map(DocumentService.FromBody<WayBillActType_v4>(act.Body).Content);
            }
            throw new ArgumentOutOfRangeException(nameof(act.DocumentType));
        }
        
        private static IEnumerable<WayBillActPosition> Map(IEnumerable<PositionType1> content)
        {
            return content.Select(x => new WayBillActPosition
            {
                Identity = x.Identity, RealQuantity = x.RealQuantity, InformBRegId = x.InformBRegId
            });
        }

        /// <summary>
        /// For v2, v3 and v4 content, the InformF2RegId of each position is returned in
        /// InformBRegId, so callers see one field regardless of version; Marks are not read back.
        /// </summary>
        private static IEnumerable<WayBillActPosition> Map(IEnumerable<PositionType5> content)
        {
            return content.Select(x => new WayBillActPosition
            {
                Identity = x.Identity, RealQuantity = x.RealQuantity, InformBRegId = x.InformF2RegId
            });
        }
        
        private static IEnumerable<WayBillActPosition> Map(IEnumerable<PositionType7> content)
        {
            return content.Select(x => new WayBillActPosition
            {
                Identity = x.Identity, RealQuantity = x.RealQuantity, InformBRegId = x.InformF2RegId
            });
        }
        
        private static IEnumerable<WayBillActPosition> Map(IEnumerable<PositionType17> content)
        {
            return content.Select(x => new WayBillActPosition
            {
                Identity = x.Identity, RealQuantity = x.RealQuantity, InformBRegId = x.InformF2RegId
            });
        }

        #endregion

    }
}
