/*
 * Keeps a local table of counterparties in step with the Utm transport. RequestContractor sends a
 * QueryClients_v2 query for one registration id and marks the row as requested. Import later takes
 * the reply, upserts each client it lists and records the reply as an incoming document.
 * ContractorIsValid, GetContractor and IsAlreadyLoaded read that state back; IsAlreadyLoaded
 * matches the ids that Store writes. The Map methods turn a stored contractor, or a product's
 * producer fields, into the Utm organisation type picked by company type. Database methods open
 * and dispose their own Repository, except that AppendAsync checks for an existing row through the
 * caller's.
 */
using Calnorel.Egaiska.ServiceUtm.Utm;
using DataService.Data;
using DataService.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DataService.Misc;
using System.Web;
using SenderInfo = Calnorel.Egaiska.ServiceUtm.Utm.SenderInfo;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
    public class ContractorService
    {
        /// <summary>
        /// Contractors are written and saved before the reply document is stored, and each step
        /// uses its own context. If Store fails, the imported contractors stay saved while
        /// IsAlreadyLoaded still sees the reply as new. The result is true whenever no exception is
        /// thrown.
        /// </summary>
        public static bool Import(ReplyClient_v2 rc2)
        {
            ImportClients(rc2);
            Store(rc2);
            return true;
        }

        /// <summary>
        /// Проверяет, загружены ли данные по поставщику
        /// </summary>
        /// <param name="clientRegId"></param>
        public static bool ContractorIsValid(string clientRegId)
        {
            using (var repo = new Repository())
            {
                var contractor = repo.Contractors.FirstOrDefault(x => x.ClientRegId == clientRegId);

                // A row created by RequestContractor keeps the Unknown type until a reply is
                // imported, so it counts as not loaded.
                if (contractor == null || contractor.Type == ContractorType.Unknown)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// Sends a query for clientRegId unless its row already has IsRequestSent set and
        /// ignorePreviousRequests is false. The query goes out before any row is added or flagged,
        /// so if sending throws nothing is saved and a later call tries again. On success a missing
        /// row is created with only its id, and the flag is set.
        /// </summary>
        public static void RequestContractor(string clientRegId, bool ignorePreviousRequests)
        {
            using (var repo = new Repository())
            {
                var contractor = repo.Contractors.FirstOrDefault(x => x.ClientRegId == clientRegId);

                if (contractor != null && contractor.IsRequestSent && !ignorePreviousRequests)
                {
                    return;
                }

                // Dispatch to Utm
                SendRequestContractorToUtm(clientRegId);

                if (contractor == null)
                {
                    contractor = new Contractor
                    {
                        ClientRegId = clientRegId,
                    };
                    repo.Contractors.Add(contractor);
                }

                contractor.IsRequestSent = true;

                repo.SaveChanges();
            }
        }

        /// <summary>
        /// Requests a company met in a document as a counterparty, unless it is already among the
        /// contractors; the request runs in the background, so the caller's save does not wait for it.
        /// </summary>
        public static Task AppendAsync(CompanyInfo company, Repository repo)
        {
            // A null company, an empty FsrarId or an id that already has any row, requested or
            // loaded, ends here with a task that is already completed.
            var clientRegId = company?.FsrarId;
            if (string.IsNullOrEmpty(clientRegId) || repo.Contractors.Any(x => x.ClientRegId == clientRegId))
                return Task.CompletedTask;

            // The passed repo is used only above, on the calling thread. The background work goes
            // through RequestContractor, which opens its own Repository, and exceptions from it
            // are logged rather than rethrown.
            return Task.Run(() =>
            {
                try
                {
                    RequestContractor(clientRegId, false);
                }
                catch (Exception e)
                {
                    Logger.LogError(e);
                }
            });
        }

        /// <summary>
        /// Returns null when no row has this id; the returned entity comes from a context that is
        /// disposed before the return.
        /// </summary>
        public static Contractor GetContractor(string clientRegId)
        {
            using (var repo = new Repository())
            {
                return repo.Contractors.FirstOrDefault(x => x.ClientRegId == clientRegId);
            }
        }

        /// <summary>
        /// Формирует описание запрашиваемого клиента
        /// </summary>
        public static OrgInfo_v2 Map(Contractor contractor)
        {
            object item;

            // UL carries INN, KPP and region code, and FL carries INN and region but no KPP. FO
            // has no INN and an address without region, and TS puts the stored Inn into TSNUM. A
            // row still of Unknown type, which ContractorIsValid reports as not loaded, falls to
            // the default branch and throws.
            switch (contractor.Type)
            {
                case ContractorType.UL:
                    item = new ULType
                    {
                        ClientRegId = contractor.ClientRegId,
                        FullName = contractor.FullName,
                        ShortName = contractor.ShortName,
                        INN = contractor.Inn,
                        KPP = contractor.Kpp,
                        address = new OrgAddressTypeULFL
                        {
                            Country = contractor.Country,
                            RegionCode = contractor.RegionCode,
                            description = contractor.AddrDescription,
                        },
                    };
                    break;
                case ContractorType.FL:
                    item = new FLType
                    {
                        ClientRegId = contractor.ClientRegId,
                        FullName = contractor.FullName,
                        ShortName = contractor.ShortName,
                        INN = contractor.Inn,
                        address = new OrgAddressTypeULFL
                        {
                            Country = contractor.Country,
                            RegionCode = contractor.RegionCode,
                            description = contractor.AddrDescription,
                        },
                    };
                    break;
                case ContractorType.FO:
                    item = new FOType
                    {
                        ClientRegId = contractor.ClientRegId,
                        FullName = contractor.FullName,
                        ShortName = contractor.ShortName,
                        address = new OrgAddressTypeFOTS
                        {
                            Country = contractor.Country,
                            description = contractor.AddrDescription,
                        },
                    };
                    break;
                case ContractorType.TS:
                    item = new TSType
                    {
                        ClientRegId = contractor.ClientRegId,
                        FullName = contractor.FullName,
                        ShortName = contractor.ShortName,
                        TSNUM = contractor.Inn,
                        address = new OrgAddressTypeFOTS
                        {
                            Country = contractor.Country,
                            description = contractor.AddrDescription,
                        },
                    };
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Type");
            }

            return new OrgInfo_v2
            {
                Item = item,
            };
        }

        public static OrgInfoRus_v2 MapRus(Contractor contractor)
        {
            object item;

            // Only UL and FL are handled here, so FO, TS and Unknown contractors throw
            // ArgumentOutOfRangeException.
            switch (contractor.Type)
            {
                case ContractorType.UL:
                    item = new ULType
                    {
                        ClientRegId = contractor.ClientRegId,
                        FullName = contractor.FullName,
                        ShortName = contractor.ShortName,
                        INN = contractor.Inn,
                        KPP = contractor.Kpp,
                        address = new OrgAddressTypeULFL
                        {
                            Country = contractor.Country,
                            RegionCode = contractor.RegionCode,
                            description = contractor.AddrDescription,
                        },
                    };
                    break;
                case ContractorType.FL:
                    item = new FLType
                    {
                        ClientRegId = contractor.ClientRegId,
                        FullName = contractor.FullName,
                        ShortName = contractor.ShortName,
                        INN = contractor.Inn,
                        address = new OrgAddressTypeULFL
                        {
                            Country = contractor.Country,
                            RegionCode = contractor.RegionCode,
                            description = contractor.AddrDescription,
                        },
                    };
                    break;
                default:
                    throw new ArgumentOutOfRangeException("Type");
            }

            return new OrgInfoRus_v2
            {
                Item = item,
            };
        }

        public static bool IsAlreadyLoaded(ReplyClient_v2 rc2)
        {
            using (var repo = new Repository())
            {
                // Matches the reply's UtmDocId and ReplyId against the UtmDocId and TransportId
                // that Store writes, so a reply imported once is found here afterwards.
                return repo.Documents.OfType<ReplyClientM>()
                    .Any(x => x.UtmDocId == rc2.ParentDoc.UtmDocId && x.TransportId == rc2.ParentDoc.ReplyId);
            }
        }

        public static object MapProducer(Product prod)
        {
            // Mirrors Map for a product's producer fields, switching on ProducerType; the
            // product's Inn goes to INN or TSNUM and its Kpp to KPP.
            switch (prod.ProducerType)
            {
                case CompanyType.UL:
                    return new ULType
                    {
                        ClientRegId = prod.ProducerClientRegId,
                        FullName = prod.ProducerName,
                        ShortName = prod.ProducerShortName,
                        INN = prod.Inn,
                        KPP = prod.Kpp,
                        address = new OrgAddressTypeULFL
                        {
                            Country = prod.ProducerCountry,
                            RegionCode = prod.ProducerRegionCode,
                            description = prod.ProducerAddrDescription,
                        },
                    };
                case CompanyType.FL:
                    return new FLType
                    {
                        ClientRegId = prod.ProducerClientRegId,
                        FullName = prod.ProducerName,
                        ShortName = prod.ProducerShortName,
                        INN = prod.Inn,
                        address = new OrgAddressTypeULFL
                        {
                            Country = prod.ProducerCountry,
                            RegionCode = prod.ProducerRegionCode,
                            description = prod.ProducerAddrDescription,
                        },
                    };
                case CompanyType.FO:
                    return new FOType
                    {
                        ClientRegId = prod.ProducerClientRegId,
                        FullName = prod.ProducerName,
                        ShortName = prod.ProducerShortName,
                        address = new OrgAddressTypeFOTS
                        {
                            Country = prod.ProducerCountry,
                            description = prod.ProducerAddrDescription,
                        },
                    };
                case CompanyType.TS:
                    return new TSType
                    {
                        ClientRegId = prod.ProducerClientRegId,
                        FullName = prod.ProducerName,
                        ShortName = prod.ProducerShortName,
                        TSNUM = prod.Inn,
                        address = new OrgAddressTypeFOTS
                        {
                            Country = prod.ProducerCountry,
                            description = prod.ProducerAddrDescription,
                        },
                    };
                default:
                    throw new ArgumentOutOfRangeException("ProducerType");
            }
        }

        private static void SendRequestContractorToUtm(
            string clientRegId)
        {
            var document = CreateQueryClientsV2(clientRegId);

            try
            {
                // Blocks the calling thread for at most 60000 ms while the async query runs.
                App.UtmClient.QueryClientsV2Async(document).Wait(60000);
            }
            catch (AggregateException aggrEx)
            {
                // Wait wraps a failure in an AggregateException, so the inner exception is
                // rethrown and callers see the original error type.
                throw aggrEx.InnerException;
            }
        }

        private static Documents CreateQueryClientsV2(string clientRegId)
        {
            // The owner is this installation's FSRAR id from App.UtmRegInfo. The body holds one
            // parameter, named as shown, whose value is the registration id being asked for.
            return new Documents
            {
                Version = "1.0",
                Owner = new SenderInfo
                {
                    FSRAR_ID = App.UtmRegInfo.FsrarId,
                },
                Document = new Utm.DocBody
                {
                    ItemElementName = ItemChoiceType.QueryClients_v2,
                    Item = new QueryParameters
                    {
                        Parameters = new List<Parameter>
                        {
                            new Parameter
                            {
                                Name = "СИО",
                                Value = clientRegId,
                            },
                        },
                    },
                },
            };
        }

        private static ContractorType MapContractorType(object item)
        {
            // FL, UL and TS are recognised by their reply classes and FO by FOType itself. Any
            // other item gives Unknown, which ContractorIsValid treats as not loaded.
            if (item is FLReplyType)
                return ContractorType.FL;
            if (item is ULReplyType)
                return ContractorType.UL;
            if (item is TSReplyType)
                return ContractorType.TS;
            if (item is FOType)
                return ContractorType.FO;
            return ContractorType.Unknown;
        }

        private static void ImportClients(ReplyClient_v2 rc2)
        {
            using (var repo = new Repository())
            {
                foreach (var client in rc2.Clients)
                {
                    // Every reply item must implement IOrgType, otherwise this cast throws. In
                    // that case nothing from the reply is saved, because SaveChanges runs only
                    // after the loop.
                    var orgType = (IOrgType)client.OrgInfoV2.Item;
                    var clientRegId = orgType.GetClientRegId();

                    // Upsert by registration id: an existing row, including one created by
                    // RequestContractor, is overwritten with the reply's data, and a missing one
                    // is added.
                    var contractor = repo.Contractors.FirstOrDefault(x => x.ClientRegId == clientRegId);
                    if (contractor == null)
                    {
                        contractor = new Contractor
                        {
                            ClientRegId = clientRegId,
                        };
                        repo.Contractors.Add(contractor);
                    }

                    // Setting the type here moves a requested row out of Unknown for the four
                    // recognised item types.
                    contractor.Type = MapContractorType(client.OrgInfoV2.Item);
                    contractor.FullName = orgType.GetFullName();
                    contractor.ShortName = orgType.GetShortName();
                    contractor.Inn = orgType.GetINN();
                    contractor.Kpp = orgType.GetKPP();
                    var address = orgType.GetAddress();
                    contractor.Country = address.Country;
                    contractor.RegionCode = address.RegionCode;
                    contractor.AddrDescription = address.description;
                }

                // One save covers every client in the reply, so they are written together.
                repo.SaveChanges();
            }
        }

        private static void Store(ReplyClient_v2 rc2)
        {
            using (var repo = new Repository())
            {
                // Recorded as an incoming ReplyClient_v2 document received at local time, with the
                // reply owner's FSRAR id. It is tied to this installation's company, which
                // EnsureCompanyExists supplies using the same repo.
                var reply = new ReplyClientM
                {
                    TransportId = rc2.ParentDoc.ReplyId,
                    UtmDocId = rc2.ParentDoc.UtmDocId,
                    ReceivedOn = DateTime.Now,
                    Company = CompanyInfos.CompanyInfoService.EnsureCompanyExists(CompanyInfos.CompanyInfoService.Create(App.UtmRegInfo), repo),
                    Direction = global::DataService.Model.Direction.Incoming,
                    DocumentType = DocumentType.ReplyClient_v2,
                    OwnerFsrarId = rc2.ParentDoc.Owner.FSRAR_ID,
                };
                repo.Documents.Add(reply);

                repo.SaveChanges();
            }
        }
    }
}
