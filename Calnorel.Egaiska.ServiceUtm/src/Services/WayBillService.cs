/*
 * Stores waybills for the v1 to v4 schemas in the local database and exchanges them with the
 * transport module behind App.UtmClient. Incoming waybills are checked with IsAlreadyLoaded and
 * stored by Import, which maps the header into a WayBill row, fills its registration id through
 * MatchInformBReg, resolves the consignee company and adds products. ReturnWayBill first reserves
 * a row for its Id. It then lets a per-version builder swap shipper and consignee and fill
 * positions from the base waybill and its registration document, sends the result, and overwrites
 * the reserved row with the outgoing record. Status changes go through Update, and each storage
 * helper opens its own Repository. Calls to the transport client are waited on with
 * GetAwaiter().GetResult(), except the repeal send in RequestRepealWBAsync, which is awaited.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using Calnorel.Egaiska.ServiceUtm.Services.Products;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Misc;
using DataService.Model;
using TranType = Calnorel.Egaiska.ServiceUtm.ViewModel.TranType;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
	/// <summary>
	/// Every member is static and the class declares no fields, so nothing is shared between calls
	/// except the database and the App-level client and registration data.
	/// </summary>
	internal class WayBillService
	{
		#region Internal Methods

		/// <summary>
		/// Removes a document row by key without loading it first, so the row's other columns are
		/// never read. If no row has this Id, SaveChanges affects zero rows, which Entity Framework
		/// reports as a concurrency exception.
		/// </summary>
		private static void Delete(int id)
		{
			using (var context = new Repository())
			{
				// A stub carrying only the key is enough, because a delete statement needs nothing
				// but the primary key.
				var wb = new WayBill
						 {
							 Id = id
						 };
				// Attaching puts the stub in the context as Unchanged; only after that can its
				// state be switched to Deleted so that SaveChanges emits a delete for this Id.
				context.Documents.Attach(wb);
				context.Entry(wb).State = EntityState.Deleted;
				context.SaveChanges();
			}
		}

		/// <summary>
		/// Inserts the waybill and returns the Id the database generated, which Entity Framework
		/// writes back into outWb during SaveChanges. ReturnWayBill calls this with an empty
		/// WayBill just to reserve that Id.
		/// </summary>
		private static int Store(WayBill outWb)
		{
			using (var context = new Repository())
			{
				// Add marks outWb, together with any new objects it references, for insertion in
				// this context.
				context.Documents.Add(outWb);
				context.SaveChanges();
				return outWb.Id;
			}
		}

		#endregion

		#region Import From ГЕ-АИС

		/// <summary>
		/// Builds the local record of a v2 return that has just been sent. Header fields and Total
		/// come from Create, and the body is the full envelope serialized. Company and Company_Id
		/// are both set from the base waybill's company. Id stays unset here; ReturnWayBillV1
		/// assigns the reserved Id before calling Update.
		/// </summary>
		private static WayBill CreateOutgoingWayBill(WayBillType_v2 wbt, CompanyInfo company, UtmReplyTicket result)
		{
			var wayBill = Create(wbt);
			wayBill.OwnerFsrarId = company.FsrarId;
			// The timestamp is local time from DateTime.Now, as are the other time fields this
			// service writes.
			wayBill.SentOn = DateTime.Now;
			wayBill.Direction = Direction.Outgoing;
			wayBill.DocumentType = DocumentType.WayBillType_v2;
			// The envelope is built again by Map with the registered module's FSRAR id as owner,
			// the same shape SendWayBill transmitted, and is then serialized into Body.
			wayBill.Body = Map(wbt).Serialize();
			wayBill.Company = company;
			wayBill.Company_Id = company.Id;
			// ReplyId keeps the reply URL from the transport module; the same URL is used just
			// below to look up the module's document id.
			wayBill.ReplyId = result.Url;
			// Blocks until the transport module returns the document id for the reply URL.
			wayBill.UtmDocId = App.UtmClient.GetOutgoingUtmDocIdAsync(result.Url).GetAwaiter().GetResult();
			return wayBill;
		}

		/// <summary>
		/// Same steps as the v2 overload but tagged WayBillType_v3; ReturnWayBillV2 and
		/// ReturnWayBillV3 both end here because both produce a v3 document.
		/// </summary>
		private static WayBill CreateOutgoingWayBill(WayBillType_v3 wbt, CompanyInfo company, UtmReplyTicket result)
		{
			var wayBill = Create(wbt);
			wayBill.OwnerFsrarId = company.FsrarId;
			wayBill.SentOn = DateTime.Now;
			wayBill.Direction = Direction.Outgoing;
			wayBill.DocumentType = DocumentType.WayBillType_v3;
			wayBill.Body = Map(wbt).Serialize();
			wayBill.Company = company;
			wayBill.Company_Id = company.Id;
			wayBill.ReplyId = result.Url;
			wayBill.UtmDocId = App.UtmClient.GetOutgoingUtmDocIdAsync(result.Url).GetAwaiter().GetResult();
			return wayBill;
		}

		/// <summary>
		/// v4 variant, reached only from ReturnWayBillV4; the fields set match the other two
		/// overloads apart from DocumentType.
		/// </summary>
		private static WayBill CreateOutgoingWayBill(WayBillType_v4 wbt, CompanyInfo company, UtmReplyTicket result)
		{
			var wayBill = Create(wbt);
			wayBill.OwnerFsrarId = company.FsrarId;
			wayBill.SentOn = DateTime.Now;
			wayBill.Direction = Direction.Outgoing;
			wayBill.DocumentType = DocumentType.WayBillType_v4;
			wayBill.Body = Map(wbt).Serialize();
			wayBill.Company = company;
			wayBill.Company_Id = company.Id;
			wayBill.ReplyId = result.Url;
			wayBill.UtmDocId = App.UtmClient.GetOutgoingUtmDocIdAsync(result.Url).GetAwaiter().GetResult();
			return wayBill;
		}

		#region ToUtmServer

		/// <summary>
		/// Wraps the v2 document with Map and sends it, blocking until the transport module
		/// replies. Exceptions thrown by the client are not caught here, so they reach
		/// ReturnWayBill, whose catch removes the reserved row.
		/// </summary>
		private static UtmReplyTicket SendWayBill(WayBillType_v2 wb)
		{
			var result = App.UtmClient.SendWayBillV2Async(Map(wb)).GetAwaiter().GetResult();

			// A reply without a URL counts as a failed send; callers then drop the reserved row.
			if (string.IsNullOrWhiteSpace(result?.Url))
				return null;

			return result;
		}

		/// <summary>
		/// v3 send; the same null-or-blank URL rule turns a reply without a URL into null.
		/// </summary>
		private static UtmReplyTicket SendWayBill(WayBillType_v3 wb)
		{
			var result = App.UtmClient.SendWayBillV3Async(Map(wb)).GetAwaiter().GetResult();

			if (string.IsNullOrWhiteSpace(result?.Url))
				return null;

			return result;
		}

		/// <summary>
		/// v4 send, with the same handling of a missing reply or blank URL as the other two
		/// overloads.
		/// </summary>
		private static UtmReplyTicket SendWayBill(WayBillType_v4 wb)
		{
			var result = App.UtmClient.SendWayBillV4Async(Map(wb)).GetAwaiter().GetResult();

			if (string.IsNullOrWhiteSpace(result?.Url))
				return null;

			return result;
		}

		/// <summary>
		/// Builds the envelope for sending: version "1.0", the owner set to this module's FSRAR id
		/// from App.UtmRegInfo rather than the base waybill's company, and the body tagged
		/// WayBill_v2 so the XML serializer writes the matching choice element.
		/// </summary>
		private static Documents Map(WayBillType_v2 wb)
		{
			return new Documents
			       {
				       Version = "1.0",
				       Owner = new SenderInfo
				               {
					               FSRAR_ID = App.UtmRegInfo.FsrarId
				               },
				       Document = new Utm.DocBody
				                  {
					                  Item = wb,
					                  ItemElementName = ItemChoiceType.WayBill_v2
				                  }
			       };
		}

		/// <summary>
		/// Same envelope as the v2 overload with the body tagged WayBill_v3.
		/// </summary>
		private static Documents Map(WayBillType_v3 wb)
		{
			return new Documents
			       {
				       Version = "1.0",
				       Owner = new SenderInfo
				               {
					               FSRAR_ID = App.UtmRegInfo.FsrarId
				               },
				       Document = new Utm.DocBody
				                  {
					                  Item = wb,
					                  ItemElementName = ItemChoiceType.WayBill_v3
				                  }
			       };
		}

		/// <summary>
		/// Same envelope with the body tagged WayBill_v4.
		/// </summary>
		private static Documents Map(WayBillType_v4 wb)
		{
			return new Documents
			       {
				       Version = "1.0",
				       Owner = new SenderInfo
				               {
					               FSRAR_ID = App.UtmRegInfo.FsrarId
				               },
				       Document = new Utm.DocBody
				                  {
					                  Item = wb,
					                  ItemElementName = ItemChoiceType.WayBill_v4
				                  }
			       };
		}

		#endregion

		#region Return WayBill

		/// <summary>
		/// Builds a v3 return from a v3 base. The base body is parsed to read the parties, which
		/// are swapped through the two small Map overloads. All header text, dates and transport
		/// data come from the view model, and positions come from FillPositionsV3. Returns null
		/// when the base body does not parse.
		/// </summary>
		private static WayBillType_v3 CreateReturnWayBillTypeV3(WayBill baseWb, OutInvoiceVm invoiceVm, int identity)
		{
			var wayBill = DocumentService.FromBody<WayBillType_v3>(baseWb.Body);
			if (wayBill == null)
				return null;

			return new WayBillType_v3
			       {
				       Identity = identity.ToString(),
				       Header = new WayBillType_v3Header
				                {
					                Base = invoiceVm.Base,
					                Note = invoiceVm.Note,
					                NUMBER = invoiceVm.Number,
					                Consignee = Map(wayBill.Header.Shipper),
					                Shipper = Map(wayBill.Header.Consignee),
					                Transport = new TransportType2
					                            {
						                            TRAN_TYPE = Convert.ToInt32(invoiceVm.TranType).ToString(),
						                            TRAN_CAR = invoiceVm.Car,
						                            TRAN_COMPANY = invoiceVm.TranCompany,
						                            TRAN_CUSTOMER = invoiceVm.TranCustomer,
						                            TRAN_DRIVER = invoiceVm.Driver,
						                            TRAN_FORWARDER = invoiceVm.Forwarder,
						                            TRAN_LOADPOINT = invoiceVm.LoadingPoint,
						                            TRAN_UNLOADPOINT = invoiceVm.UnloadingPoint
					                            },
					                Date = invoiceVm.CreatedOn,
					                ShippingDate = invoiceVm.ShippedOn,
					                Type = WbType2.WBReturnFromMe
				                },
				       Content = FillPositionsV3(invoiceVm.Positions, baseWb)
			       };
		}

		/// <summary>
		/// Builds a v4 return from a v4 base in the same way as the v3 builder. The v4 transport
		/// block adds TRANSPORT_TYPE, the registration number, redirect and trailer fields, and a
		/// ChangeOwnership value that is always IsChange.
		/// </summary>
		private static WayBillType_v4 CreateReturnWayBillTypeV4(WayBill baseWb, OutInvoiceVm invoiceVm, int identity)
		{
			var wayBill = DocumentService.FromBody<WayBillType_v4>(baseWb.Body);
			if (wayBill == null)
				return null;

			return new WayBillType_v4
			       {
				       Identity = identity.ToString(),
				       Header = new WayBillType_v4Header
				                {
					                Base = invoiceVm.Base,
					                Note = invoiceVm.Note,
					                NUMBER = invoiceVm.Number,
					                Consignee = Map(wayBill.Header.Shipper),
					                Shipper = Map(wayBill.Header.Consignee),
					                Transport = new TransportType3
					                            {
						                            TRAN_TYPE = Convert.ToInt32(invoiceVm.TranType).ToString(),
						                            TRANSPORT_TYPE = ToWbCTransportType(invoiceVm.TranType),
						                            TRANSPORT_REGNUMBER = invoiceVm.TranRegNumber,
						                            TRAN_REDIRECT = invoiceVm.TranRedirect,
						                            TRAN_TRAILER = invoiceVm.TranTrailer,
						                            TRAN_COMPANY = invoiceVm.TranCompany,
						                            TRAN_CUSTOMER = invoiceVm.TranCustomer,
						                            TRAN_DRIVER = invoiceVm.Driver,
						                            TRAN_FORWARDER = invoiceVm.Forwarder,
						                            TRAN_LOADPOINT = invoiceVm.LoadingPoint,
						                            TRAN_UNLOADPOINT = invoiceVm.UnloadingPoint,
						                            ChangeOwnership = WbChangeOwnershipType.IsChange
					                            },
					                Date = invoiceVm.CreatedOn,
					                ShippingDate = invoiceVm.ShippedOn,
					                Type = WbType3.WBReturnFromMe
				                },
				       Content = FillPositionsV4(invoiceVm.Positions, baseWb)
			       };
		}

		/// <summary>
		/// Maps the view-model transport kind onto the v4 schema value; any kind not listed throws.
		/// </summary>
		private static WbCTransportType ToWbCTransportType(TranType tranType)
		{
			switch (tranType)
			{
				// The Plain member maps to the aircraft value; each remaining case maps to the
				// schema value with the matching meaning.
				case TranType.Plain:
					return WbCTransportType.aircraft;
				case TranType.Ship:
					return WbCTransportType.ship;
				case TranType.Train:
					return WbCTransportType.railway;
				case TranType.Car:
					return WbCTransportType.car;
				case TranType.Other:
					return WbCTransportType.other;
				default:
					throw new ArgumentOutOfRangeException(nameof(tranType), "Unsupported transport type");
			}
		}

		/// <summary>
		/// Builds a v3 return from a v2 base. The parties are swapped exactly as in the v3 builder,
		/// but the positions come from FillPositionsV3FromV2, which rebuilds each one from the
		/// local product catalogue instead of reusing the base row.
		/// </summary>
		private static WayBillType_v3 CreateReturnWayBillTypeV3FromV2(WayBill baseWb, OutInvoiceVm invoiceVm, int identity)
		{
			var wayBill = DocumentService.FromBody<WayBillType_v2>(baseWb.Body);
			if (wayBill == null)
				return null;

			return new WayBillType_v3
			       {
				       Identity = identity.ToString(),
				       Header = new WayBillType_v3Header
				                {
					                Base = invoiceVm.Base,
					                Note = invoiceVm.Note,
					                NUMBER = invoiceVm.Number,
					                Consignee = Map(wayBill.Header.Shipper),
					                Shipper = Map(wayBill.Header.Consignee),
					                Transport = new TransportType2
					                            {
						                            TRAN_TYPE = Convert.ToInt32(invoiceVm.TranType).ToString(),
						                            TRAN_CAR = invoiceVm.Car,
						                            TRAN_COMPANY = invoiceVm.TranCompany,
						                            TRAN_CUSTOMER = invoiceVm.TranCustomer,
						                            TRAN_DRIVER = invoiceVm.Driver,
						                            TRAN_FORWARDER = invoiceVm.Forwarder,
						                            TRAN_LOADPOINT = invoiceVm.LoadingPoint,
						                            TRAN_UNLOADPOINT = invoiceVm.UnloadingPoint
					                            },
					                Date = invoiceVm.CreatedOn,
					                ShippingDate = invoiceVm.ShippedOn,
					                Type = WbType2.WBReturnFromMe
				                },
				       Content = FillPositionsV3FromV2(invoiceVm.Positions, baseWb)
			       };
		}

		/// <summary>
		/// Builds a v2 return from a v1 base. Here the parties are not read from the base body.
		/// They come from locally stored contractor records, looked up by ClientRegId and mapped
		/// with ContractorService.Map for the consignee and MapRus for the shipper.
		/// </summary>
		private static WayBillType_v2 CreateReturnWayBillTypeV2FromV1(WayBill baseWb, OutInvoiceVm invoiceVm, int identity)
		{
			var wayBill = DocumentService.FromBody<WayBillType>(baseWb.Body);
			if (wayBill == null)
				return null;

			// A v1 base waybill lacks the full contractor data a v2 document needs, so both
			// parties must already be known locally; otherwise the return is refused with an
			// exception.
			if (!ContractorService.ContractorIsValid(wayBill.Header.Shipper.ClientRegId))
				throw new Exception($"Not enough information about the contractor {wayBill.Header.Shipper.ClientRegId} to create the WayBill");
			// Both checks run before any lookup, so a missing shipper record is reported before
			// the consignee is examined.
			if (!ContractorService.ContractorIsValid(wayBill.Header.Consignee.ClientRegId))
				throw new Exception($"Not enough information about the contractor {wayBill.Header.Consignee.ClientRegId} to create the WayBill");

			// Shipper and consignee swap roles for the return: the original shipper becomes the
			// consignee and the original consignee becomes the shipper.
			var consignee = ContractorService.GetContractor(wayBill.Header.Shipper.ClientRegId);
			var shipper = ContractorService.GetContractor(wayBill.Header.Consignee.ClientRegId);

			//Getting the required information

			return new WayBillType_v2
			       {
				       Identity = identity.ToString(),
				       Header = new WayBillType_v2Header
				                {
					                Base = invoiceVm.Base,
					                Note = invoiceVm.Note,
					                NUMBER = invoiceVm.Number,
					                Consignee = ContractorService.Map(consignee),
					                Shipper = ContractorService.MapRus(shipper),
					                Transport = new TransportType1
					                            {
						                            TRAN_TYPE = Convert.ToInt32(invoiceVm.TranType).ToString(),
						                            TRAN_CAR = invoiceVm.Car,
						                            TRAN_COMPANY = invoiceVm.TranCompany,
						                            TRAN_CUSTOMER = invoiceVm.TranCustomer,
						                            TRAN_DRIVER = invoiceVm.Driver,
						                            TRAN_FORWARDER = invoiceVm.Forwarder,
						                            TRAN_LOADPOINT = invoiceVm.LoadingPoint,
						                            TRAN_UNLOADPOINT = invoiceVm.UnloadingPoint
					                            },
					                Date = invoiceVm.CreatedOn,
					                ShippingDate = invoiceVm.ShippedOn,
					                Type = WbType1.WBReturnFromMe
				                },
				       Content = FillPositionsV2FromV1(invoiceVm.Positions, baseWb)
			       };
		}

		/// <summary>
		/// Converts between the two organisation wrapper types by giving the new object the
		/// source's Item; no other member is set.
		/// </summary>
		private static OrgInfoRus_v2 Map(OrgInfo_v2 consignee)
		{
			return new OrgInfoRus_v2
			       {
				       Item = consignee.Item
			       };
		}

		/// <summary>
		/// Reverse of the overload above, used to turn the base consignee into the return's
		/// shipper.
		/// </summary>
		private static OrgInfo_v2 Map(OrgInfoRus_v2 shipper)
		{
			return new OrgInfo_v2
			       {
				       Item = shipper.Item
			       };
		}

		/// <summary>
		/// Builds v2 positions for a return from a v1 base. For each position the user chose, it
		/// finds the base row, loads the product from the local catalogue by AlcCode and requires
		/// it to be valid, then copies price, pack and party from the base row. Identity is
		/// numbered 1, 2, 3 in the order of the chosen positions, not in base order.
		/// </summary>
		private static List<PositionType4> FillPositionsV2FromV1(ICollection<PositionVm> positions, WayBill baseWb)
		{
			var result = new List<PositionType4>();
			// The registration document for the base waybill is loaded once and indexed by
			// position below; this call assumes such a record exists for baseWb.WbRegId.
			var informBReg = DocumentService.FromBody<WayBillInformBRegType>(WayBillInformBRegService.GetInformBReg(baseWb.WbRegId).Body);
			var wayBill = DocumentService.FromBody<WayBillType>(baseWb.Body);
			var identity = 1;
			foreach (var pos in positions)
			{
				// Finds the base position by the registration id the user picked; the same index
				// is then used in the registration document, so both documents must list positions
				// in the same order.
				var index = wayBill.Content.FindIndex(x => x.InformB.InformBItem.BRegId == pos.InformBRegId);
				// When no base row has the chosen id, FindIndex gives -1 and this indexer throws
				// ArgumentOutOfRangeException, which aborts the whole return.
				var content = wayBill.Content[index];
				var product = ProductService.GetProductByAlcCode(content.Product.AlcCode);

				// One invalid product aborts the whole return, and any positions already built are
				// discarded along with the exception.
				if (!ProductService.IsProductValid(product))
					throw new InvalidOperationException("Отсутствуют необходимые данные о продукте");

				var newPos = new PositionType4
				             {
					             Identity = identity.ToString(),
					             InformF1 = new InformF1Type
					                        {
						                        MarkInfo = null,
						                        RegId = content.InformA.RegId
					                        },

					             InformF2 = new InformF2Type
					                        {
						                        InformF2Item = new InformF2TypeItem
						                                       {
							                                       F2RegId = informBReg.Content[index].InformBRegId,
							                                       MarkInfo = null
						                                       }
					                        },
					             Quantity = pos.Quantity,
					             Price = content.Price,
					             Pack_ID = content.Pack_ID,
					             Party = content.Party,
					             Product = ProductService.MapProduct(product),
				             };

				if (string.IsNullOrEmpty(newPos.Product?.Producer?.ClientRegId))
				{
					newPos.Product.Producer = null; // Здесь явно указывается, что производителя не будет в документе
				}

				// Every position is typed АП, whatever type the catalogue record carries.
				newPos.Product.Type = ProductType1.АП; // Делаем задел на возможные изменения
				result.Add(newPos);
				identity++;
			}

			return result;
		}

		/// <summary>
		/// Builds v3 positions for a v3 base by reusing the parsed base rows themselves. Each
		/// chosen row is renumbered, pointed at the sender-side registration id, and given the
		/// user's marks and quantity. Price, party, pack and product data remain as they were on
		/// the base row.
		/// </summary>
		private static List<PositionType6> FillPositionsV3(ICollection<PositionVm> positions, WayBill baseWayBill)
		{
			var result = new List<PositionType6>();
			var informF2Reg =
				DocumentService.FromBody<WayBillInformF2RegType>(WayBillInformBRegService.GetInformBReg(baseWayBill.WbRegId).Body);
			var wayBill = DocumentService.FromBody<WayBillType_v3>(baseWayBill.Body);
			var identity = 1;
			foreach (var pos in positions)
			{
				// The row is matched on its F2RegId against InformBRegId from the view model;
				// without a match the index is -1 and the indexer throws.
				var index = wayBill.Content.FindIndex(x => x.InformF2.F2RegId == pos.InformBRegId);
				var content = wayBill.Content[index];

				// Content objects come from a freshly deserialized copy of the base body, so
				// rewriting them here does not change the stored base waybill.
				content.Identity = identity.ToString();
				// The outgoing position refers to the registration id on the sender's side
				// (InformBClOutRegId), not to the one the base waybill carried.
				content.InformF2.F2RegId = pos.InformBClOutRegId;

				var boxamcTypes = content.InformF2.MarkInfo;
				// Only the first mark box is reused and gets the full list of marks for the
				// position; when the base position had no mark boxes, MarkInfo is cleared instead.
				if (boxamcTypes.Count > 0)
				{
					// Marks are converted with ToString, so their type's ToString decides the text
					// sent. An empty Marks collection leaves the first box with an empty list.
					boxamcTypes[0].amclist = pos.Marks.Select(x => x.ToString()).ToList();
					content.InformF2.MarkInfo = boxamcTypes;
				}
				else
				{
					content.InformF2.MarkInfo = null;
				}

				// Quantity replaces the base figure without any comparison against it.
				content.Quantity = pos.Quantity;
				// A producer without ClientRegId is removed completely, so the document carries no
				// empty producer element.
				if (string.IsNullOrEmpty(content.Product?.Producer?.ClientRegId))
				{
					content.Product.Producer = null; // Здесь явно указывается, что производителя не будет в документе
				}

				content.Product.Type = ProductType1.АП; // Делаем задел на возможные изменения
				// The modified base row object itself goes into the result, so the returned list
				// holds the same objects as the parsed wayBill.Content.
				result.Add(content);
				identity++;
			}

			return result;
		}

		/// <summary>
		/// v4 version of FillPositionsV3, applied to PositionType15 rows. Each chosen row is
		/// renumbered, re-pointed to InformBClOutRegId, and given new marks and quantity, and its
		/// producer is dropped when it has no ClientRegId.
		/// </summary>
		private static List<PositionType15> FillPositionsV4(ICollection<PositionVm> positions, WayBill baseWayBill)
		{
			var result = new List<PositionType15>();
			var informF2Reg =
				DocumentService.FromBody<WayBillInformF2RegType>(WayBillInformBRegService.GetInformBReg(baseWayBill.WbRegId).Body);
			var wayBill = DocumentService.FromBody<WayBillType_v4>(baseWayBill.Body);
			var identity = 1;
			foreach (var pos in positions)
			{
				var index = wayBill.Content.FindIndex(x => x.InformF2.F2RegId == pos.InformBRegId);
				var content = wayBill.Content[index];

				content.Identity = identity.ToString();
				// As in the v3 method, the F2 id is replaced with the sender-side id taken from
				// the view model.
				content.InformF2.F2RegId = pos.InformBClOutRegId;

				var boxamcTypes = content.InformF2.MarkInfo;
				if (boxamcTypes.Count > 0)
				{
					boxamcTypes[0].amclist = pos.Marks.Select(x => x.ToString()).ToList();
					content.InformF2.MarkInfo = boxamcTypes;
				}
				else
				{
					content.InformF2.MarkInfo = null;
				}

				content.Quantity = pos.Quantity;
				if (string.IsNullOrEmpty(content.Product?.Producer?.ClientRegId))
				{
					content.Product.Producer = null; // Здесь явно указывается, что производителя не будет в документе
				}

				content.Product.Type = ProductType1.АП; // Делаем задел на возможные изменения
				result.Add(content);
				identity++;
			}

			return result;
		}

		/// <summary>
		/// Builds v3 positions from a v2 base. As in FillPositionsV2FromV1, each position is
		/// rebuilt from the catalogue product, with price, pack and party copied from the base row
		/// and quantity taken from the user. Marks are left null.
		/// </summary>
		private static List<PositionType6> FillPositionsV3FromV2(ICollection<PositionVm> positions, WayBill baseWayBill)
		{
			var result = new List<PositionType6>();
			var informF2Reg =
				DocumentService.FromBody<WayBillInformF2RegType>(WayBillInformBRegService.GetInformBReg(baseWayBill.WbRegId).Body);
			var wayBill = DocumentService.FromBody<WayBillType_v2>(baseWayBill.Body);
			var identity = 1;
			foreach (var pos in positions)
			{
				// For a v2 base the position is found through the nested InformF2Item, while the
				// new F2 id comes from the registration document at the same index.
				var index = wayBill.Content.FindIndex(x => x.InformF2.InformF2Item.F2RegId == pos.InformBRegId);
				var content = wayBill.Content[index];
				// The product is looked up again locally rather than copied from the base row, so
				// the catalogue must hold valid data for every chosen AlcCode.
				var product = ProductService.GetProductByAlcCode(content.Product.AlcCode);

				if (!ProductService.IsProductValid(product))
					throw new InvalidOperationException("Отсутствуют необходимые данные о продукте");

				var newPos = new PositionType6
				             {
					             Identity = identity.ToString(),
					             InformF2 = new InformF2TypeItemBC
					                        {
						                        F2RegId = informF2Reg.Content[index].InformF2RegId,
						                        MarkInfo = null
					                        },
					             Quantity = pos.Quantity,
					             Price = content.Price,
					             Pack_ID = content.Pack_ID,
					             Party = content.Party,
					             Product = ProductService.MapProduct(product),
				             };

				if (string.IsNullOrEmpty(newPos.Product?.Producer?.ClientRegId))
				{
					newPos.Product.Producer = null; // Здесь явно указывается, что производителя не будет в документе
				}

				// Every position is typed АП, as in the other position builders.
				newPos.Product.Type = ProductType1.АП; // Делаем задел на возможные изменения
				result.Add(newPos);
				identity++;
			}

			return result;
		}

		#endregion

		#region Преобразования объектов из ВСД в объекты БД

		/// <summary>
		/// Creates an unsaved WayBill whose header fields and Total come from the schema document.
		/// Id, Company, Body and direction are left for the caller to fill.
		/// </summary>
		private static WayBill Create(WayBillType_v2 wbt2)
		{
			var wb = new WayBill();
			Map(wbt2, wb);
			return wb;
		}

		/// <summary>
		/// v3 counterpart of the Create overload above.
		/// </summary>
		private static WayBill Create(WayBillType_v3 wbt3)
		{
			var wb = new WayBill();
			Map(wbt3, wb);
			return wb;
		}

		/// <summary>
		/// v4 counterpart of the Create overloads above.
		/// </summary>
		private static WayBill Create(WayBillType_v4 wbt4)
		{
			var wb = new WayBill();
			Map(wbt4, wb);
			return wb;
		}

		/// <summary>
		/// Copies header values into the local row. Display names take ShortName and fall back to
		/// FullName only when ShortName is null, so an empty ShortName is kept as it is. Type is
		/// converted by the ToUtmInvoiceType extension on the header type.
		/// </summary>
		private static void Map(WayBillType wbt, WayBill wb)
		{
			var h = wbt.Header;
			wb.Identity = wbt.Identity;
			wb.Base = h.Base;
			wb.CreatedOn = h.Date;
			wb.Note = h.Note;
			wb.Number = h.NUMBER;
			wb.ShippedOn = h.ShippingDate;
			wb.Type = h.Type.ToUtmInvoiceType();
			wb.ShipperName = h.Shipper.ShortName ?? h.Shipper.FullName;
			wb.ConsigneeName = h.Consignee.ShortName ?? h.Consignee.FullName;
			// Identity, Number and ShipperClientRegId are the three values MatchInformBReg later
			// uses to find the registration record.
			wb.ShipperClientRegId = h.Shipper.ClientRegId;
			// The total is the sum of price times quantity; for example, 2 positions of 100 × 3
			// and 50 × 2 give 400.
			wb.Total = wbt.Content.Sum(x => x.Price * x.Quantity);
		}

		/// <summary>
		/// Same copying as the v1 overload, applied to the v2 header and position types.
		/// </summary>
		private static void Map(WayBillType_v2 wbt, WayBill wb)
		{
			var h = wbt.Header;
			wb.Identity = wbt.Identity;
			wb.Base = h.Base;
			wb.CreatedOn = h.Date;
			wb.Note = h.Note;
			wb.Number = h.NUMBER;
			wb.ShippedOn = h.ShippingDate;
			wb.Type = h.Type.ToUtmInvoiceType();
			wb.ShipperName = h.Shipper.ShortName ?? h.Shipper.FullName;
			wb.ConsigneeName = h.Consignee.ShortName ?? h.Consignee.FullName;
			wb.ShipperClientRegId = h.Shipper.ClientRegId;
			wb.Total = wbt.Content.Sum(x => x.Price * x.Quantity);
		}

		/// <summary>
		/// Same copying for the v3 schema.
		/// </summary>
		private static void Map(WayBillType_v3 wbt, WayBill wb)
		{
			var h = wbt.Header;
			wb.Identity = wbt.Identity;
			wb.Base = h.Base;
			wb.CreatedOn = h.Date;
			wb.Note = h.Note;
			wb.Number = h.NUMBER;
			wb.ShippedOn = h.ShippingDate;
			wb.Type = h.Type.ToUtmInvoiceType();
			wb.ShipperName = h.Shipper.ShortName ?? h.Shipper.FullName;
			wb.ConsigneeName = h.Consignee.ShortName ?? h.Consignee.FullName;
			wb.ShipperClientRegId = h.Shipper.ClientRegId;
			wb.Total = wbt.Content.Sum(x => x.Price * x.Quantity);
		}

		/// <summary>
		/// Same copying for the v4 schema.
		/// </summary>
		private static void Map(WayBillType_v4 wbt, WayBill wb)
		{
			var h = wbt.Header;
			wb.Identity = wbt.Identity;
			wb.Base = h.Base;
			wb.CreatedOn = h.Date;
			wb.Note = h.Note;
			wb.Number = h.NUMBER;
			wb.ShippedOn = h.ShippingDate;
			wb.Type = h.Type.ToUtmInvoiceType();
			wb.ShipperName = h.Shipper.ShortName ?? h.Shipper.FullName;
			wb.ConsigneeName = h.Consignee.ShortName ?? h.Consignee.FullName;
			wb.ShipperClientRegId = h.Shipper.ClientRegId;
			// An empty Content gives a Total of 0.
			wb.Total = wbt.Content.Sum(x => x.Price * x.Quantity);
		}

		#endregion

		#region RequestWayBills
		/// <summary>
		/// Requests each waybill in turn; a failure for one id is logged and the loop continues
		/// with the next id.
		/// </summary>
		public static void RequestWayBills(IEnumerable<string> wbRegIds)
		{
			foreach (var wbRegId in wbRegIds)
			{
				try
				{
					// RequestWayBill blocks until the transport client has handled the resend
					// query for this id.
					RequestWayBill(wbRegId);
					// Waits 670000 ms (about 11 minutes 10 seconds) after each request, so N
					// registration ids take roughly N times that long; the wait is skipped when
					// RequestWayBill throws, because the catch jumps past it.
					Thread.Sleep(670000);
				}
				catch (Exception ex)
				{
					Logger.LogError(ex);
				}
			}
		}
		#endregion

		#region NoAnswerTTN

		/// <summary>
		/// Records a received NoAnswerTTN reply as an incoming document. The transport ids and the
		/// owner come from the parent envelope. The company is this module's registered company,
		/// created in the same context when it is missing. Unlike the ConfirmRepealWB store, no
		/// Body is saved.
		/// </summary>
		private static void Store(NoAnswerTTN nat)
		{
			using (var context = new Repository())
			{
				var noAnswerTtn = new NoAnswerTtn
								  {
									  TransportId = nat.ParentDoc.ReplyId,
									  UtmDocId = nat.ParentDoc.UtmDocId,
									  ReceivedOn = DateTime.Now,
									  Company =
										  CompanyInfoService.EnsureCompanyExists(
											  CompanyInfoService.Create(App.UtmRegInfo), context),
									  Direction = Direction.Incoming,
									  DocumentType = DocumentType.ReplyNoAnswerTTN,
									  OwnerFsrarId = nat.ParentDoc.Owner.FSRAR_ID
								  };

				// The company and the new document are written by this single SaveChanges.
				context.Documents.Add(noAnswerTtn);
				context.SaveChanges();
			}
		}

		#endregion noAnswerTTN

		#region RepealWayBill

		/// <summary>
		/// Records an outgoing repeal request linked to its base waybill. baseWayBill.Company must
		/// be loaded, as GetValidWayBill does through Include, because its FSRAR id and Id are read
		/// here. The module's document id for replyId is fetched synchronously before the row is
		/// saved.
		/// </summary>
		private static void StoreRequestRepealWb(string replyId, WayBill baseWayBill)
		{
			using (var context = new Repository())
			{
				// The base waybill is attached so the new request refers to the existing row
				// instead of inserting a copy of it.
				context.Documents.Attach(baseWayBill);
				context.Documents.Add(new RequestRepealWb
									  {
										  OwnerFsrarId = baseWayBill.Company.FsrarId,
										  SentOn = DateTime.Now,
										  Direction = Direction.Outgoing,
										  DocumentType = DocumentType.RequestRepealWB,
										  Company_Id = baseWayBill.Company.Id,
										  ReplyId = replyId,
										  UtmDocId = App.UtmClient.GetOutgoingUtmDocIdAsync(replyId).GetAwaiter().GetResult(),
										  WayBill = baseWayBill
									  });
				context.SaveChanges();
			}
		}
		#endregion
		#region ConfirmRepealWayBill

		/// <summary>
		/// Stores a received repeal confirmation. Unlike the NoAnswerTTN store, it keeps the
		/// serialized parent envelope as Body; IsAlreadyLoaded reads stored ConfirmRepealWb bodies
		/// by UtmDocId for its duplicate check.
		/// </summary>
		private static void Store(ConfirmRepealWB crwb)
		{
			using (var context = new Repository())
			{
				context.Documents.Add(new ConfirmRepealWb
				                      {
					                      TransportId = crwb.ParentDoc.ReplyId,
					                      UtmDocId = crwb.ParentDoc.UtmDocId,
					                      ReceivedOn = DateTime.Now,
					                      Company =
						                      CompanyInfoService.EnsureCompanyExists(
							                      CompanyInfoService.Create(App.UtmRegInfo), context),
					                      Direction = Direction.Incoming,
					                      DocumentType = DocumentType.ConfirmRepealWB,
					                      OwnerFsrarId = crwb.ParentDoc.Owner.FSRAR_ID,
					                      Body = crwb.ParentDoc.Serialize()
				                      });
				context.SaveChanges();
			}
		}

		#endregion

		#endregion

		#region Public methods

		#region Модификация в БД

		/// <summary>
		/// Sets the Cancelled status and keeps the note in Error. Update then writes every column
		/// of the row from the values on wb.
		/// </summary>
		internal static void MarkWayBillAsCancelled(WayBill wb, string note)
		{
			wb.ConfirmationStatus = ConfirmationStatus.Cancelled;
			wb.Error = note;
			Update(wb);
		}

		/// <summary>
		/// Links a stored waybill to its counterparty company. Only Direction and Body are read
		/// first. Nothing happens for an unknown Id, a null body, or a body that does not parse as
		/// a v1 WayBillType.
		/// </summary>
		internal static void MatchCompany(int id)
		{
			using (var context = new Repository())
			{
				var temp = context.Documents.OfType<WayBill>()
								  .Where(x => x.Id == id)
								  .Select(x => new
											   {
												   x.Direction,
												   x.Body
											   })
								  .FirstOrDefault();

				if (temp?.Body == null)
					return;

				var wb = DocumentService.FromBody<WayBillType>(temp.Body);
				if (wb == null)
					return;

				// The counterparty is taken from the consignee for outgoing waybills and from the
				// shipper for incoming ones.
				var info = temp.Direction == Direction.Outgoing ? wb.Header.Consignee : wb.Header.Shipper;
				// The stored row is loaded and tracked, so setting the company link writes only
				// that change and keeps the other columns intact.
				var wbdb = context.Documents.OfType<WayBill>()
								  .First(x => x.Id == id);
				// The company is built from the party's short name, INN, KPP, address description
				// and ClientRegId. It is resolved in this same context, so whatever
				// EnsureCompanyExists adds is saved by the SaveChanges below.
				wbdb.Company = CompanyInfoService.EnsureCompanyExists(new CompanyInfo(info.ShortName, info.INN, info.KPP,
																					  info.address.description,
																					  info.ClientRegId),
																	  context);
				ContractorService.AppendAsync(wbdb.Company, context);

				context.SaveChanges();
			}
		}
		#endregion
		#region AIS
		/// <summary>
		/// Sends a QueryNATTN envelope whose single parameter КОД holds this module's FSRAR id.
		/// Service.EnsureCurrentCompany runs before the envelope is built, and the result of the
		/// client call is discarded.
		/// </summary>
		internal static void QueryNoAnswerTTN()
		{
			Service.EnsureCurrentCompany();
			var request = new Documents
						  {
							  Version = "1.0",
							  Owner = new SenderInfo
									  {
										  FSRAR_ID = App.UtmRegInfo?.FsrarId
									  },
							  Document = new Utm.DocBody
										 {
											 ItemElementName = ItemChoiceType.QueryNATTN,
											 Item = new QueryParameters
													{
														Parameters = new List<Parameter>
																	 {
																		 new Parameter
																		 {
																			 Name = "КОД",
																			 Value = App.UtmRegInfo?.FsrarId
																		 }
																	 }
													}
										 }
						  };

			App.UtmClient.QueryNoAnswerTTNAsync(request).GetAwaiter().GetResult();
		}

		/// <summary>
		/// Asks the transport module to resend one waybill. The QueryResendDoc envelope carries a
		/// single WBREGID parameter holding the registration id. Owner data comes from
		/// App.UtmRegInfo, and the reply is discarded.
		/// </summary>
		internal static void RequestWayBill(string wbRegId)
		{
			Service.EnsureCurrentCompany();
			var request = new Documents
						  {
							  Version = "1.0",
							  Owner = new SenderInfo
									  {
										  FSRAR_ID = App.UtmRegInfo?.FsrarId
									  },
							  Document = new Utm.DocBody
										 {
											 ItemElementName = ItemChoiceType.QueryResendDoc,
											 Item = new QueryParameters
													{
														Parameters = new List<Parameter>
																	 {
																		 new Parameter
																		 {
																			 Name = "WBREGID",
																			 Value = wbRegId
																		 }
																	 }
													}
										 }
						  };

			App.UtmClient.QueryResendDocAsync(request).GetAwaiter().GetResult();
		}

		#endregion

		/// <summary>
		/// A waybill counts as already imported when DocumentService.Has finds it among the stored
		/// WayBill bodies that share its parent envelope's UtmDocId.
		/// </summary>
		internal static bool IsAlreadyLoaded(WayBillType_v2 wbt)
		{
			var bodies = DocumentService.GetBodies<WayBill>(wbt.ParentDoc.UtmDocId);
			return DocumentService.Has(bodies, wbt);
		}

		/// <summary>
		/// Same body-based check for v3 documents.
		/// </summary>
		internal static bool IsAlreadyLoaded(WayBillType_v3 wbt)
		{
			var bodies = DocumentService.GetBodies<WayBill>(wbt.ParentDoc.UtmDocId);
			return DocumentService.Has(bodies, wbt);
		}

		/// <summary>
		/// Same body-based check for v4 documents.
		/// </summary>
		internal static bool IsAlreadyLoaded(WayBillType_v4 wbt)
		{
			var bodies = DocumentService.GetBodies<WayBill>(wbt.ParentDoc.UtmDocId);
			return DocumentService.Has(bodies, wbt);
		}

		/// <summary>
		/// Hands every WbRegID in ttnlist to the background requester and then stores the reply
		/// itself. It returns true whenever it completes; exceptions from Store propagate.
		/// </summary>
		internal static bool ImportNoAnswerTTN(NoAnswerTTN nat)
		{
			// The resend requests run through RequestWayBillsRunAsync, so the pauses between
			// requests do not hold up storing the NoAnswerTTN document here.
			RequestWayBillsRunAsync thread = new RequestWayBillsRunAsync();
			thread.RequestWayBillsRun(nat.ttnlist.Select(x => x.WbRegID));
			Store(nat);
			return true;
		}

		/// <summary>
		/// Unlike the waybill checks, this one compares columns rather than bodies. A reply counts
		/// as loaded when a stored NoAnswerTtn has both the same UtmDocId and the same TransportId,
		/// which holds the parent ReplyId.
		/// </summary>
		internal static bool IsAlreadyLoaded(NoAnswerTTN nat)
		{
			using (var context = new Repository())
				return context.Documents.OfType<NoAnswerTtn>()
							  .Any(
								  x =>
									  x.UtmDocId == nat.ParentDoc.UtmDocId && x.TransportId == nat.ParentDoc.ReplyId);
		}

		/// <summary>
		/// Body-based duplicate check against stored ConfirmRepealWb documents with the same
		/// UtmDocId.
		/// </summary>
		internal static bool IsAlreadyLoaded(ConfirmRepealWB crwb)
		{
			var bodies = DocumentService.GetBodies<ConfirmRepealWb>(crwb.ParentDoc.UtmDocId);
			return DocumentService.Has(bodies, crwb);
		}

		/// <summary>
		/// A confirmed repeal changes no waybill here; in both cases only the reply is stored, and
		/// the method returns true whenever it completes.
		/// </summary>
		internal static bool Import(ConfirmRepealWB crwb)
		{
			// A rejected repeal request means the waybill remains in force, so every waybill with
			// this WbRegId is set back to Confirmed, with the reply note saved as the error text.
			if (crwb.Header.IsConfirm == ConclusionType2.Rejected)
			{
				using (var context = new Repository())
				{
					context.Documents.OfType<WayBill>()
						   .Where(x => x.WbRegId == crwb.Header.WBRegId)
						   .ToList()
						   .ForEach(x =>
									{
										x.ConfirmationStatus = ConfirmationStatus.Confirmed;
										x.Error = crwb.Header.Note;
									});
					context.SaveChanges();
				}
			}

			// Storing runs in its own context after the status changes have been saved, so a
			// failure here leaves those changes in place.
			Store(crwb);
			return true;
		}

		#region Private methods

		/// <summary>
		/// Public v1 counterpart of the private Create overloads, used by Import(WayBillType).
		/// </summary>
		public static WayBill Create(WayBillType inv)
		{
			var wb = new WayBill();
			Map(inv, wb);
			return wb;
		}

		public static int GetNextWayBillNumber()
		{
			// Produces a number by inserting a Sequence row and deleting it again; the Id assigned
			// by the database on insert stays on the object after removal, so each call yields a
			// new value even though the table stays empty.
			var sequence = new Sequence();
			using (var repo = new Repository())
			{
				repo.Sequences.Add(sequence);
				repo.SaveChanges();
				repo.Sequences.Remove(sequence);
				repo.SaveChanges();
			}

			// The Id is read after the delete because Entity Framework has already written the
			// database-generated key back into the entity on the first SaveChanges.
			return sequence.Id;
		}

		/// <summary>
		/// Creates and sends a return for a stored base waybill. The base must exist and carry a
		/// WbRegId; otherwise GetValidWayBill yields null and the next line throws
		/// NullReferenceException before any row is reserved.
		/// </summary>
		public static void ReturnWayBill(OutInvoiceVm returnWbVm, int baseWayBillId)
		{
			var baseWb = GetValidWayBill(baseWayBillId);
			Service.EnsureCurrentCompany(baseWb.Company?.FsrarId);

			// Persists an empty WayBill first only to reserve its database Id; that Id becomes the
			// Identity of the outgoing document, so the row must exist before the send and is
			// removed if any step throws.
			var identity = Store(new WayBill());
			try
			{
				// The base version decides the return version: v1 gives a v2 return, v2 and v3
				// give a v3 return, and v4 gives a v4 return.
				switch (baseWb.DocumentType)
				{
					case DocumentType.WayBillType:
						ReturnWayBillV1(baseWb, returnWbVm, identity);
						break;
					case DocumentType.WayBillType_v2:
						ReturnWayBillV2(baseWb, returnWbVm, identity);
						break;
					case DocumentType.WayBillType_v3:
						ReturnWayBillV3(baseWb, returnWbVm, identity);
						break;
					case DocumentType.WayBillType_v4:
						ReturnWayBillV4(baseWb, returnWbVm, identity);
						break;
					default:
						// An unknown type throws inside the try, so the reserved row is removed
						// here as well.
						throw new ArgumentOutOfRangeException(nameof(baseWb.DocumentType), "Unsupported WayBill version");
				}
			}
			catch
			{
				// Removes the placeholder row reserved above so a failed return leaves no empty
				// WayBill behind; the exception is then rethrown unchanged to the caller.
				Delete(identity);
				throw;
			}
		}

		/// <summary>
		/// Builds, sends, then records. When the send yields no URL, the reserved row is deleted
		/// and the method returns normally, so ReturnWayBill reports no error in that case.
		/// </summary>
		private static void ReturnWayBillV1(WayBill baseWb, OutInvoiceVm returnWbVm, int identity)
		{
			var wb = CreateReturnWayBillTypeV2FromV1(baseWb, returnWbVm, identity);
			var result = SendWayBill(wb);

			if (result == null)
			{
				Delete(identity);
				return;
			}
			var wayBill = CreateOutgoingWayBill(wb, baseWb.Company, result);
			// Giving the new record the reserved Id makes Update overwrite the placeholder row
			// instead of inserting another one.
			wayBill.Id = identity;
			Update(wayBill);
		}

		/// <summary>
		/// Same sequence as ReturnWayBillV1, producing a v3 return from a v2 base.
		/// </summary>
		private static void ReturnWayBillV2(WayBill baseWb, OutInvoiceVm returnWbVm, int identity)
		{
			var wb = CreateReturnWayBillTypeV3FromV2(baseWb, returnWbVm, identity);
			var result = SendWayBill(wb);

			if (result == null)
			{
				Delete(identity);
				return;
			}
			var wayBill = CreateOutgoingWayBill(wb, baseWb.Company, result);
			wayBill.Id = identity;
			Update(wayBill);
		}

		/// <summary>
		/// Same sequence for a v3 base and a v3 return.
		/// </summary>
		private static void ReturnWayBillV3(WayBill baseWb, OutInvoiceVm returnWbVm, int identity)
		{
			var wb = CreateReturnWayBillTypeV3(baseWb, returnWbVm, identity);
			var result = SendWayBill(wb);

			if (result == null)
			{
				Delete(identity);
				return;
			}
			var wayBill = CreateOutgoingWayBill(wb, baseWb.Company, result);
			wayBill.Id = identity;
			Update(wayBill);
		}

		/// <summary>
		/// Same sequence for a v4 base and a v4 return.
		/// </summary>
		private static void ReturnWayBillV4(WayBill baseWb, OutInvoiceVm returnWbVm, int identity)
		{
			var wb = CreateReturnWayBillTypeV4(baseWb, returnWbVm, identity);
			var result = SendWayBill(wb);

			if (result == null)
			{
				Delete(identity);
				return;
			}
			var wayBill = CreateOutgoingWayBill(wb, baseWb.Company, result);
			wayBill.Id = identity;
			Update(wayBill);
		}

		/// <summary>
		/// Returns true straight away for FormB, FormC and FormH bases. For a v1 base it requests
		/// any missing contractor or product data in the background and returns false until that
		/// data is present, so the caller is expected to ask again later.
		/// </summary>
		public static bool WayBillCanBeReturned(int id, bool forceRequest)
		{
			// Only waybills with a WbRegId are returned by GetValidWayBill, so an unregistered
			// waybill always gives false.
			var wb = GetValidWayBill(id);
			if (wb == null)
				return false;
			
			if (wb.DocumentType == DocumentType.WayBillType_v2 || wb.DocumentType == DocumentType.WayBillType_v3 || wb.DocumentType == DocumentType.WayBillType_v4)
				return true;

			var wayBill = DocumentService.FromBody<WayBillType>(wb.Body);
			if (wayBill == null)
				return false;

			var result = true;

			// When either contractor is missing, both are requested, and forceRequest is passed on
			// unchanged to each request.
			if (!ContractorService.ContractorIsValid(wayBill.Header.Shipper.ClientRegId)
				|| !ContractorService.ContractorIsValid(wayBill.Header.Consignee.ClientRegId))
			{
				ContractorService.RequestContractor(wayBill.Header.Shipper.ClientRegId, forceRequest);
				ContractorService.RequestContractor(wayBill.Header.Consignee.ClientRegId, forceRequest);
				result = false;
			}

			// The product lookup runs lazily: Any() and ToArray() each evaluate it again, one
			// database lookup per position per evaluation.
			var aCodes = wayBill.Content.Where(x => !ProductService.IsProductValid(ProductService.GetProductByAlcCode(x.Product.AlcCode))).Select(x => x.Product.AlcCode);

			if (aCodes.Any())
			{
				// The product query is started without being awaited, and the method returns false
				// without waiting for the products to arrive.
				ProductService.QueryProductsByAlcCodeAsync(aCodes.ToArray());
				result = false;
			}

			return result;
		}

		/// <summary>
		/// Looks the waybill up by Id; an Id without a registered waybill passes null to the
		/// overload below, which then throws when it reads Body.
		/// </summary>
		public static string[] GetLoadingPoints(int invoiceId)
		{
			return GetLoadingPoints(GetValidWayBill(invoiceId));
		}

		public static string[] GetLoadingPoints(WayBill wb)
		{
			if (wb.Body == null)
				return null;

			// Loading points are only read for v1 and FormB bodies; for any other type both
			// entries of the array are null.
			var wbt = wb.DocumentType == DocumentType.WayBillType
				? (IWayBillType) DocumentService.FromBody<WayBillType>(wb.Body)
				: wb.DocumentType == DocumentType.WayBillType_v2 ? DocumentService.FromBody<WayBillType_v2>(wb.Body) : null;

			// When a body exists, the array always has two entries, loading point first and
			// unloading point second.
			return new[]
				   {
					   wbt?.Transport.TRAN_LOADPOINT,
					   wbt?.Transport.TRAN_UNLOADPOINT
				   };
		}

		#endregion Private methods

		/// <summary>
		/// Imports an incoming v1 waybill. It maps the document, fills in envelope data, matches
		/// the registration id, inserts the row unless a duplicate exists, resolves the consignee
		/// company and adds products, all with one SaveChanges. It returns true whether or not a
		/// new row was inserted.
		/// </summary>
		public static bool Import(WayBillType wbt)
		{
			#region Mapping

			// DocumentService.Map fills in envelope data and returns a more general type, hence
			// the cast back to WayBill.
			var wb = (WayBill)DocumentService.Map(Create(wbt), wbt.ParentDoc);

			// Fills WbRegId from a matching registration record already stored; this must run
			// before the duplicate check, which compares by WbRegId as well as by UtmDocId.
			MatchInformBReg(wb);
			#endregion Mapping

			#region DB storing

			using (var context = new Repository())
			{

				// Loads every document into memory before filtering, because the comparison runs
				// as LINQ to Objects; the new waybill is added only when no existing one of the
				// same type, company, owner and direction shares either its UtmDocId or its
				// WbRegId.
				if (context.Documents.ToList().Where(x => x.DocumentType == wb.DocumentType &&
														  x.Company_Id == wb.Company_Id &&
														  x.OwnerFsrarId == wb.OwnerFsrarId &&
														  x.Direction == wb.Direction)
						   .Count(x => x.UtmDocId == wb.UtmDocId || (!string.IsNullOrEmpty(wb.WbRegId) && x.WbRegId == wb.WbRegId)) == 0)
					context.Documents.Add(wb);

				// The company is resolved after the duplicate check and is always assigned; when
				// the waybill was not added, the assignment has no row to land in, but company and
				// products may still be stored by SaveChanges.
				wb.Company = CompanyInfoService.EnsureCompanyExists(new CompanyInfo(wbt.Header.Consignee.ShortName,
																				   wbt.Header.Consignee.INN,
																				   wbt.Header.Consignee.KPP,
																				   wbt.Header.Consignee.address
																					  .description,
																				   wbt.Header.Consignee.ClientRegId),
																	context);
				// AddProductOfWayBill gets the same context, so whatever it adds is written by the
				// SaveChanges below together with the waybill.
				ProductService.AddProductOfWayBill(wb, context);
				context.SaveChanges();
			}

			#endregion DB storing

			return true;
		}

		/// <summary>
		/// Same flow as the v1 import; in the v2 schema the consignee address is read from the
		/// Address property.
		/// </summary>
		public static bool Import(WayBillType_v2 wbt2)
		{
			#region Mapping

			var wb = (WayBill) DocumentService.Map(Create(wbt2), wbt2.ParentDoc);

			MatchInformBReg(wb);
			#endregion Mapping

			#region DB storing

			using (var context = new Repository())
			{
				if (context.Documents.ToList().Where(x => x.DocumentType == wb.DocumentType &&
														  x.Company_Id == wb.Company_Id &&
														  x.OwnerFsrarId == wb.OwnerFsrarId &&
														  x.Direction == wb.Direction)
						   .Count(x => x.UtmDocId == wb.UtmDocId || (!string.IsNullOrEmpty(wb.WbRegId) && x.WbRegId == wb.WbRegId)) == 0)
					context.Documents.Add(wb);
				wb.Company = CompanyInfoService.EnsureCompanyExists(new CompanyInfo(wbt2.Header.Consignee.ShortName,
				                                                                   wbt2.Header.Consignee.INN,
				                                                                   wbt2.Header.Consignee.KPP,
				                                                                   wbt2.Header.Consignee.Address
				                                                                       .description,
				                                                                   wbt2.Header.Consignee.ClientRegId),
				                                    context);
				ProductService.AddProductOfWayBill(wb, context);
				context.SaveChanges();
			}

			#endregion DB storing

			return true;
		}

		/// <summary>
		/// Same import flow for v3 waybills, with the same duplicate rule on UtmDocId or WbRegId.
		/// </summary>
		internal static bool Import(WayBillType_v3 wbt3)
		{
			#region Mapping

			var wb = (WayBill)DocumentService.Map(Create(wbt3), wbt3.ParentDoc);

			MatchInformBReg(wb);

			#endregion Mapping

			#region DB storing

			using (var context = new Repository())
			{
				if (context.Documents.ToList().Where(x => x.DocumentType == wb.DocumentType &&
														  x.Company_Id == wb.Company_Id &&
														  x.OwnerFsrarId == wb.OwnerFsrarId &&
														  x.Direction == wb.Direction)
						   .Count(x => x.UtmDocId == wb.UtmDocId || (!string.IsNullOrEmpty(wb.WbRegId) && x.WbRegId == wb.WbRegId)) == 0)
					context.Documents.Add(wb);
				wb.Company = CompanyInfoService.EnsureCompanyExists(new CompanyInfo(wbt3.Header.Consignee.ShortName,
																					wbt3.Header.Consignee.INN,
																					wbt3.Header.Consignee.KPP,
																					wbt3.Header.Consignee.Address.description,
																					wbt3.Header.Consignee.ClientRegId),
																	context);
				ProductService.AddProductOfWayBill(wb, context);
				context.SaveChanges();
			}

			#endregion DB storing
			return true;
		}

		/// <summary>
		/// Same import flow for v4 waybills.
		/// </summary>
		internal static bool Import(WayBillType_v4 wbt4)
		{
			#region Mapping

			var wb = (WayBill)DocumentService.Map(Create(wbt4), wbt4.ParentDoc);

			MatchInformBReg(wb);

			#endregion Mapping

			#region DB storing

			using (var context = new Repository())
			{
				if (context.Documents.ToList().Where(x => x.DocumentType == wb.DocumentType &&
														  x.Company_Id == wb.Company_Id &&
														  x.OwnerFsrarId == wb.OwnerFsrarId &&
														  x.Direction == wb.Direction)
						   .Count(x => x.UtmDocId == wb.UtmDocId || (!string.IsNullOrEmpty(wb.WbRegId) && x.WbRegId == wb.WbRegId)) == 0)
					context.Documents.Add(wb);
				wb.Company = CompanyInfoService.EnsureCompanyExists(new CompanyInfo(wbt4.Header.Consignee.ShortName,
																					wbt4.Header.Consignee.INN,
																					wbt4.Header.Consignee.KPP,
																					wbt4.Header.Consignee.Address.description,
																					wbt4.Header.Consignee.ClientRegId),
																	context);
				ProductService.AddProductOfWayBill(wb, context);
				context.SaveChanges();
			}

			#endregion DB storing

			return true;
		}

		/// <summary>
		/// Uses its own context, so it sees only registration records that are already saved, and
		/// wb itself is not attached to that context.
		/// </summary>
		public static void MatchInformBReg(WayBill wb)
		{
			using (var context = new Repository())
			{
				// A registration record matches on Identity, shipper ClientRegId and waybill
				// number together; when none matches, WbRegId keeps its previous value.
				var informBReg = context.Documents.OfType<WayBillInformBReg>()
										.FirstOrDefault(
											x =>
												x.Identity == wb.Identity && x.ClientRegId == wb.ShipperClientRegId && x.WbNumber == wb.Number);
				if (informBReg != null)
					wb.WbRegId = informBReg.WbRegId;
			}
		}

		/// <summary>
		/// Returns the waybill with its Company loaded, or null when the Id is unknown or the row
		/// has no WbRegId. The context is disposed on return, so the entity is used detached
		/// afterwards, which is the form Update expects.
		/// </summary>
		public static WayBill GetValidWayBill(int wbId)
		{
			using (var context = new Repository())
				return context.Documents.OfType<WayBill>()
							  .Include(x => x.Company)
							  .SingleOrDefault(x => x.Id == wbId && !string.IsNullOrEmpty(x.WbRegId));
		}

		/// <summary>
		/// Writes the message to Error without touching either status field.
		/// </summary>
		public static void SetWayBillError(WayBill wb, string errorMsg)
		{
			wb.Error = errorMsg;
			Update(wb);
		}

		/// <summary>
		/// Changes only Status, leaving ConfirmationStatus as it is.
		/// </summary>
		public static void MarkWayBillAsAccepted(WayBill wb)
		{
			wb.Status = DocumentStatus.Accepted;
			Update(wb);
		}

		/// <summary>
		/// Changes only Status, leaving ConfirmationStatus as it is.
		/// </summary>
		public static void MarkWayBillAsRejected(WayBill wb)
		{
			wb.Status = DocumentStatus.Rejected;
			Update(wb);
		}

		public static void MarkWayBillAsFaulty(WayBill wb, string error)
		{
			// Once a waybill is confirmed, later errors no longer change its status.
			if (wb.ConfirmationStatus == ConfirmationStatus.Confirmed)
				return;

			wb.Status = DocumentStatus.Error;
			wb.Error = error;
			Update(wb);
		}

		/// <summary>
		/// Sets only ConfirmationStatus; after this, MarkWayBillAsFaulty leaves the waybill
		/// unchanged.
		/// </summary>
		public static void MarkWayBillAsConfirmed(WayBill wb)
		{
			wb.ConfirmationStatus = ConfirmationStatus.Confirmed;
			Update(wb);
		}

		/// <summary>
		/// RepealRequested is later set back to Confirmed when a rejected ConfirmRepealWB arrives
		/// through Import.
		/// </summary>
		public static void MarkWayBillAsRepealed(WayBill wb)
		{
			wb.ConfirmationStatus = ConfirmationStatus.RepealRequested;
			Update(wb);
		}

		/// <summary>
		/// Resets ConfirmationStatus and Status together in a single Update.
		/// </summary>
		public static void MarkWayBillAsNew(WayBill wb)
		{
			wb.ConfirmationStatus = ConfirmationStatus.NotConfirmed;
			wb.Status = DocumentStatus.New;
			Update(wb);
		}

		/// <summary>
		/// Does nothing when the Id has no registered waybill.
		/// </summary>
		public static void MarkWayBillAsNew(int wayBillId)
		{
			var wb = GetValidWayBill(wayBillId);
			if (wb == null)
				return;

			MarkWayBillAsNew(wb);
		}

		/// <summary>
		/// Sets MarkedAsAccepted together with Confirmed in one Update; unknown or unregistered Ids
		/// are ignored.
		/// </summary>
		public static void MarkWayBillAsAcceptedAndConfirmed(int wayBillId)
		{
			var wayBill = GetValidWayBill(wayBillId);
			if (wayBill == null)
				return;

			wayBill.Status = DocumentStatus.MarkedAsAccepted;
			wayBill.ConfirmationStatus = ConfirmationStatus.Confirmed;

			Update(wayBill);
		}

		/// <summary>
		/// Sets MarkedAsRejected together with Confirmed in one Update; unknown or unregistered Ids
		/// are ignored.
		/// </summary>
		public static void MarkWayBillAsRejectedAndConfirmed(int wayBillId)
		{
			var wayBill = GetValidWayBill(wayBillId);
			if (wayBill == null)
				return;
			wayBill.Status = DocumentStatus.MarkedAsRejected;
			wayBill.ConfirmationStatus = ConfirmationStatus.Confirmed;

			Update(wayBill);
		}

		public static IEnumerable<WayBillPosition> GetWayBillPositions(WayBill wayBill)
		{
			// Positions are mapped only for v1, FormB, FormC and FormH bodies; other types
			// throw. The body is parsed before the empty check further down.
			var pos = wayBill.DocumentType == DocumentType.WayBillType
				? Map(DocumentService.FromBody<WayBillType>(wayBill.Body).Content, wayBill)
				: wayBill.DocumentType == DocumentType.WayBillType_v2
					? Map(DocumentService.FromBody<WayBillType_v2>(wayBill.Body).Content, wayBill)
					: wayBill.DocumentType == DocumentType.WayBillType_v3
						? Map(DocumentService.FromBody<WayBillType_v3>(wayBill.Body).Content, wayBill)
						: wayBill.DocumentType == DocumentType.WayBillType_v4
							? Map(DocumentService.FromBody<WayBillType_v4>(wayBill.Body).Content, wayBill)
							: null;
			if (pos == null)
			{
				throw new ArgumentOutOfRangeException(nameof(wayBill.DocumentType));
			}
			if (string.IsNullOrEmpty(wayBill.Body))
				return null;

			return pos;
		}

		/// <summary>
		/// Turns v1 positions into view rows. The base waybill's registration record, if there is
		/// one, is parsed as WayBillInformBRegType or WayBillInformF2RegType according to its
		/// DocumentType. It then gives the other-side registration id for each position's Identity.
		/// Without a record or an Identity that id is an empty string, and v1 rows always get an
		/// empty BottlingDate.
		/// </summary>
		public static IEnumerable<WayBillPosition> Map(IEnumerable<PositionType> content, WayBill baseWayBill)
		{
			var ibr = WayBillInformBRegService.GetInformBReg(baseWayBill.WbRegId);
			IWayBillInformBRegType origDoc = null;
			
			if (ibr != null)
			{
				origDoc = ibr?.DocumentType == DocumentType.WayBillInformBRegType
					? (IWayBillInformBRegType)
					  DocumentService.FromBody<WayBillInformBRegType>(ibr.Body)
					: DocumentService.FromBody<WayBillInformF2RegType>(ibr.Body);
			}
			
			return content.Select(pos => new WayBillPosition
										 {
											 Identity = pos.Identity,
											 InformARegId = pos.InformA.RegId,
											 InformBRegId = pos.InformB.InformBItem.BRegId,
											 InformBClOutRegId = ibr == null || pos.Identity == null
																	 ? ""
																	 : origDoc.GetInformBRegIdByIdentity(pos.Identity)
																			  .ToString(),
											 Name = pos.Product.FullName,
											 ShortName = pos.Product.ShortName,
											 AlcCode = pos.Product.AlcCode,
											 AlcVolume = pos.Product.AlcVolume,
											 ProductVCode = pos.Product.ProductVCode,
											 Price = pos.Price,
											 Quantity = pos.Quantity,
											 Party = pos.Party,
											 PackId = pos.Pack_ID,
											 Capacity = pos.Product.Capacity.ToString(CultureInfo.InvariantCulture),
											 ProducerName = pos.Product.Producer.ShortName ?? pos.Product.Producer.FullName,
											 InnProducer = pos.Product.Producer.INN,
											 KppProducer = pos.Product.Producer.KPP,
											 ProducerAddress = pos.Product.Producer.address.description,
											 ImporterName = pos.Product.Importer.ShortName ?? pos.Product.Importer.FullName,
											 InnImporter = pos.Product.Importer.INN,
											 KppImporter = pos.Product.Importer.KPP,
											 BottlingDate = ""
										 })
							.ToList();
		}

		/// <summary>
		/// Same mapping for v2 positions, whose registration ids sit under InformF1 and
		/// InformF2.InformF2Item. A bottling date is added when the registration record allows it.
		/// </summary>
		public static IEnumerable<WayBillPosition> Map(IEnumerable<PositionType4> content, WayBill baseWayBill)
		{
			var ibr = WayBillInformBRegService.GetInformBReg(baseWayBill.WbRegId);

			IWayBillInformBRegType origDoc = null;
			if (ibr != null)
			{
				origDoc = ibr?.DocumentType == DocumentType.WayBillInformBRegType
							  ? (IWayBillInformBRegType)
								DocumentService.FromBody<WayBillInformBRegType>(ibr.Body)
							  : DocumentService.FromBody<WayBillInformF2RegType>(ibr.Body);
			}
			
			return content.Select(pos =>
								  {
									  var pos1 = new WayBillPosition
									             {
										             Identity = pos.Identity,
										             InformARegId = pos.InformF1.RegId,
										             InformBRegId = pos.InformF2.InformF2Item.F2RegId,
										             InformBClOutRegId = ibr == null || pos.Identity == null
																			     ? ""
																			     : origDoc.GetInformBRegIdByIdentity(pos.Identity)
																					      .ToString()
									             };


									  pos1.Name = pos.Product.FullName;
									  pos1.ShortName = pos.Product.ShortName;
									  pos1.AlcCode = pos.Product.AlcCode;
									  pos1.AlcVolume = pos.Product.AlcVolume;
									  pos1.ProductVCode = pos.Product.ProductVCode;
									  pos1.Price = pos.Price;
									  pos1.Quantity = pos.Quantity;
									  pos1.Party = pos.Party;
									  pos1.PackId = pos.Pack_ID;
									  pos1.Capacity = pos.Product.Capacity.ToString(CultureInfo.InvariantCulture);
									  pos1.ProducerName = pos.Product.Producer.ShortName ?? pos.Product.Producer.FullName;
									  pos1.InnProducer = pos.Product.Producer.INN;
									  pos1.KppProducer = pos.Product.Producer.KPP;
									  // In the v2 schema the producer address is read from Address
									  // rather than address.
									  pos1.ProducerAddress = pos.Product.Producer.Address.description;
									  // The bottling date is present only when the registration
									  // document is a FormB; in every other case it stays an empty
									  // string.
									  pos1.BottlingDate = ibr == null || pos.Identity == null
															  ? ""
															  : ibr.DocumentType == DocumentType.WayBillInformF2RegType
																  ? ((WayBillInformF2RegType
																	  )DocumentService.FromBody<WayBillInformF2RegType>(ibr.Body))
																	.Content.FirstOrDefault(x => x.Identity == pos.Identity)
																	.BottlingDate.ToString("dd.MM.yyyy")
																  : "";
									  return pos1;
								  }).ToList();
		}

		/// <summary>
		/// Maps v3 positions; InformARegId is taken from FARegId. Marks are gathered from every
		/// MarkInfo box when at least one box has a non-empty amclist, so two boxes with 3 and 2
		/// marks give one list of 5. Otherwise Marks is null.
		/// </summary>
		public static IEnumerable<WayBillPosition> Map(IEnumerable<PositionType6> content, WayBill baseWayBill)
		{
			var ibr = WayBillInformBRegService.GetInformBReg(baseWayBill.WbRegId);

			IWayBillInformBRegType origDoc = null;

			if (ibr != null)
			{
				origDoc = ibr?.DocumentType == DocumentType.WayBillInformBRegType
							  ? (IWayBillInformBRegType)
								DocumentService.FromBody<WayBillInformBRegType>(ibr.Body)
							  : DocumentService.FromBody<WayBillInformF2RegType>(ibr.Body);
			}

			return content.Select(pos => new WayBillPosition
			{
				Identity = pos.Identity,
				InformARegId = pos.FARegId,
				InformBRegId = pos.InformF2.F2RegId,
				InformBClOutRegId = ibr == null || pos.Identity == null
										? ""
										: origDoc.GetInformBRegIdByIdentity(pos.Identity)
												 .ToString(),
				Name = pos.Product.FullName,
				ShortName = pos.Product.ShortName,
				AlcCode = pos.Product.AlcCode,
				AlcVolume = pos.Product.AlcVolume,
				ProductVCode = pos.Product.ProductVCode,
				Price = pos.Price,
				Quantity = pos.Quantity,
				Party = pos.Party,
				PackId = pos.Pack_ID,
				Capacity = pos.Product.Capacity.ToString(CultureInfo.InvariantCulture),
				ProducerName = pos.Product.Producer.ShortName ?? pos.Product.Producer.FullName,
				InnProducer = pos.Product.Producer.INN,
				KppProducer = pos.Product.Producer.KPP,
				ProducerAddress = pos.Product.Producer.Address.description,
				Marks = pos.InformF2.MarkInfo.Any(x => x.amclist != null && x.amclist.Count != 0) ?
				pos.InformF2.MarkInfo.SelectMany(b => b.amclist.Select(a => a)).ToList() : null,
				BottlingDate = ibr == null || pos.Identity == null
					? ""
					: ibr.DocumentType == DocumentType.WayBillInformF2RegType
						? ((WayBillInformF2RegType)DocumentService.FromBody<WayBillInformF2RegType>(ibr.Body))
						.Content.FirstOrDefault(x => x.Identity == pos.Identity)
						.BottlingDate.ToString("dd.MM.yyyy")
						: ""
			})
						.ToList();
		}

		/// <summary>
		/// Same mapping as the v3 overload, applied to v4 PositionType15 rows, including the marks
		/// and the bottling date.
		/// </summary>
		public static IEnumerable<WayBillPosition> Map(IEnumerable<PositionType15> content, WayBill baseWayBill)
		{
			var ibr = WayBillInformBRegService.GetInformBReg(baseWayBill.WbRegId);
			IWayBillInformBRegType origDoc = null;
			if (ibr != null)
			{

				origDoc = ibr?.DocumentType == DocumentType.WayBillInformBRegType
					? (IWayBillInformBRegType)
					  DocumentService.FromBody<WayBillInformBRegType>(ibr.Body)
					: DocumentService.FromBody<WayBillInformF2RegType>(ibr.Body);
			}

			return content.Select(pos => new WayBillPosition
			{
				Identity = pos.Identity,
				InformARegId = pos.FARegId,
				InformBRegId = pos.InformF2.F2RegId,
				InformBClOutRegId = ibr == null || pos.Identity == null
										? ""
										: origDoc.GetInformBRegIdByIdentity(pos.Identity)
												 .ToString(),
				Name = pos.Product.FullName,
				ShortName = pos.Product.ShortName,
				AlcCode = pos.Product.AlcCode,
				AlcVolume = pos.Product.AlcVolume,
				ProductVCode = pos.Product.ProductVCode,
				Price = pos.Price,
				Quantity = pos.Quantity,
				Party = pos.Party,
				PackId = pos.Pack_ID,
				Capacity = pos.Product.Capacity.ToString(CultureInfo.InvariantCulture),
				ProducerName = pos.Product.Producer.ShortName ?? pos.Product.Producer.FullName,
				InnProducer = pos.Product.Producer.INN,
				KppProducer = pos.Product.Producer.KPP,
				ProducerAddress = pos.Product.Producer.Address.description,
				Marks = pos.InformF2.MarkInfo.Any(x => x.amclist != null && x.amclist.Count != 0) ?
				pos.InformF2.MarkInfo.SelectMany(b => b.amclist.Select(a => a)).ToList() : null,
				BottlingDate = ibr == null || pos.Identity == null
					? ""
					: ibr.DocumentType == DocumentType.WayBillInformF2RegType
						? ((WayBillInformF2RegType)DocumentService.FromBody<WayBillInformF2RegType>(ibr.Body))
						.Content.FirstOrDefault(x => x.Identity == pos.Identity)
						.BottlingDate.ToString("dd.MM.yyyy")
						: ""
			})
						.ToList();
		}

		/// <summary>
		/// When no row has wb.Id, SaveChanges affects no rows and Entity Framework reports a
		/// concurrency exception.
		/// </summary>
		public static void Update(WayBill wb)
		{
			using (var context = new Repository())
			{
				// Marks the whole entity as modified, so every column is written, including ones
				// the caller never loaded.
				context.Entry(wb).State = EntityState.Modified;
				context.SaveChanges();
			}
		}

		/// <summary>
		/// Body-based duplicate check for v1 waybills, matching the other versions.
		/// </summary>
		public static bool IsAlreadyLoaded(WayBillType wbt)
		{
			var bodies = DocumentService.GetBodies<WayBill>(wbt.ParentDoc.UtmDocId);
			return DocumentService.Has(bodies, wbt);
		}

		/// <summary>
		/// Asks the transport module to cancel a registered waybill. The request carries the base
		/// company's FSRAR id as both owner and client, the current local time, the next document
		/// number from DocumentService, and the waybill's WbRegId.
		/// </summary>
		public static async Task RequestRepealWBAsync(int baseWayBillId)
		{
			var baseWb = GetValidWayBill(baseWayBillId);
			// A missing or unregistered waybill is reported as ArgumentNullException naming
			// baseWb.
			if (baseWb == null)
				throw new ArgumentNullException(nameof(baseWb));

			Service.EnsureCurrentCompany(baseWb.Company?.FsrarId);

			var doc = new Documents
					  {
						  Version = "1.0",
						  Owner = new SenderInfo
						  {
							  FSRAR_ID = baseWb.Company?.FsrarId
						  },
						  Document = new Utm.DocBody
						  {
							  ItemElementName = ItemChoiceType.RequestRepealWB,
							  Item = new RequestRepealWB
							  {
								  ClientId = baseWb.Company?.FsrarId,
								  RequestDate = DateTime.Now,
								  RequestNumber = DocumentService.GetNextDocNumber().ToString(),
								  WBRegId = baseWb.WbRegId
							  }
						  }
					  };

			// The repeal request is stored before the base waybill is marked as repealed; if the
			// send throws, neither step happens.
			StoreRequestRepealWb((await App.UtmClient.RequestRepealWBAsync(doc)).Url, baseWb);
			// Sets RepealRequested through Update on a new context; a rejected ConfirmRepealWB
			// later returns the waybill to Confirmed in Import.
			MarkWayBillAsRepealed(baseWb);
		}

		#endregion Public methods
	}
}
