/*
 * Builds outgoing stock documents for the UTM: transfers between warehouse and shop floor,
 * write-off acts and shop write-offs. It also turns a received transfer-from-shop body back into
 * stock items. Sending follows one order. A system-model document is stored first so that it has
 * an Id. A UTM message is then built with that Id as its Identity and a fresh document number, and
 * sent synchronously. On success the serialized body, reply URL and number are written back to the
 * stored document, and the rests are refreshed. If the send fails, the stored document is deleted
 * and the inner exception is rethrown.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Migrations;
using System.Data.Entity.Validation;
using System.Globalization;
using System.Linq;
using System.Xml.Serialization;
using Calnorel.Egaiska.ServiceUtm.Misc;
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using Calnorel.Egaiska.ServiceUtm.Services.Products;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services.Rests {
    internal static partial class RestsService {
        #region TransferFromShop

        /// <summary>
        /// Loads products for all position codes, then pairs each position with each product that
        /// has the same code, which works as an inner join. A position whose code has no product is
        /// dropped, and a code held by two products yields two stock items. decimal.Parse throws if
        /// a product's Capacity is null or not an invariant-culture number.
        /// </summary>
        private static IEnumerable<StockItemVm> TransferFromShopPositions(TransferFromShop doc, Repository repo) {
            var positions = doc.Body.FromBody<TransferFromShopType>().Content;

            List<string> alcCodes = positions.Select(x => x.ProductCode).ToList();
            // Codes are queried in batches of 300 so that no single Contains list grows with the
            // document size. Each batch runs as its own query, and the results are concatenated.
            var matches = alcCodes.Chunk(300)
                .SelectMany(chunked => repo.Set<Product>().Where(p => chunked.Contains(p.AlcCode)).ToList())
                .ToList();

            // Unit of measure follows capacity: "0.5" parses to 0.5 and gives "ШТ", while "0"
            // gives "ДАЛ". Price is always zero here because a transfer body carries no price.
            var stockItems =
                positions.SelectMany(pt => matches, (pt, prod) => new { pt, prod })
                    .Where(a => a.pt.ProductCode == a.prod.AlcCode)
                    .Select(a => new StockItemVm {
                        AlcCode = a.pt.ProductCode,
                        Quantity = a.pt.Quantity,
                        FullName = a.prod.FullName,
                        Capacity = decimal.Parse(a.prod.Capacity, CultureInfo.InvariantCulture),
                        InformBRegId = a.pt.InformF2.F2RegId,
                        UnitOfMeasure = decimal.Parse(a.prod.Capacity, CultureInfo.InvariantCulture) == decimal.Zero ? "ДАЛ" : "ШТ",
                        Price = decimal.Zero,
                        ProductCode = a.prod.ProductVCode
                    }).ToList();

            return stockItems;
        }

        #endregion

        #region TransferTo Shop

        /// <summary>
        /// The empty document is stored before the UTM message is built because the message needs
        /// the stored Id as its Identity.
        /// </summary>
        internal static void TransferToShop(IEnumerable<StockItemVm> items, string fsrarId) {
            Service.EnsureCurrentCompany(fsrarId);
            var doc = DocumentService.Store(CreateTransferToShop());
            var doc2 = CreateTransferToShop(items, doc.Id);
            try {
                // Blocking on Result wraps any failure of the send in an AggregateException, which
                // the catch below handles.
                var repl = App.UtmClient.TransferToShopAsync(doc2).Result;
                // Body, reply URL and number are filled in only after the UTM accepted the
                // message. A failed send therefore never leaves a stored body.
                doc.Body = doc2.Serialize();
                doc.ReplyId = repl.Url;
                // The number is read back from the header built by CreateTransferToShop, so the
                // stored document and the sent message carry the same transfer number.
                doc.Number = ((TransferToShopType) doc2.Document.Item).Header.TransferNumber;
                DocumentService.Update(doc);
                // Update must run before this call so that the import sees the saved body. A null
                // company id is passed on as 0.
                RestsDocImportOrUpdate(doc.Company_Id.GetValueOrDefault(), doc.Id);
            }
            catch (AggregateException e) {
                // Removes the placeholder document stored above, so a failed send leaves no empty
                // record behind.
                DocumentService.Delete(doc);
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Подготовка перемещения в торговый зал
        /// </summary>
        /// <returns>Документ перемещения в торковый зал в модели системы</returns>
        public static TransferToShop CreateTransferToShop() {
            // The company is resolved from the FSRAR ID of the registered UTM. CreatedOn and
            // SentOn both get the same moment of creation, before anything is sent.
            var res = new TransferToShop {
                CreatedOn = DateTime.Now,
                Company_Id = CompanyInfoService.GetCompanyByFsrarId(App.UtmRegInfo.FsrarId).Id,
                Direction = Direction.Outgoing,
                DocumentType = DocumentType.TransferToShopType,
                SentOn = DateTime.Now
            };
            return res;
        }

        /// <summary>
        /// Упаковка перемещения в торговый зал в сообщения УТМ
        /// </summary>
        /// <param name="items">Позиции перемещения</param>
        /// <returns>Документ перемещения в торковый зал в модели УТМ</returns>
        public static Utm.Documents CreateTransferToShop(IEnumerable<StockItemVm> items, int docId) {
            // Each call draws a new number from GetNextDocNumber for TransferNumber. Positions are
            // numbered from 1 in enumeration order, so three items get identities "1", "2" and
            // "3". MarkInfo is left null on every position.
            var postPartRq = new Utm.Documents {
                Version = "1.0",
                Owner = new SenderInfo { FSRAR_ID = App.UtmRegInfo.FsrarId },
                Document = new Utm.DocBody() {
                    ItemElementName = ItemChoiceType.TransferToShop,
                    Item = new TransferToShopType() {
                        Identity = docId.ToString(),
                        Header = new TransferToShopTypeHeader() {
                            TransferDate = DateTime.Now,
                            TransferNumber = DocumentService.GetNextDocNumber().ToString()
                        },
                        Content = items.Select((x, index) => new TransferToShopPositionType() {
                            Identity = (index + 1).ToString(),
                            ProductCode = x.AlcCode,
                            Quantity = x.Quantity,
                            InformF2 = new InformF2TypeItem {
                                F2RegId = x.InformBRegId,
                                MarkInfo = null
                            }
                        }).ToList()
                    }
                }
            };
            return postPartRq;
        }

        #endregion

        #region TransferFromShop

        /// <summary>
        /// Подготовка перемещения из торгового зала
        /// </summary>
        /// <returns>Документ перемещения из торгового зала в модели системы</returns>
        public static TransferFromShop CreateTransferFromShop() {
            // Same as CreateTransferToShop, except for the entity type and the
            // TransferFromShopType document type.
            var res = new TransferFromShop {
                CreatedOn = DateTime.Now,
                Company_Id = CompanyInfoService.GetCompanyByFsrarId(App.UtmRegInfo.FsrarId).Id,
                Direction = Direction.Outgoing,
                DocumentType = DocumentType.TransferFromShopType,
                SentOn = DateTime.Now
            };
            return res;
        }

        /// <summary>
        /// Упаковка перемещения из торгового зала в сообщения УТМ
        /// </summary>
        /// <param name="items">Позиции перемещения</param>
        /// <returns>Документ перемещения из торгового зала в модели УТМ</returns>
        public static Utm.Documents CreateTransferFromShop(IEnumerable<StockItemVm> items, int docId) {
            // Mirrors the to-shop builder field by field, using the from-shop choice element and
            // types. The same numbering rules apply: a new document number per call and position
            // identities starting at 1.
            var postPartRq = new Utm.Documents {
                Version = "1.0",
                Owner = new SenderInfo { FSRAR_ID = App.UtmRegInfo.FsrarId },
                Document = new Utm.DocBody() {
                    ItemElementName = ItemChoiceType.TransferFromShop,
                    Item = new TransferFromShopType() {
                        Identity = docId.ToString(),
                        Header = new TransferFromShopTypeHeader() {
                            TransferDate = DateTime.Now,
                            TransferNumber = DocumentService.GetNextDocNumber().ToString()
                        },
                        Content = items.Select((x, index) => new TransferFromShopPositionType() {
                            Identity = (index + 1).ToString(),
                            ProductCode = x.AlcCode,
                            Quantity = x.Quantity,
                            InformF2 = new InformF2TypeItem {
                                F2RegId = x.InformBRegId,
                                MarkInfo = null
                            }
                        }).ToList()
                    }
                }
            };
            return postPartRq;
        }

        #endregion

        #region Акт списания

        /// <summary>
        /// Упаковка списания из торгового зала в сообщения УТМ
        /// </summary>
        /// <param name="swo">Список остатков торгового зала для списания</param>
        /// <param name="companyId">Идентификатор юридического лица, в т.ч. склада, которому принадлежит торговый зал, идентификатор в СУБД локальном экземпляре</param>
        internal static void ShopWriteOff(ShopWriteOffVm swo, int companyId) {
            // Checks the company by its local database id. The transfer path checks it by FSRAR ID
            // instead.
            Service.EnsureCurrentCompany(companyId);
            
            // Keeps only requested items whose alcohol code exists in the company's shop rests.
            // Quantity and price come from the request, and the product comes from the rests.
            var replyItems = MatchShopRests<StockItemVm>(swo.Items, companyId, x => x.AlcCode, x => x.Quantity, x => x.Price);

            // When nothing matches, nothing is stored or sent, and the method returns without
            // reporting it.
            if (!replyItems.Any())
                return;

            var doc = DocumentService.Store(CreateActWriteOffShop());
            // The numeric write-off type is mapped here. An unknown value throws before the send,
            // but after the placeholder document has already been stored.
            var doc2 = CreateActWriteOffShop(replyItems, MapWriteOffType(swo.WriteOffType), swo.Note,
                doc.Id);

            try {
                // Blocking on Result wraps send failures in an AggregateException, which the catch
                // below handles.
                var repl = App.UtmClient.SendActWriteOffShopAsync(doc2).Result;

                doc.Body = doc2.Serialize();
                doc.ReplyId = repl.Url;
                // The stored number is taken from the act header, so it matches the number in the
                // sent act.
                doc.Number = ((ActWriteOffShopType_v2) doc2.Document.Item).Header.ActNumber;
                DocumentService.Update(doc);

                RestsDocImportOrUpdate(doc.Company_Id.GetValueOrDefault(), doc.Id);
            }
            catch (AggregateException e) {
                // Deletes the placeholder stored before the send so that a failed act leaves no
                // record.
                DocumentService.Delete(doc);
                throw e.InnerException;
            }
        }

        /// <summary>
        /// Only persists the version 3 act locally and returns its new Id. Nothing is sent to the
        /// UTM here.
        /// </summary>
        public static int SaveActWriteOff_v3(ActWriteOffV3 writeOffDoc) {
            var savedDoc = DocumentService.Store(writeOffDoc);
            return savedDoc.Id;
        }

        /// <summary>
        /// Cross-joins every rest product with every requested item and keeps pairs with equal
        /// alcohol codes. Output follows rest order first, then item order. The selectors run once
        /// per pair. For example, rests A and B with items B (quantity 2) and C (quantity 1) give
        /// one position: product B, quantity 2. An item with no rest is dropped.
        /// </summary>
        public static IEnumerable<ShopReplyPosition> MatchShopRests<T>(
            IEnumerable<T> items,
            int companyId,
            Func<T, string> getAlcCode,
            Func<T, decimal> getQuantity,
            Func<T, decimal> getPrice) {
            var allShops = GetOriginalShopRests(companyId);

            var replyItems =
                allShops.Products.SelectMany(p => items, (p, i) => new { p, i })
                        // совпадение по алкокоду.
                        .Where(a => a.p.Product.AlcCode == getAlcCode(a.i))
                        .Select(a => new ShopReplyPosition {
                            Quantity = getQuantity(a.i),
                            Product = a.p.Product,
                            Price = getPrice(a.i)
                        })
                        .ToList();
            return replyItems;
        }

        /// <summary>
        /// This and the three factories below differ only in entity type and DocumentType. Each
        /// resolves the company from the UTM's FSRAR ID and stamps CreatedOn and SentOn with the
        /// current time.
        /// </summary>
        public static ActWriteOffV2 CreateActWriteOff() {
            var res = new ActWriteOffV2() {
                CreatedOn = DateTime.Now,
                Company_Id = CompanyInfoService.GetCompanyByFsrarId(App.UtmRegInfo.FsrarId).Id,
                Direction = Direction.Outgoing,
                DocumentType = DocumentType.ActWriteOffType_v2,
                SentOn = DateTime.Now
            };
            return res;
        }

        public static ActWriteOffV3 CreateActWriteOff_v3() {
            var res = new ActWriteOffV3 {
                CreatedOn = DateTime.Now,
                Company_Id = CompanyInfoService.GetCompanyByFsrarId(App.UtmRegInfo.FsrarId).Id,
                Direction = Direction.Outgoing,
                DocumentType = DocumentType.ActWriteOffType_v3,
                SentOn = DateTime.Now
            };
            return res;
        }

        public static ActWriteOffShopV2 CreateActWriteOffShop() {
            var res = new ActWriteOffShopV2() {
                CreatedOn = DateTime.Now,
                Company_Id = CompanyInfoService.GetCompanyByFsrarId(App.UtmRegInfo.FsrarId).Id,
                Direction = Direction.Outgoing,
                DocumentType = DocumentType.ActWriteOffShopType_v2,
                SentOn = DateTime.Now
            };
            return res;
        }

        public static ActChargeOnShopV2 CreateActChargeOnShop() {
            var res = new ActChargeOnShopV2() {
                CreatedOn = DateTime.Now,
                Company_Id = CompanyInfoService.GetCompanyByFsrarId(App.UtmRegInfo.FsrarId).Id,
                Direction = Direction.Outgoing,
                DocumentType = DocumentType.ActChargeOnShopType_v2,
                SentOn = DateTime.Now
            };
            return res;
        }

        /// <summary>
        /// Maps codes 0 to 8 in order onto the UTM write-off types, so 4 gives Порча. Any other
        /// value throws InvalidOperationException, and its message contains the value.
        /// </summary>
        public static TypeWriteOff1 MapWriteOffType(int writeOffType) {
            switch (writeOffType) {
                case 0:
                    return TypeWriteOff1.Реализация;
                case 1:
                    return TypeWriteOff1.Пересортица;
                case 2:
                    return TypeWriteOff1.Недостача;
                case 3:
                    return TypeWriteOff1.Уценка;
                case 4:
                    return TypeWriteOff1.Порча;
                case 5:
                    return TypeWriteOff1.Потери;
                case 6:
                    return TypeWriteOff1.Проверки;
                case 7:
                    return TypeWriteOff1.Арест;
                case 8:
                    return TypeWriteOff1.Иныецели;
                default:
                    throw new InvalidOperationException(string.Format("Выбран недопустимый тип списания: {0}", writeOffType));
            }
        }

        /// <summary>
        /// Maps each reason onto the same-named UTM type. A value outside the listed reasons throws
        /// ArgumentOutOfRangeException naming the parameter.
        /// </summary>
        public static TypeWriteOff1 MapWriteOffType(WriteOffReason reason) {
            switch(reason) {
                
                case WriteOffReason.Арест:
                    return TypeWriteOff1.Арест;
                case WriteOffReason.Иныецели:
                    return TypeWriteOff1.Иныецели;
                case WriteOffReason.Недостача:
                    return TypeWriteOff1.Недостача;
                case WriteOffReason.Пересортица:
                    return TypeWriteOff1.Пересортица;
                case WriteOffReason.Порча:
                    return TypeWriteOff1.Порча;
                case WriteOffReason.Потери:
                    return TypeWriteOff1.Потери;
                case WriteOffReason.Проверки:
                    return TypeWriteOff1.Проверки;
                case WriteOffReason.Реализация:
                    return TypeWriteOff1.Реализация;
                case WriteOffReason.Уценка:
                    return TypeWriteOff1.Уценка;
                default:
                    throw new ArgumentOutOfRangeException("reason");
            }
        }

        /// <summary>
        /// Builds a version 2 act. A position with null Marks gets a null MarkCodeInfo, and
        /// otherwise its marks are copied into a list. Position identities start at 1, and the act
        /// number is drawn afresh per call.
        /// </summary>
        public static Utm.Documents CreateActWriteOff(IEnumerable<WriteOffPosition> items, TypeWriteOff1 twof, string note,
            int docId) {
            var postPartRq = new Utm.Documents {
                Version = "1.0",
                Owner = new SenderInfo { FSRAR_ID = App.UtmRegInfo.FsrarId },
                Document = new Utm.DocBody() {
                    ItemElementName = ItemChoiceType.ActWriteOff_v2,
                    Item = new ActWriteOffType_v2() {
                        Identity = docId.ToString(),
                        Header = new ActWriteOffType_v2Header() {
                            ActNumber = DocumentService.GetNextDocNumber().ToString(),
                            ActDate = DateTime.Now,
                            Note = note,
                            TypeWriteOff = twof
                        },
                        Content = items.Select((x, index) => new ActWriteOffPositionType1() {
                            Identity = (index + 1).ToString(),
                            Quantity = x.Quantity,
                            MarkCodeInfo = x.Marks?.ToList(),
                            InformF1F2 = new InformF1F2() {
                                Item = new InformF2TypeItem() {
                                    F2RegId = x.F2RegId,
                                    MarkInfo = null
                                }
                            }
                        }).ToList()
                    }
                }
            };
            return postPartRq;
        }

        public static Utm.Documents CreateActWriteOff_v3(IEnumerable<WriteOffPosition> items, TypeWriteOff1 twof, string note,
            int docId) {
            // Only a sale write-off (Реализация) carries SumSale, computed as price times
            // quantity; for example, 250 × 2 gives 500. The other branch builds the same act
            // without SumSale.
            if (twof == TypeWriteOff1.Реализация) {
                var postPartRq = new Utm.Documents {
                    Version = "1.0",
                    Owner = new SenderInfo {
                        FSRAR_ID = App.UtmRegInfo.FsrarId
                    },
                    Document = new Utm.DocBody {
                        ItemElementName = ItemChoiceType.ActWriteOff_v3,
                        Item = new ActWriteOffType_v3 {
                            Identity = docId.ToString(),
                            Header = new ActWriteOffType_v3Header {
                                ActNumber = DocumentService.GetNextDocNumber().ToString(),
                                ActDate = DateTime.Now,
                                Note = note,
                                TypeWriteOff = twof
                            },
                            Content = items.Select((x, index) => new ActWriteOffPositionType2() {
                                Identity = (index + 1).ToString(),
                                Quantity = x.Quantity,
                                MarkCodeInfo = x.Marks?.ToList(),
                                SumSale = x.Price * x.Quantity,
                                InformF1F2 = new InformF1F21 {
                                    Item = new InformF2TypeItem {
                                        F2RegId = x.F2RegId,
                                        MarkInfo = null
                                    }
                                }
                            }).ToList()
                        }
                    }
                };
                return postPartRq;
            }
            else {
                // For every non-sale type the positions omit SumSale. Otherwise this branch
                // matches the sale branch field for field.
                var postPartRq = new Utm.Documents {
                    Version = "1.0",
                    Owner = new SenderInfo { FSRAR_ID = App.UtmRegInfo.FsrarId },
                    Document = new Utm.DocBody() {
                        ItemElementName = ItemChoiceType.ActWriteOff_v3,
                        Item = new ActWriteOffType_v3() {
                            Identity = docId.ToString(),
                            Header = new ActWriteOffType_v3Header() {
                                ActNumber = DocumentService.GetNextDocNumber().ToString(),
                                ActDate = DateTime.Now,
                                Note = note,
                                TypeWriteOff = twof
                            },
                            Content = items.Select((x, index) => new ActWriteOffPositionType2() {
                                Identity = (index + 1).ToString(),
                                Quantity = x.Quantity,
                                MarkCodeInfo = x.Marks?.ToList(),
                                InformF1F2 = new InformF1F21() {
                                    Item = new InformF2TypeItem() {
                                        F2RegId = x.F2RegId,
                                        MarkInfo = null
                                    }
                                }
                            }).ToList()
                        }
                    }
                };
                return postPartRq;
            }
        }

        /// <summary>
        /// Unlike the version 3 act, SumSale is set for every write-off type as price times
        /// quantity. Each position's product block is built from the matched rest product via
        /// ProductService.
        /// </summary>
        public static Utm.Documents CreateActWriteOffShop(IEnumerable<ShopReplyPosition> items, TypeWriteOff1 twof,
            string note, int docId) {
            var postPartRq = new Utm.Documents {
                Version = "1.0",
                Owner = new SenderInfo { FSRAR_ID = App.UtmRegInfo.FsrarId },
                Document = new Utm.DocBody() {
                    ItemElementName = ItemChoiceType.ActWriteOffShop_v2,
                    Item = new ActWriteOffShopType_v2() {
                        Identity = docId.ToString(),
                        Header = new ActWriteOffShopType_v2Header() {
                            ActNumber = DocumentService.GetNextDocNumber().ToString(),
                            ActDate = DateTime.Now,
                            Note = note,
                            TypeWriteOff = twof
                        },
                        Content = items.Select((x, index) => new ActWriteOffShopPositionType() {
                            Identity = (index + 1).ToString(),
                            Quantity = x.Quantity,
                            SumSale = x.Price * x.Quantity,
                            Product = ProductService.CreateProductInfoV2(x.Product),
                            MarkCodeInfo = x.Marks?.ToList()
                        }).ToList()
                    }
                }
            };
            return postPartRq;
        }

        #endregion
    }
}
