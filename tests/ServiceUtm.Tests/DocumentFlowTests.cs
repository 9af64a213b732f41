using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Calnorel.Egaiska.ServiceUtm;
using Calnorel.Egaiska.ServiceUtm.Services;
using Calnorel.Egaiska.ServiceUtm.Utm;
using Calnorel.Egaiska.ServiceUtm.ViewModel;
using DataService.Data;
using DataService.Model;
using Xunit;
using Settings = Calnorel.Egaiska.ServiceUtm.Properties.Settings;

namespace ServiceUtm.Tests
{
    /// <summary>
    /// The document jobs through the service's operations, against the UTM stand-in on a free port.
    /// </summary>
    [Collection("Service")]
    public class DocumentFlowTests : IDisposable
    {
        /// <summary>
        /// Shared by all instances: each test adds 100, so the first gets 200 and the next 300,
        /// which gives each test its own block of numbers.
        /// </summary>
        private static int _number = 100;
        private readonly UtmStandIn _utm = new UtmStandIn();
        private readonly Calnorel.Egaiska.ServiceUtm.ServiceUtm _service = new Calnorel.Egaiska.ServiceUtm.ServiceUtm();
        private readonly string _n;

        public DocumentFlowTests()
        {
            TestDatabase.Use();
            // One database serves the run: each test gets its own UTM document ids and waybill numbers.
            _n = (_number += 100).ToString();
            File.WriteAllText(Path.Combine(_utm.Folder, "lastid"), _n);
            App.UtmClient = new UtmClient(_utm.Url);
            App.UtmRegInfo = App.UtmClient.GetUtmRegInfo();
            // Settings are static and survive between tests; the cleanup and deep-scan tests
            // switch deletion off, so each constructor switches it back on.
            Settings.Default.UtmDeleteDocs = true;
        }

        public void Dispose() => _utm.Dispose();

        /// <summary>
        /// One round of the service's poll timer.
        /// </summary>
        private static void Poll() =>
            ((Task)typeof(Service).GetMethod("ReadDataFromUtm", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null)).Wait();

        /// <summary>
        /// Reads Samples/&lt;name&gt;.xml from the working folder and puts _n in place of every
        /// 4711, so with _n = 200 the sample waybill has identity 200 and registration id
        /// TTN-000000200.
        /// </summary>
        private string Sample(string name) =>
            File.ReadAllText(Path.Combine("Samples", name + ".xml")).Replace("4711", _n);

        /// <summary>
        /// Wraps body in the single-document envelope owned by 030000000001 and binds the d prefix
        /// to the schema named by ns; element names the document inside ns:Document.
        /// </summary>
        private static string Doc(string element, string ns, string body) =>
            "<?xml version=\"1.0\" encoding=\"utf-8\"?><ns:Documents Version=\"1.0\" xmlns:ns=\"http://fsrar.ru/WEGAIS/WB_DOC_SINGLE_01\" " +
            $"xmlns:d=\"http://fsrar.ru/WEGAIS/{ns}\"><ns:Owner><ns:FSRAR_ID>030000000001</ns:FSRAR_ID></ns:Owner>" +
            $"<ns:Document><ns:{element}>{body}</ns:{element}></ns:Document></ns:Documents>";

        /// <summary>
        /// Finds the one outgoing file whose name holds _&lt;type&gt;. The dot keeps WayBill_v3
        /// from matching WayBillAct_v3, and Single throws if the service posted none or several.
        /// </summary>
        private string Posted(string type) => File.ReadAllText(_utm.Outgoing.Single(x => x.Contains($"_{type}.")));

        /// <summary>
        /// Opens a repository for a single read and disposes it once read has returned.
        /// </summary>
        private static T Db<T>(Func<Repository, T> read)
        {
            using (var repo = new Repository()) return read(repo);
        }

        /// <summary>
        /// Drops the waybill and its registration info together so one poll takes both, then finds
        /// the waybill by identity _n.
        /// </summary>
        private int ReceiveWayBill()
        {
            _utm.Drop("WayBill_v3.xml", Sample("WayBill_v3"));
            _utm.Drop("FORM2REGINFO.xml", Sample("FORM2REGINFO"));
            Poll();
            return Db(r => r.Documents.OfType<WayBill>().Single(x => x.Identity == _n).Id);
        }

        private WayBill Stored(int id) => Db(r => r.Documents.OfType<WayBill>().Single(x => x.Id == id));

        [Fact]
        public void PollStoresIncomingWayBillAndDeletesItFromUtm()
        {
            var id = ReceiveWayBill();
            var companyId = _service.GetCompanies().Single(x => x.FsrarId == "030000000001").Id;
            // The listed waybill must carry the sample's number and its five marks.
            Assert.Contains(_service.GetInvoiceList(0, 1000, companyId), x => x.Id == id && x.Number == "ВС-000128" && x.MarksCount == 5);
            var invoice = _service.GetInvoice(id);
            Assert.Equal("TTN-000000" + _n, invoice.WbRegId);
            Assert.Equal("РОССИЯ,125040,МОСКВА Г,,,ЛЕНИНГРАДСКИЙ ПР-КТ,Д 15,СТР 2,", invoice.ContractorAddress);
            Assert.Equal(new[] { "15.02.2023", "04.11.2022" }, invoice.Positions.Select(x => x.BottlingDate));
            Assert.Contains("<wb:NUMBER>ВС-000128</wb:NUMBER>", _service.GetOriginalDocument(id));
            Assert.Contains(_service.GetDocumentListByParams(DateTime.Today, DateTime.Today.AddDays(1), "WayBillType_v3", "", companyId), x => x.Id == id);
            Assert.Empty(Directory.GetFiles(Path.Combine(_utm.Folder, "in")));
        }

        [Fact]
        public void OldWayBillWithoutCompanyIsMatchedToItsShipperAndKept()
        {
            // An older single-document waybill whose shipper has registration id 010000012345.
            var body = Doc("WayBill", "TTNSingle", $"<d:Identity>{_n}</d:Identity><d:Header><d:NUMBER>ВС-{_n}</d:NUMBER><d:Date>2016-03-01</d:Date>" +
                "<d:ShippingDate>2016-03-01</d:ShippingDate><d:Type>WBInvoiceFromMe</d:Type><d:Shipper xmlns:oref=\"http://fsrar.ru/WEGAIS/ClientRef\">" +
                "<oref:ClientRegId>010000012345</oref:ClientRegId><oref:ShortName>Поставщик</oref:ShortName><oref:INN>7700000002</oref:INN>" +
                "<oref:KPP>770001001</oref:KPP><oref:address><oref:description>Москва</oref:description></oref:address></d:Shipper></d:Header>");
            // Inserted straight into the database without a company, bypassing the poll.
            var id = Db(r =>
            {
                var wb = (WayBill)r.Documents.Add(new WayBill { DocumentType = DocumentType.WayBillType, Number = "ВС-" + _n, Body = body, Status = DocumentStatus.Accepted });
                r.SaveChanges();
                return wb.Id;
            });
            // Matching must set the company to the shipper's and leave the number, body and status
            // as stored.
            WayBillService.MatchCompany(id);
            var stored = Stored(id);
            Assert.Equal(("ВС-" + _n, body, DocumentStatus.Accepted), (stored.Number, stored.Body, stored.Status));
            Assert.Equal("010000012345", Db(r => r.CompanyInfos.Single(x => x.Id == stored.Company_Id).FsrarId));
        }

        [Fact]
        public void AcceptingPostsActAndItsTicketMarksWayBill()
        {
            var id = ReceiveWayBill();
            _service.AcceptWayBillAct(id);
            Assert.Equal(DocumentStatus.Accepted, Stored(id).Status);
            Assert.Contains("<wa:IsAccept>Accepted</wa:IsAccept>", Posted("WayBillAct_v3"));

            // The second dot-separated part of the act's file name, without its extension, is used
            // as the reply id and goes into the ticket in place of REPLYID.
            var replyId = Path.GetFileNameWithoutExtension(_utm.Outgoing.Single(x => x.Contains("_WayBillAct_v3."))).Split('.')[1];
            _utm.Drop($"Ticket.{replyId}.xml", Sample("Ticket").Replace("REPLYID", replyId));
            Poll();
            var invoice = _service.GetInvoice(id);
            Assert.Equal(DocumentStatusVm.Error, invoice.Status);
            Assert.StartsWith("Акт не принят", invoice.Error);
            Assert.DoesNotContain(_utm.Outgoing, x => x.Contains("_WayBillAct_v3."));
        }

        [Fact]
        public void RejectingPostsRejectedAct()
        {
            var id = ReceiveWayBill();
            _service.RejectWayBillAct(id);
            Assert.Equal(DocumentStatus.Rejected, Stored(id).Status);
            Assert.Contains("<wa:IsAccept>Rejected</wa:IsAccept>", Posted("WayBillAct_v3"));
        }

        [Fact]
        public void DiffActPostsRealQuantitiesWithMarks()
        {
            var id = ReceiveWayBill();
            // One position is received as one bottle with its mark.
            _service.CreateDiffWayBillAct(new WayBillActVm { WayBillId = id, ActDate = DateTime.Today, Note = "Бой",
                Positions = { new WayBillActPositionVm { Identity = "1", RealQuantity = 1, Marks = new[] { "22NUJZDE8GXD6NCF10EPF91DHODZDOC9IS0J8HT9LGMXG9EDN581U33XTPLPFT75V2SE" } } } });
            var xml = Posted("WayBillAct_v3");
            Assert.Contains("<wa:IsAccept>Differences</wa:IsAccept>", xml);
            // The position's registration id and its real quantity must sit next to each other in
            // the act.
            Assert.Contains("<wa:InformF2RegId>FB-000004123459001</wa:InformF2RegId><wa:RealQuantity>1</wa:RealQuantity>", xml);
            var invoice = _service.GetInvoice(id);
            Assert.True(invoice.IsDiffAct);
            // After a discrepancy act the waybill is still Accepted and is flagged as a diff act.
            Assert.Equal(DocumentStatusVm.Accepted, invoice.Status);
        }

        [Fact]
        public void ShipperRefusalCancelsNewWayBill()
        {
            var id = ReceiveWayBill();
            // The shipper's ticket rejecting TTN-000000<_n> is expected to cancel the waybill's
            // confirmation.
            _utm.Drop("WAYBILLTICKET.xml", Doc("ConfirmTicket", "ConfirmTicket",
                $"<d:Identity>1</d:Identity><d:Header><d:IsConfirm>Rejected</d:IsConfirm><d:TicketNumber>5</d:TicketNumber><d:TicketDate>2023-03-16</d:TicketDate><d:WBRegId>TTN-000000{_n}</d:WBRegId><d:Note>Отозвана</d:Note></d:Header>"));
            Poll();
            Assert.Equal(ConfirmationStatus.Cancelled, Stored(id).ConfirmationStatus);
        }

        private int ReturnWayBill(int id)
        {
            // Checks that the stored waybill can be returned, then reuses its first position with
            // quantity 1 in an outgoing waybill numbered В-<_n> that is based on it.
            Assert.True(_service.WayBillCanBeReturned(id, false));
            var position = _service.GetInvoice(id).Positions.First();
            position.Quantity = 1;
            _service.CreateWayBill(new OutInvoiceVm
            {
                Number = "В-" + _n, CreatedOn = DateTime.Today, ShippedOn = DateTime.Today, TranType = TranType.Car,
                Positions = { position }
            }, id);
            return Db(r => r.Documents.OfType<WayBill>().Single(x => x.Number == "В-" + _n).Id);
        }

        [Fact]
        public void ReturnWayBillIsPostedToShipper()
        {
            var returned = Stored(ReturnWayBill(ReceiveWayBill()));
            // The return goes out as an outgoing waybill of type WBReturnFromMe that carries the
            // original position's F2 registration id.
            Assert.Equal(Direction.Outgoing, returned.Direction);
            var xml = Posted("WayBill_v3");
            Assert.Contains("<wb:Type>WBReturnFromMe</wb:Type>", xml);
            Assert.Contains("<ce:F2RegId>FB-000004123459001</ce:F2RegId>", xml);
        }

        [Fact]
        public void ActOfDiscrepanciesOnReturnIsConfirmed()
        {
            var returnId = ReturnWayBill(ReceiveWayBill());
            // Reworks the registration info for the return: the shipper becomes this company, the
            // identity becomes the return's id, the number becomes В-<_n>, and every TTN- id
            // becomes RET-, so the return is registered as RET-000000<_n>.
            _utm.Drop("FORM2REGINFO.xml", Sample("FORM2REGINFO").Replace(">010000012345<", ">030000000001<")
                .Replace("<wbr:Identity>" + _n, "<wbr:Identity>" + returnId).Replace("ВС-000128", "В-" + _n).Replace("TTN-", "RET-"));
            // The receiver's discrepancy act reports 0 received for position 1.
            _utm.Drop("WayBillAct_v3.xml", Doc("WayBillAct_v3", "ActTTNSingle_v3",
                $"<d:Header><d:IsAccept>Differences</d:IsAccept><d:ACTNUMBER>7</d:ACTNUMBER><d:ActDate>2023-03-20</d:ActDate><d:WBRegId>RET-000000{_n}</d:WBRegId></d:Header>" +
                "<d:Content><d:Position><d:Identity>1</d:Identity><d:InformF2RegId>FB-000004123459001</d:InformF2RegId><d:RealQuantity>0</d:RealQuantity></d:Position></d:Content>"));
            Poll();
            // The incoming act must be linked to the return waybill.
            Assert.Equal(returnId, Db(r => r.Documents.OfType<WayBillAct>().Single(x => x.WbRegId == "RET-000000" + _n).WayBill.Id));

            // Agreeing to the act accepts the return and posts a ticket that confirms it.
            _service.ConfirmWayBillAct("RET-000000" + _n, "Согласны", true);
            Assert.Equal(DocumentStatus.Accepted, Stored(returnId).Status);
            Assert.Contains("<wt:IsConfirm>Accepted</wt:IsConfirm>", Posted("WayBillTicket"));
        }

        [Fact]
        public void RepealIsRequestedAndItsRefusalRestoresWayBill()
        {
            var id = ReceiveWayBill();
            // Requesting repeal marks the waybill and posts the request under its registration id;
            // the refusal dropped after that puts the waybill back to Confirmed.
            _service.RequestRepealWB(id);
            Assert.Equal(ConfirmationStatus.RepealRequested, Stored(id).ConfirmationStatus);
            Assert.Contains($"<qp:WBRegId>TTN-000000{_n}</qp:WBRegId>", Posted("RequestRepealWB"));

            _utm.Drop("ConfirmRepealWB.xml", Doc("ConfirmRepealWB", "ConfirmRepealWB",
                $"<d:Header><d:IsConfirm>Rejected</d:IsConfirm><d:WBRegId>TTN-000000{_n}</d:WBRegId><d:Note>Отказ</d:Note></d:Header>"));
            Poll();
            Assert.Equal(ConfirmationStatus.Confirmed, Stored(id).ConfirmationStatus);
        }

        [Fact]
        public void UnansweredWayBillsAreQueriedAndResent()
        {
            // The reply is dropped first so that it is already waiting when the query is posted.
            _utm.Drop("ReplyNATTN.xml", Doc("ReplyNoAnswerTTN", "ReplyNoAnswerTTN",
                $"<d:ttnlist><d:NoAnswer><d:WbRegID>TTN-9{_n}</d:WbRegID></d:NoAnswer></d:ttnlist>"));
            _service.QueryNoAnswerTTN();
            Assert.Contains("<qp:Value>030000000001</qp:Value>", Posted("QueryNATTN"));
            Poll();
            // The reply is the first document after lastid, so its UTM id is _n + 1.
            var utmDocId = int.Parse(_n) + 1;
            Assert.True(Db(r => r.Documents.OfType<NoAnswerTtn>().Any(x => x.UtmDocId == utmDocId)));
            // The resend query is posted apart from the poll, so the test waits up to 100 × 100 ms
            // = 10 s for its file.
            for (var i = 0; i < 100 && !_utm.Outgoing.Any(x => x.Contains("_QueryResendDoc.")); i++) Thread.Sleep(100);
            Assert.Contains($"<qp:Value>TTN-9{_n}</qp:Value>", Posted("QueryResendDoc"));
        }

        [Fact]
        public void WayBillIsMarkedByHand()
        {
            var id = ReceiveWayBill();
            // Manual marking: rejected also sets the confirmation to Confirmed, and marking as new
            // resets both to New and NotConfirmed.
            _service.MarkWayBillAsAcceptedAndConfirmed(id);
            Assert.Equal(DocumentStatus.MarkedAsAccepted, Stored(id).Status);
            _service.MarkWayBillAsRejectedAndConfirmed(id);
            Assert.Equal((DocumentStatus.MarkedAsRejected, ConfirmationStatus.Confirmed), (Stored(id).Status, Stored(id).ConfirmationStatus));
            _service.MarkWayBillAsNew(id);
            Assert.Equal((DocumentStatus.New, ConfirmationStatus.NotConfirmed), (Stored(id).Status, Stored(id).ConfirmationStatus));
        }

        [Fact]
        public void UtmInfoAndSettingsAreReadAndKept()
        {
            Assert.Equal("7700000000", _service.GetUtmRegInfo().Inn);
            // The certificate pads a company's INN to twelve digits with "00"; a region code that
            // starts with zero stays.
            var ini = Path.Combine(_utm.Folder, "utm.ini");
            File.WriteAllText(ini, File.ReadAllText(ini).Replace("Inn=7700000000", "Inn=000105012345"));
            Assert.Equal("0105012345", App.UtmClient.GetUtmRegInfo().Inn);
            // The buffer age must lie within one minute either side of now.
            Assert.InRange(_service.GetUtmBufferAge(), DateTimeOffset.Now.AddMinutes(-1), DateTimeOffset.Now.AddMinutes(1));
            var settings = _service.GetUtmSettings();
            settings.DeleteProcessedDocs = false;
            // Turning deletion off survives a round trip, and the second call turns it back on for
            // the tests that follow.
            _service.SetUtmSettings(settings);
            Assert.False(_service.GetUtmSettings().DeleteProcessedDocs);
            settings.DeleteProcessedDocs = true;
            _service.SetUtmSettings(settings);
            // An ftp address is refused with UriFormatException.
            Assert.Throws<UriFormatException>(() => _service.SetUtmAddress("ftp://localhost"));
        }

        [Fact]
        public void CleanupDeletesOwnDocumentsFromUtm()
        {
            Settings.Default.UtmDeleteDocs = false;
            _service.AcceptWayBillAct(ReceiveWayBill());
            var replyId = Path.GetFileNameWithoutExtension(_utm.Outgoing.Single(x => x.Contains("_WayBillAct_v3."))).Split('.')[1];
            _utm.Drop($"Ticket.{replyId}.xml", Sample("Ticket").Replace("REPLYID", replyId));
            Poll();
            // A waybill dropped after the poll has not been processed by the service yet.
            _utm.Drop("WayBill_v3.xml", Sample("WayBill_v3"));

            // Cleanup limited to own documents must remove the processed files on both sides and
            // keep the unprocessed waybill.
            _service.CleanupUtm(new UtmCleanupVm { DelIncoming = true, DelOnlyOwnIncoming = true, DelOutgoing = true, DelOnlyOwnOutgoing = true });
            Assert.EndsWith("_WayBill_v3.xml", Assert.Single(Directory.GetFiles(Path.Combine(_utm.Folder, "in"))));
            Assert.DoesNotContain(_utm.Outgoing, x => x.Contains("_WayBillAct_v3."));
        }

        [Fact]
        public void DeepScanReloadsDocumentUnderReusedId()
        {
            Settings.Default.UtmDeleteDocs = false;
            Poll();
            _utm.Drop("WayBill_v3.xml", Sample("WayBill_v3"));
            Poll();
            // The UTM gives the stored document's id to another one: its list does not change.
            var file = Directory.GetFiles(Path.Combine(_utm.Folder, "in"), "*_WayBill_v3.xml").Single();
            // Rewrites the file under the same name with identity _n followed by 1 (2001 for _n =
            // 200), changing only element values equal to _n.
            File.WriteAllText(file, Sample("WayBill_v3").Replace(">" + _n + "<", ">" + _n + "1<"));
            // A normal poll does not notice the change; after a deep scan is requested, the next
            // poll loads the new document.
            Poll();
            Assert.False(Db(r => r.Documents.OfType<WayBill>().Any(x => x.Identity == _n + "1")));
            _service.RequestDeepScan();
            Poll();
            Assert.True(Db(r => r.Documents.OfType<WayBill>().Any(x => x.Identity == _n + "1")));
        }

        [Fact]
        public void MalformedDocumentIsLeftInUtm()
        {
            _utm.Drop("WayBill_v3.xml", Sample("WayBill_v3").Replace("</wb:Header>", ""));
            Poll();
            Assert.False(Db(r => r.Documents.Any(x => x.Identity == _n)));
            Assert.Single(Directory.GetFiles(Path.Combine(_utm.Folder, "in")));
        }

        [Fact]
        public void UtmDownStopsAcceptingWithoutLosingWayBill()
        {
            var id = ReceiveWayBill();
            // Points the client at a port with nothing listening; the next test's constructor
            // replaces the client again.
            App.UtmClient = new UtmClient("http://localhost:" + UtmStandIn.FreePort());
            Poll();
            // With the UTM unreachable, the registration info has no FSRAR id, accepting throws
            // exactly Exception, and the waybill stays New.
            Assert.Null(_service.GetUtmRegInfo().FsrarId);
            Assert.Throws<Exception>(() => _service.AcceptWayBillAct(id));
            Assert.Equal(DocumentStatus.New, Stored(id).Status);
        }
    }
}
