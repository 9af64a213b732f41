/*
 * Turns the two UTM waybill registration types into WayBillInformBReg documents and stores them,
 * linked to waybills and a company. Import maps the header, then MatchWayBill stamps the
 * registration id onto matching WayBill rows and saves them in its own repository. Only after that
 * is the new document added in a second repository and given a company. The company is taken from
 * the first waybill carrying that registration id, or else from the UTM's own registration info.
 */
using System.Collections.Generic;
using System.Linq;
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using Calnorel.Egaiska.ServiceUtm.Utm;
using DataService.Data;
using DataService.Model;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
	internal class WayBillInformBRegService
	{
		public static WayBillInformBReg Create(WayBillInformBRegType o)
		{
			return new WayBillInformBReg
			{
				WbRegId = o.Header.WBRegId,
				ClientRegId = o.Header.Shipper.ClientRegId,
				Identity = o.Header.Identity,
				WbNumber = o.Header.WBNUMBER
			};
		}
		private static WayBillInformBReg Create(WayBillInformF2RegType o)
		{
			return new WayBillInformBReg
			{
				WbRegId = o.Header.WBRegId,
				ClientRegId = o.Header.Shipper.ClientRegId,
				Identity = o.Header.Identity,
				WbNumber = o.Header.WBNUMBER
			};
		}
		public static bool Import(WayBillInformBRegType wbit)
		{
			ImportInternal(DocumentService.Map(Create(wbit), wbit.ParentDoc));

			return true;
		}
		public static bool Import(WayBillInformF2RegType wbit)
		{
			ImportInternal(DocumentService.Map(Create(wbit), wbit.ParentDoc));

			return true;
		}
		private static void ImportInternal(WayBillInformBReg wbi)
		{
			// This must save first, so that FindMatchingCompany, which searches WayBill rows by
			// WbRegId, can see the id just written.
			MatchWayBill(wbi);
			using (var repo = new Repository())
			{
				repo.Documents.Add(wbi);

				MatchCompany(wbi, repo);

				repo.SaveChanges();
			}
		}

		private static void MatchCompany(WayBillInformBReg wbi, Repository repo)
		{
			var c = FindMatchingCompany(wbi.WbRegId, repo);
			if (c == null)
			{
				// This is the fallback when no waybill with this registration id has a company; if
				// it also yields null, Company stays unset.
				c = CompanyInfoService.EnsureCompanyExists(CompanyInfoService.Create(App.UtmRegInfo), repo);
				if (c == null)
					return;
			}
			wbi.Company = c;
		}

		public static void MatchWayBill(WayBillInformBReg bReg)
		{
			IEnumerable<WayBill> ask;
			using (var repo = new Repository())
			{
				ask = repo.Documents.OfType<WayBill>()
					.Where(x => x.Identity == bReg.Identity
						&& x.ShipperClientRegId == bReg.ClientRegId
						&& x.Number == bReg.WbNumber)
					.OrderBy(x => x.Id)
					.ToList();
				// Every match gets the registration id. With matches of Id 5, 8 and 12, all three
				// are stamped.
				foreach (var wayBill in ask)
				{
					wayBill.WbRegId = bReg.WbRegId;
				}
				repo.SaveChanges();
			}
			// Runs after the repository is disposed. The lowest Id is kept, so 8 and 12 are marked
			// as duplicates.
			foreach (var wayBill in ask.Skip(1))
			{
				WayBillService.MarkWayBillAsFaulty(wayBill, "Дубликат накладной " + wayBill.Number);
			}
		}

		public static WayBillInformBReg GetInformBReg(string wbRegId)
		{
			using (var repo = new Repository())
			{
				return repo.Documents.OfType<WayBillInformBReg>().FirstOrDefault(x => x.WbRegId == wbRegId);
			}
		}

		internal static void MatchCompany(int id)
		{
			using (var repo = new Repository())
			{
				// A stub holding only the Id is attached as Unchanged, so the save writes just the
				// Company link without loading the row.
				var w = new WayBillInformBReg { Id = id };
				repo.Documents.Attach(w);
				repo.Entry(w).State = System.Data.Entity.EntityState.Unchanged;

				var c = FindMatchingCompany(id, repo);
				if (c == null)
					return;

				w.Company = c;

				repo.SaveChanges();
			}
		}

		private static CompanyInfo FindMatchingCompany(int id, Repository repo)
		{
			// Selects waybills sharing the WbRegId of the stored document with this Id.
			var c = FindMatchingCompany(repo.Documents.OfType<WayBill>()
				.Where(x => repo.Documents.OfType<WayBillInformBReg>().Any(y => y.WbRegId == x.WbRegId && y.Id == id)));
			if (c != 0)
				return Attach(c, repo);
			return null;
		}
		internal static CompanyInfo FindMatchingCompany(string wbRegId, Repository repo)
		{
			var c = FindMatchingCompany(repo.Documents.OfType<WayBill>().Where(x => x.WbRegId == wbRegId));
			if (c != 0)
				return Attach(c, repo);
			return null;
		}
		private static int FindMatchingCompany(System.Linq.IQueryable<WayBill> q)
		{
			// The int? cast makes both an empty result and a waybill with no company give 0, which
			// callers read as no match.
			return q.Select(x => (int?)x.Company.Id).FirstOrDefault() ?? 0;
		}

		private static CompanyInfo Attach(int id, Repository repo)
		{
			if (repo == null)
				return null;
			var c = new CompanyInfo { Id = id };
			repo.CompanyInfos.Attach(c);
			repo.Entry(c).State = System.Data.Entity.EntityState.Unchanged;
			return c;
		}

		public static bool IsAlreadyLoaded(WayBillInformBRegType wbrt)
		{
			return DocumentService.Has(DocumentService.GetBodies<WayBillInformBReg>(wbrt.ParentDoc.UtmDocId), wbrt);
		}
		public static bool IsAlreadyLoaded(WayBillInformF2RegType wbrt)
		{
			return DocumentService.Has(DocumentService.GetBodies<WayBillInformBReg>(wbrt.ParentDoc.UtmDocId), wbrt);
		}
	}
}
