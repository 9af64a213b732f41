/*
 * Imports ticket replies from UTM. Each reply is matched by its TransportId to the stored document
 * whose ReplyId equals it. That document's status and error are then updated from the ticket's
 * Result and OperationResult, and a Ticket record is saved against the same company. Import is the
 * entry point. ProcessTicket dispatches on DocType to one handler per document type, and that
 * handler works in its own Repository. Import then adds the ticket, matches its company, notifies
 * write-off and inventory services and saves, all in a second Repository. A handler that returns
 * null stops the import, so no Ticket is stored.
 */
using Calnorel.Egaiska.ServiceUtm.Misc;
using Calnorel.Egaiska.ServiceUtm.Services.CompanyInfos;
using Calnorel.Egaiska.ServiceUtm.Services.Rests;
using Calnorel.Egaiska.ServiceUtm.Utm;
using DataService.Data;
using DataService.Model;
using System.Data.Entity;
using System.Linq;
using WayBill = DataService.Model.WayBill;

namespace Calnorel.Egaiska.ServiceUtm.Services
{
	/// <summary>
	/// Stateless holder of static methods. Each public or internal entry point opens and disposes
	/// its own Repository, and nothing is kept between calls.
	/// </summary>
	internal class TicketService
	{
		/// <summary>
		/// Returns false and stores nothing when no handler claims the ticket. This happens for an
		/// unlisted non-blank DocType, or when the referenced document is missing or unmatched. The
		/// status update runs before the Ticket is added, so a handler's lookup of earlier tickets
		/// by Identity never sees the one being imported now.
		/// </summary>
		public static bool Import( TicketType tt )
		{
			Ticket newTicket = ( Ticket ) DocumentService.Map( Create( tt ), tt.ParentDoc );
			// The type the UTM list names (TICKET) and the readers of stored tickets compare with.
			newTicket.DocumentType = DocumentType.Ticket;

			// ProcessTicket saves through its own repository. Any status change it makes is
			// therefore already written even if the ticket itself is not stored later.
			ProcessTicketResult result = ProcessTicket( tt );
			if( result == null )
				return false;

			using( Repository repo = new Repository() )
			{
				repo.Documents.Add( newTicket );

				// Company matching must come before NotifyServices, because the notifications read
				// t.Company.Id.
				MatchCompany( tt, newTicket, repo );

				NotifyServices( tt, newTicket, result );

				// A single save writes the new ticket and its company link together.
				repo.SaveChanges();
			}

			return true;

		}

		/// <summary>
		/// Only write-off and transfer/charge-on types trigger notifications, and only the
		/// write-off types pass the handler's IsAccepted and Error on. The DocType checks are
		/// case-insensitive, like those in ProcessTicket.
		/// </summary>
		private static void NotifyServices( TicketType tt, Ticket t, ProcessTicketResult result )
		{
			// The shop write-off updates both inventory and the write-off service. The plain
			// write-off versions notify only the write-off service.
			if( tt.DocType.IgnoreCaseEquals( "ActWriteOffShop_v2" ) )
			{
				InventoryService.WriteOffTicketReceived( t.Company.Id );
				WriteOffService.CreateWriteOffService( t.Company.Id )
							   .OnWriteOffTicketReceived( WriteOffTicketType.WriteOffShop, result.IsAccepted, result.Error );
			}
			else if( tt.DocType.IgnoreCaseEquals( "ActWriteOff_v2" ) )
			{
				WriteOffService.CreateWriteOffService( t.Company.Id )
							   .OnWriteOffTicketReceived( WriteOffTicketType.WriteOff, result.IsAccepted, result.Error );
			}
			else if( tt.DocType.IgnoreCaseEquals( "ActWriteOff_v3" ) )
			{
				WriteOffService.CreateWriteOffService( t.Company.Id )
							   .OnWriteOffTicketReceived( WriteOffTicketType.WriteOff, result.IsAccepted, result.Error );
			}
			else if( tt.DocType.IgnoreCaseEquals( "ActChargeOnShop_v2" ) || tt.DocType.IgnoreCaseEquals( "TransferToShop" ) ||
					 tt.DocType.IgnoreCaseEquals( "TransferFromShop" ) )
			{
				InventoryService.ChargeOnOrTransferTicketReceived( t.Company.Id );
			}
		}

		/// <summary>
		/// Prefers the company of the document this ticket replies to. Otherwise it falls back to
		/// the company built from App.UtmRegInfo, created through CompanyInfoService if it does not
		/// exist yet. If both give null, ticket.Company is left unset.
		/// </summary>
		private static void MatchCompany( TicketType utmTicket, Ticket ticket, Repository repo )
		{
			CompanyInfo ci = FindMatchingCompany( utmTicket.TransportId, repo ) ?? CompanyInfoService.EnsureCompanyExists( CompanyInfoService.Create( App.UtmRegInfo ), repo );

			if( ci == null )
				return;

			ticket.Company = ci;
		}

		/// <summary>
		/// Re-links an already stored ticket to the company of the document it replies to. It does
		/// nothing when the ticket id or a matching company is not found.
		/// </summary>
		internal static void MatchCompany( int id )
		{
			using( Repository repo = new Repository() )
			{
				// Only the TransportId is loaded here, not the whole ticket entity.
				string transportId = repo.Documents.OfType<Ticket>()
										.Where( x => x.Id == id )
										.Select( x => x.TransportId )
										.FirstOrDefault();

				if( transportId == null )
					return;

				CompanyInfo ci = FindMatchingCompany( transportId, repo );

				if( ci == null )
					return;

				// A stub holding only the key is attached as Unchanged. Assigning Company
				// afterwards then makes the save write just the company link, without loading or
				// inserting the ticket.
				Ticket t = new Ticket { Id = id };

				repo.Documents.Attach( t );
				repo.Entry( t ).State = EntityState.Unchanged;

				t.Company = ci;

				repo.SaveChanges();
			}
		}

		/// <summary>
		/// Takes the company id of the first document whose ReplyId equals transportId. The
		/// nullable cast turns "no such document" into null and then into 0, and 0 is reported as
		/// no match. Example: with no reply document, FirstOrDefault yields null, GetValueOrDefault
		/// gives 0, and the method returns null.
		/// </summary>
		private static CompanyInfo FindMatchingCompany( string transportId, Repository repo )
		{
			int ciId = repo.Documents
						   .Where( x => x.ReplyId == transportId ).Select( x => ( int? ) x.Company.Id )
						   .FirstOrDefault().GetValueOrDefault();

			if( ciId == 0 )
				return null;

			// The stub CompanyInfo is attached as Unchanged, so linking it to a ticket sets the
			// foreign key. Without this, saving could try to insert a new company row with this
			// id.
			CompanyInfo ci = new CompanyInfo { Id = ciId };
			repo.CompanyInfos.Attach( ci );
			repo.Entry( ci ).State = EntityState.Unchanged;

			return ci;
		}

		/// <summary>
		/// Chooses the handler by exact DocType, compared case-insensitively. A blank or whitespace
		/// DocType goes to ProcessUnknownTicket. Any other unlisted value falls through to null,
		/// and Import then stores no ticket.
		/// </summary>
		private static ProcessTicketResult ProcessTicket( TicketType tt )
		{
			using( Repository repo = new Repository() )
			{
				if( tt.DocType.IgnoreCaseEquals( "WayBillAct" ) || tt.DocType.IgnoreCaseEquals( "WayBillAct_v2" ) ||
					tt.DocType.IgnoreCaseEquals( "WayBillAct_v3" ) || tt.DocType.IgnoreCaseEquals( "WayBillAct_v4" ) )
					return ProcessWayBillActTicket( tt, repo );

				if( tt.DocType.IgnoreCaseEquals( "WAYBILL" ) || tt.DocType.IgnoreCaseEquals( "WAYBILL_v2" ) ||
					tt.DocType.IgnoreCaseEquals( "WAYBILL_v3" ) || tt.DocType.IgnoreCaseEquals( "WAYBILL_v4" ) )
					return ProcessWayBillTicket( tt, repo );

				if( tt.DocType.IgnoreCaseEquals( "WayBillTicket" ) )
					return ProcessWayBillTicketTicket( tt, repo );

				if( tt.DocType.IgnoreCaseEquals( "ActWriteOffShop_v2" ) )
					return ProcessActWriteOffShopV2Ticket( tt, repo );

				if( tt.DocType.IgnoreCaseEquals( "ActWriteOff_v2" ) )
					return ProcessActWriteOffV2Ticket( tt, repo );

				if( tt.DocType.IgnoreCaseEquals( "ActWriteOff_v3" ) )
					return ProcessActWriteOffV3Ticket( tt, repo );

				if( tt.DocType.IgnoreCaseEquals( "ActChargeOnShop_v2" ) )
					return ProcessActChargeOnShopV2Ticket( tt, repo );

				if( tt.DocType.IgnoreCaseEquals( "TransferToShop" ) )
					return ProcessTransferToShopTicket( tt, repo );

				if( tt.DocType.IgnoreCaseEquals( "TransferFromShop" ) )
					return ProcessTransferFromShopTicket( tt, repo );

				if( tt.DocType.IgnoreCaseEquals( "RequestRepealWB" ) )
					return ProcessRequestRepealWBTicket( tt, repo );

				if( string.IsNullOrWhiteSpace( tt.DocType ) )
					return ProcessUnknownTicket( tt, repo );
			}

			return null;
		}

		/// <summary>
		/// Resolves the waybill behind a document: the document itself if it is a WayBill, or the
		/// waybill linked from an act or a repeal request. Any other document type yields null.
		/// </summary>
		private static WayBill GetWayBill( Document doc )
		{
			if( doc is WayBill )
				return ( WayBill ) doc;

			if( doc is WayBillAct )
				return ( ( WayBillAct ) doc )?.WayBill;

			if( doc is RequestRepealWb )
				return ( ( RequestRepealWb ) doc )?.WayBill;

			return null;
		}

		/// <summary>
		/// Handles the reply to a request to repeal a waybill. Only a rejection changes anything.
		/// An acceptance returns an empty result with no update here.
		/// </summary>
		private static ProcessTicketResult ProcessRequestRepealWBTicket( TicketType tt, Repository repo )
		{
			Document doc = repo.Documents.FirstOrDefault( x => x.ReplyId == tt.TransportId );

			if( doc == null )
				return null;

			WayBill wb = GetWayBill( doc );

			if( wb == null )
				return null;

			// The waybill is detached from this repository before WayBillService gets it, so this
			// repository no longer tracks it. Nothing is saved through this repository in this
			// method.
			repo.Entry( wb ).State = EntityState.Detached;

			if( tt.Result.Conclusion == ConclusionType.Rejected )
			{
				RejectRepealWB( tt, wb );
			}

			return new ProcessTicketResult();
		}

		/// <summary>
		/// A rejected repeal returns the waybill to confirmed and records the ticket's comments as
		/// its error.
		/// </summary>
		private static void RejectRepealWB( TicketType tt, WayBill wb )
		{
			WayBillService.MarkWayBillAsConfirmed( wb );
			WayBillService.SetWayBillError( wb, tt.Result.Comments );
		}

		/// <summary>
		/// Status is changed only while no earlier Ticket exists for this transfer's Identity, or
		/// when OperationComment is null, and Result does not reject it. In the first branch the
		/// status is set only if OperationComment is non-null.
		/// </summary>
		private static ProcessTicketResult ProcessTransferToShopTicket( TicketType tt, Repository repo )
		{
			// The transfer is found by its ReplyId. Its Identity is then used to look for a ticket
			// stored by an earlier Import.
			TransferToShop tts = repo.Documents.OfType<TransferToShop>().FirstOrDefault( x => x.ReplyId == tt.TransportId );

			if( tts == null )
				return null;

			// Example: no earlier ticket, OperationComment "x", OperationResult Accepted and
			// Result not rejected. The first branch is taken, Status becomes Accepted with Error
			// "x", and the method reports IsAccepted true. With OperationComment null, the branch
			// is taken whether or not an earlier ticket exists, and the status is left unchanged.
			if( ( repo.Documents
				  .OfType<Ticket>()
				  .Where( x => x.Identity == tts.Identity )
				  .FirstOrDefault() ==
				null || tt.OperationResult?.OperationComment == null ) && tt.Result?.Conclusion != ConclusionType.Rejected )
			{
				if( tt.OperationResult?.OperationComment != null )
				{
					if( tt.OperationResult?.OperationResult == ConclusionType.Rejected )
					{
						tts.Status = DocumentStatus.Error;
						tts.Error = tt.OperationResult.OperationComment;
					}
					else if( tt.OperationResult?.OperationResult == ConclusionType.Accepted || tt.Result?.Conclusion == ConclusionType.Accepted )
					{
						tts.Status = DocumentStatus.Accepted;
						tts.Error = tt.OperationResult.OperationComment != null ? tt.OperationResult.OperationComment : tt.Result.Comments;
					}

					repo.SaveChanges();
				}

				// Rests are refreshed after the save so they see the new status. Company_Id falls
				// back to 0 when it is unset.
				RestsService.RestsDocImportOrUpdate( tts.Company_Id.GetValueOrDefault(), tts.Id );

				return new ProcessTicketResult { IsAccepted = true, Error = "" };
			}

			// Reached only when an earlier ticket exists and OperationComment is set, or when
			// Result is rejected. The checks run in order, and the first that matches sets the
			// status.
			if( tt.OperationResult?.OperationResult == ConclusionType.Rejected )
			{
				tts.Status = DocumentStatus.Error;
				tts.Error = tt.OperationResult.OperationComment;
			}
			else if( tt.Result?.Conclusion == ConclusionType.Rejected )
			{
				tts.Status = DocumentStatus.Error;
				tts.Error = tt.Result.Comments;
			}
			else if( tt.OperationResult?.OperationName.IgnoreCaseEquals( "UnConfirm" ) == true && tt.OperationResult?.OperationResult == ConclusionType.Rejected )
			{
				tts.Status = DocumentStatus.Error;
				tts.Error = tt.OperationResult.OperationComment;
			}
			else if( tt.OperationResult?.OperationName.IgnoreCaseEquals( "Confirm" ) == true && tt.OperationResult?.OperationResult == ConclusionType.Accepted )
			{
				tts.Status = DocumentStatus.Accepted;
				tts.Error = tt.OperationResult.OperationComment;
			}
			else if( tt.OperationResult?.OperationResult == ConclusionType.Accepted || tt.Result?.Conclusion == ConclusionType.Accepted )
			{
				tts.Status = DocumentStatus.Accepted;
				tts.Error = tt.OperationResult.OperationComment != null ? tt.OperationResult.OperationComment : tt.Result.Comments;
			}
			else
				return null;

			repo.SaveChanges();

			RestsService.RestsDocImportOrUpdate( tts.Company_Id.GetValueOrDefault(), tts.Id );

			// NotifyServices does not read the result for this type, so only the fact that it is
			// non-null matters to Import.
			return new ProcessTicketResult();
		}

		private static ProcessTicketResult ProcessTransferFromShopTicket( TicketType tt, Repository repo )
		{
			TransferFromShop tts = repo.Documents.OfType<TransferFromShop>().FirstOrDefault( x => x.ReplyId == tt.TransportId );

			if( tts == null )
				return null;

			// A failure while looking up an earlier ticket is swallowed. The code then goes on as
			// if no earlier ticket exists.
			Ticket ticket = null;
			try
			{
				ticket = repo.Documents
					 .OfType<Ticket>()
					 .Where( x => x.Identity == tts.Identity )
					 .FirstOrDefault();
			}
			catch
			{
			}


			// A rejected Result wins over everything else. Its comments become the error, and the
			// method returns straight away.
			if( tts != null && tt.Result?.Conclusion == ConclusionType.Rejected )
			{
				tts.Status = DocumentStatus.Error;
				tts.Error = tt.Result.Comments;

				repo.SaveChanges();

				RestsService.RestsDocImportOrUpdate( tts.Company_Id.GetValueOrDefault(), tts.Id );
				return new ProcessTicketResult();
			}


			// Without an earlier ticket, or without Result comments, the status follows the
			// operation result or the conclusion. If neither says Accepted, the status stays as it
			// was, but it is still saved and the rests are still refreshed.
			if( ticket == null || tt.Result?.Comments == null )
			{
				if( tts != null )
				{
					if( tt.Result?.Conclusion == ConclusionType.Rejected )
					{
						tts.Status = DocumentStatus.Error;
						tts.Error = tt.Result?.Comments;
					}
					else if( tt.OperationResult?.OperationResult == ConclusionType.Accepted || tt.Result?.Conclusion == ConclusionType.Accepted )
					{
						tts.Status = DocumentStatus.Accepted;
						tts.Error = tt.OperationResult?.OperationComment != null ? tt.OperationResult.OperationComment : tt.Result.Comments;
					}

					repo.SaveChanges();

					RestsService.RestsDocImportOrUpdate( tts.Company_Id.GetValueOrDefault(), tts.Id );
					return new ProcessTicketResult();
				}
			}
			// Reached when an earlier ticket exists and Result has comments. The status is then
			// left as it is, and only the save and the rests refresh run.
			if( tts != null )
			{
				if( ticket == null && tt.Result.Conclusion == ConclusionType.Rejected )
				{
					tts.Status = DocumentStatus.Error;
					tts.Error = tt.Result.Comments;
				}

				repo.SaveChanges();

				RestsService.RestsDocImportOrUpdate( tts.Company_Id.GetValueOrDefault(), tts.Id );
			}

			return new ProcessTicketResult();
		}

		/// <summary>
		/// Every ticket gives this act a final status. The else branch turns any unmatched outcome
		/// into Error. The result's IsAccepted and Error come from the saved act, and
		/// NotifyServices passes them on to the write-off service.
		/// </summary>
		private static ProcessTicketResult ProcessActWriteOffV2Ticket( TicketType tt, Repository repo )
		{
			ActWriteOffV2 awo = repo.Documents.OfType<ActWriteOffV2>()
							.FirstOrDefault( x => x.ReplyId == tt.TransportId );
			if( awo == null )
				return null;

			// The checks run in order, and the first that matches decides. A rejected Result is
			// taken before any OperationResult.
			if( tt.Result?.Conclusion == ConclusionType.Rejected )
			{
				awo.Status = DocumentStatus.Error;
				awo.Error = tt.Result.Comments;
			}
			else if( tt.OperationResult?.OperationName.IgnoreCaseEquals( "UnConfirm" ) == true && tt.OperationResult?.OperationResult == ConclusionType.Rejected )
			{
				awo.Status = DocumentStatus.Error;
				awo.Error = tt.Result.Comments;
			}
			else if( tt.OperationResult?.OperationName.IgnoreCaseEquals( "Confirm" ) == true && tt.OperationResult?.OperationResult == ConclusionType.Accepted )
			{
				awo.Status = DocumentStatus.Accepted;
				awo.Error = tt.OperationResult.OperationComment;
			}
			else if( tt.OperationResult?.OperationResult == ConclusionType.Accepted || tt.Result?.Conclusion == ConclusionType.Accepted )
			{
				awo.Status = DocumentStatus.Accepted;
				awo.Error = tt.OperationResult.OperationComment != null ? tt.OperationResult.OperationComment : tt.Result.Comments;
			}
			else
			{
				awo.Status = DocumentStatus.Error;
				awo.Error = tt.OperationResult.OperationComment;
			}

			repo.SaveChanges();

			RestsService.RestsDocImportOrUpdate( awo.Company_Id.GetValueOrDefault(), awo.Id );

			// The result is read back from the act after the save, so the write-off service sees
			// exactly the status and error that were stored.
			return new ProcessTicketResult { IsAccepted = awo.Status == DocumentStatus.Accepted, Error = awo.Error };
		}

		/// <summary>
		/// Works like the v2 handler, but the first ticket for this act's Identity only refreshes
		/// the rests and reports acceptance. Only later tickets change the status.
		/// </summary>
		private static ProcessTicketResult ProcessActWriteOffV3Ticket( TicketType tt, Repository repo )
		{
			ActWriteOffV3 awo = repo.Documents.OfType<ActWriteOffV3>()
							.FirstOrDefault( x => x.ReplyId == tt.TransportId );

			if( awo == null )
				return null;

			var t = repo.Documents.OfType<Ticket>().Where(x => x.Identity == awo.Identity).FirstOrDefault();

			// Example: no stored ticket shares the act's Identity. The status is left untouched,
			// the rests are refreshed, and the result is IsAccepted true with an empty Error.
			if ( t == null )
            {
				RestsService.RestsDocImportOrUpdate( awo.Company_Id.GetValueOrDefault(), awo.Id );
				return new ProcessTicketResult { IsAccepted = true, Error = "" };
			}

				if ( tt.Result?.Conclusion == ConclusionType.Rejected)
			{
				awo.Status = DocumentStatus.Error;
				awo.Error = tt.Result.Comments;
			}
			else if( tt.OperationResult?.OperationResult == ConclusionType.Rejected )
			{
				awo.Status = DocumentStatus.Error;
				awo.Error = tt.OperationResult.OperationComment;
			}
			else if( tt.OperationResult?.OperationName.IgnoreCaseEquals( "UnConfirm" ) == true && tt.OperationResult?.OperationResult == ConclusionType.Rejected )
			{
				awo.Status = DocumentStatus.Error;
				awo.Error = tt.OperationResult.OperationComment;
			}
			else if( tt.OperationResult?.OperationName.IgnoreCaseEquals( "Confirm" ) == true && tt.OperationResult?.OperationResult == ConclusionType.Accepted )
			{
				awo.Status = DocumentStatus.Accepted;
				awo.Error = tt.OperationResult.OperationComment;
			}
			else if( tt.OperationResult?.OperationResult == ConclusionType.Accepted || tt.Result?.Conclusion == ConclusionType.Accepted )
			{
				awo.Status = DocumentStatus.Accepted;
				awo.Error = tt.OperationResult?.OperationComment != null ? tt.OperationResult.OperationComment : tt.Result.Comments;
			}
			else
			{
				awo.Status = DocumentStatus.Error;
				awo.Error = tt.OperationResult.OperationComment;
			}

			repo.SaveChanges();

			RestsService.RestsDocImportOrUpdate( awo.Company_Id.GetValueOrDefault(), awo.Id );

			return new ProcessTicketResult { IsAccepted = awo.Status == DocumentStatus.Accepted, Error = awo.Error };
		}

		/// <summary>
		/// Follows the same rules as the v3 write-off. The first ticket for this act's Identity is
		/// reported as accepted without a status change, and later tickets set Accepted or Error.
		/// </summary>
		private static ProcessTicketResult ProcessActWriteOffShopV2Ticket( TicketType tt, Repository repo )
		{
			ActWriteOffShopV2 awos = repo.Documents
								.OfType<ActWriteOffShopV2>()
								.FirstOrDefault( x => x.ReplyId == tt.TransportId );
			if( awos == null )
				return null;

			var t = repo.Documents.OfType<Ticket>().Where( x => x.Identity == awos.Identity ).FirstOrDefault();

			if ( t == null )
            {
				RestsService.RestsDocImportOrUpdate( awos.Company_Id.GetValueOrDefault(), awos.Id );
				return new ProcessTicketResult { IsAccepted = true, Error = "" };
			}

				if ( tt.Result?.Conclusion == ConclusionType.Rejected )
			{
				awos.Status = DocumentStatus.Error;
				awos.Error = tt.Result.Comments;
			}
			else if( tt.OperationResult?.OperationResult == ConclusionType.Rejected )
			{
				awos.Status = DocumentStatus.Error;
				awos.Error = tt.OperationResult.OperationComment;
			}
			else if( tt.OperationResult?.OperationName.IgnoreCaseEquals( "UnConfirm" ) == true && tt.OperationResult?.OperationResult == ConclusionType.Rejected )
			{
				awos.Status = DocumentStatus.Error;
				awos.Error = tt.OperationResult.OperationComment;
			}
			else if( tt.OperationResult?.OperationName.IgnoreCaseEquals( "Confirm" ) == true && tt.OperationResult?.OperationResult == ConclusionType.Accepted )
			{
				awos.Status = DocumentStatus.Accepted;
				awos.Error = tt.OperationResult.OperationComment;
			}
			else if( tt.OperationResult?.OperationResult == ConclusionType.Accepted || tt.Result?.Conclusion == ConclusionType.Accepted )
			{
				awos.Status = DocumentStatus.Accepted;
				awos.Error = tt.OperationResult?.OperationComment != null ? tt.OperationResult.OperationComment : tt.Result.Comments;
			}
			else
			{
				awos.Status = DocumentStatus.Error;
				awos.Error = tt.OperationResult.OperationComment;
			}

			repo.SaveChanges();

			RestsService.RestsDocImportOrUpdate( awos.Company_Id.GetValueOrDefault(), awos.Id );

			return new ProcessTicketResult { IsAccepted = awos.Status == DocumentStatus.Accepted, Error = awos.Error };
		}

		/// <summary>
		/// The charge-on act is updated like the v2 write-off, except that an outcome matching no
		/// branch returns null. In that case nothing is saved, and Import stores no ticket.
		/// </summary>
		private static ProcessTicketResult ProcessActChargeOnShopV2Ticket( TicketType tt, Repository repo )
		{
			ActChargeOnShopV2 acos = repo.Documents.OfType<ActChargeOnShopV2>()
									.FirstOrDefault( x => x.ReplyId == tt.TransportId );

			if( acos == null )
				return null;

			if( tt.Result?.Conclusion == ConclusionType.Rejected )
			{
				acos.Status = DocumentStatus.Error;
				acos.Error = tt.Result.Comments;
			}
			else if( tt.OperationResult?.OperationName.IgnoreCaseEquals( "UnConfirm" ) == true && tt.OperationResult?.OperationResult == ConclusionType.Rejected )
			{
				acos.Status = DocumentStatus.Error;
				acos.Error = tt.Result.Comments;
			}
			else if( tt.OperationResult?.OperationName.IgnoreCaseEquals( "Confirm" ) == true && tt.OperationResult?.OperationResult == ConclusionType.Accepted )
			{
				acos.Status = DocumentStatus.Accepted;
				acos.Error = tt.OperationResult.OperationComment;
			}
			else if( tt.OperationResult?.OperationResult == ConclusionType.Accepted || tt.Result?.Conclusion == ConclusionType.Accepted )
			{
				acos.Status = DocumentStatus.Accepted;
				acos.Error = tt.OperationResult?.OperationComment != null ? tt.OperationResult.OperationComment : tt.Result.Comments;
			}
			else
				return null;

			repo.SaveChanges();

			RestsService.RestsDocImportOrUpdate( acos.Company_Id.GetValueOrDefault(), acos.Id );

			return new ProcessTicketResult();
		}

		/// <summary>
		/// The reply refers to a stored confirmation ticket. The incoming waybill is found through
		/// that ticket's WbRegId. A blank WbRegId, or no matching incoming waybill, yields null.
		/// </summary>
		private static ProcessTicketResult ProcessWayBillTicketTicket( TicketType tt, Repository repo )
		{
			ConfirmTicket ct = repo.Documents.OfType<ConfirmTicket>().FirstOrDefault( x => x.ReplyId == tt.TransportId );

			if( ct == null || string.IsNullOrWhiteSpace( ct.WbRegId ) )
				return null;


			WayBill wb = repo.Documents
							 .OfType<WayBill>()
							 .FirstOrDefault( x => x.WbRegId == ct.WbRegId && x.Direction == Direction.Incoming );

			if( wb == null )
				return null;

			repo.Entry( wb ).State = EntityState.Detached;

			if( tt.Result.Conclusion == ConclusionType.Rejected )
			{
				WayBillService.MarkWayBillAsFaulty( wb, tt.Result.Comments );
			}

			return new ProcessTicketResult();
		}

		/// <summary>
		/// Applies Result first and then OperationResult to the same waybill, so a single ticket
		/// can lead to more than one WayBillService call.
		/// </summary>
		private static ProcessTicketResult ProcessWayBillTicket( TicketType tt, Repository repo )
		{
			Document doc = repo.Documents.FirstOrDefault( x => x.ReplyId == tt.TransportId );

			if( doc == null )
				return null;

			WayBill wb = GetWayBill( doc );

			if( wb == null )
				return null;

			repo.Entry( wb ).State = EntityState.Detached;

			if( tt.Result.Conclusion == ConclusionType.Rejected )
			{
				WayBillService.MarkWayBillAsFaulty( wb, tt.Result.Comments );
			}

			if( tt.OperationResult.OperationName.IgnoreCaseEquals( "Confirm" ) )
			{
				if( tt.OperationResult.OperationResult == ConclusionType.Rejected )
				{
					WayBillService.MarkWayBillAsFaulty( wb, tt.OperationResult.OperationComment );
				}
				else if( tt.OperationResult.OperationResult == ConclusionType.Accepted &&
						 ( wb.Status == DocumentStatus.Accepted || wb.Status == DocumentStatus.New ) )
				{
					WayBillService.MarkWayBillAsConfirmed( wb );
				}
			}
			else if( tt.OperationResult.OperationName.IgnoreCaseEquals( "UnConfirm" ) )
			{
				// An accepted UnConfirm sends an incoming waybill to rejected and returns an
				// outgoing one to new.
				if( tt.OperationResult.OperationResult == ConclusionType.Accepted )
				{
					if( wb.Direction == Direction.Incoming )
					{
						WayBillService.MarkWayBillAsRejected( wb );
					}
					else
					{
						WayBillService.MarkWayBillAsNew( wb );
					}
				}
				else if( tt.OperationResult.OperationResult == ConclusionType.Rejected )
				{
					WayBillService.MarkWayBillAsFaulty( wb, tt.OperationResult.OperationComment );
				}
			}

			return new ProcessTicketResult();
		}

		private static ProcessTicketResult ProcessWayBillActTicket( TicketType tt, Repository repo )
		{
			// SingleOrDefault throws if more than one act shares the ReplyId, so act reply ids are
			// expected to be unique.
			WayBillAct wba = repo.Documents
								 .OfType<WayBillAct>()
								 .SingleOrDefault( x => x.ReplyId == tt.TransportId );

			WayBill wb = wba?.WayBill;

			// When the act or its waybill is missing, the outgoing document for this TransportId
			// is deleted and no ticket is stored.
			if( wb == null )
			{
				Service.DeleteOutgoingDocument( tt.TransportId );

				return null;
			}

			repo.Entry( wb ).State = EntityState.Detached;

			// A ConclusionDate left at DateTime.MinValue means Result carries no conclusion. In
			// that case only a rejected OperationResult is acted on.
			if( tt.Result.ConclusionDate != System.DateTime.MinValue )
			{
				if( tt.Result.Conclusion == ConclusionType.Rejected )
				{
					WayBillService.MarkWayBillAsFaulty( wb, tt.Result.Comments );
				}
				else if( tt.Result.Conclusion == ConclusionType.Accepted && wb.Status == DocumentStatus.Error )
				{
					WayBillService.MarkWayBillAsConfirmed( wb );
				}
			}
			else
			{
				if( tt.OperationResult.OperationResult == ConclusionType.Rejected )
				{
					WayBillService.MarkWayBillAsFaulty( wb, tt.OperationResult.OperationComment );
				}
			}

			// This runs for every act whose waybill was found, after the status is handled.
			WayBillActService.DeleteOutgoingFromUtm( wba );

			return new ProcessTicketResult();
		}

		/// <summary>
		/// Handles tickets with a blank DocType by locating the waybill through whatever document
		/// the reply refers to. Only a dated rejection has an effect. A repeal request is rejected
		/// as a repeal, and any other document marks its waybill faulty.
		/// </summary>
		private static ProcessTicketResult ProcessUnknownTicket( TicketType tt, Repository repo )
		{
			Document doc = repo.Documents.FirstOrDefault( x => x.ReplyId == tt.TransportId );

			if( doc == null )
				return null;

			WayBill wb = GetWayBill( doc );

			if( wb == null )
				return null;

			repo.Entry( wb ).State = EntityState.Detached;

			if( tt.Result.ConclusionDate != System.DateTime.MinValue && tt.Result.Conclusion == ConclusionType.Rejected )
			{
				if( doc is DataService.Model.RequestRepealWb )
				{
					RejectRepealWB( tt, wb );
				}
				else
				{
					WayBillService.MarkWayBillAsFaulty( wb, tt.Result.Comments );
				}
			}

			return new ProcessTicketResult();
		}

		/// <summary>
		/// Only TransportId is set here. Import fills in the remaining fields through
		/// DocumentService.Map from the parent document.
		/// </summary>
		private static Ticket Create( TicketType tt )
		{
			return new Ticket { TransportId = tt.TransportId };
		}

		/// <summary>
		/// Compares tt with the bodies of tickets stored under the parent document's UtmDocId.
		/// DocumentService.Has decides what counts as a match.
		/// </summary>
		public static bool IsAlreadyLoaded( TicketType tt )
		{
			return DocumentService.Has( DocumentService.GetBodies<Ticket>( tt.ParentDoc.UtmDocId ), tt );
		}
	}
}
