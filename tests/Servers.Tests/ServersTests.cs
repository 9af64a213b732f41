using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using Calnorel.Egaiska.Client.Banners;
using Calnorel.Egaiska.Dto.Journals;
using Calnorel.Egaiska.ServiceUtm.CalnorelUserRegistration;
using Calnorel.Stubs.Servers;
using ClosedXML.Excel;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Servers.Tests
{
	/// <summary>Each part of the outside servers' stand-in, called the way its caller in the client or the service calls it.</summary>
	public sealed class ServersTests : IDisposable
	{
		private readonly string _state = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "servers-" + Guid.NewGuid().ToString("N"))).FullName;
		private readonly int[] _ports = FreePorts(4);
		private readonly HttpClient _http = new HttpClient();
		private readonly Program _servers;

		public ServersTests() => _servers = new Program(_state, _ports[0], _ports[1], _ports[2], _ports[3]);

		public void Dispose()
		{
			_servers.Dispose();
			_http.Dispose();
			Directory.Delete(_state, true);
		}

		private static int[] FreePorts(int count)
		{
			var listeners = Enumerable.Range(0, count).Select(_ => new TcpListener(IPAddress.Loopback, 0)).ToList();
			listeners.ForEach(l => l.Start());
			var ports = listeners.Select(l => ((IPEndPoint)l.LocalEndpoint).Port).ToArray();
			listeners.ForEach(l => l.Stop());
			return ports;
		}

		private string Url(int part, string path) => $"http://localhost:{_ports[part]}{path}";

		[Fact]
		public async Task Update_OffersHighestPackageWithItsNotesBannersAndDownload()
		{
			var updates = Directory.CreateDirectory(Path.Combine(_state, "updates")).FullName;
			File.WriteAllText(Path.Combine(updates, "EgaiskaSetup-1.9.0.0.exe"), "old");
			File.WriteAllText(Path.Combine(updates, "EgaiskaSetup-1.10.0.0.exe"), "new installer");
			File.WriteAllText(Path.Combine(updates, "EgaiskaSetup-1.10.0.0.json"), "{\"ReleaseNotes\": \"Исправления\", \"ForcedUpdate\": true}");
			var banners = Directory.CreateDirectory(Path.Combine(_state, "banners")).FullName;
			File.WriteAllBytes(Path.Combine(banners, "bottom-left-125x125.png"), new byte[] { 137, 80, 78, 71 });
			File.WriteAllText(Path.Combine(banners, "bottom-left-125x125.txt"), "https://example.org/offer");

			// As UpdateService.GetLastVersionToUpdateServer and ForcedUpdate read them (UrlUpdateServer + "/...").
			var info = JObject.Parse(await _http.GetStringAsync(Url(0, "/updateinfo.json")));
			Assert.Equal(new[] { "1.10.0.0", "EgaiskaSetup-1.10.0.0.exe", "Исправления" }, new[] { "Version", "Package", "ReleaseNotes" }.Select(k => info[k].ToString()));
			Assert.Equal(File.GetLastWriteTime(Path.Combine(updates, "EgaiskaSetup-1.10.0.0.exe")).ToString("s"), Convert.ToDateTime(info["Date"].ToString()).ToString("s"));
			Assert.True(Convert.ToBoolean(JObject.Parse(await _http.GetStringAsync(Url(0, "/forcedupdate")))["ForcedUpdate"].ToString()));
			Assert.Equal("new installer", await _http.GetStringAsync(Url(0, "/" + info["Package"])));

			// As BannerManager.Init and MainForm read them.
			var banner = JsonConvert.DeserializeObject<BannersConfig>(await _http.GetStringAsync(Url(0, "/banners"))).Banners
				.Single(b => b.IsActive && b.Name == "bottom-left-125x125");
			Assert.Equal("https://example.org/offer", banner.Link);
			Assert.Equal(new byte[] { 137, 80, 78, 71 }, await _http.GetByteArrayAsync(banner.Img));
		}

		[Fact]
		public async Task Report_JournalComesFromRetailSalesJournalWithEntriesRebuiltByKind()
		{
			// As JournalReportRequest posts it: JournalEntries is List<IJournalDto>, serialized with each item's own fields.
			var journal = new JournalDto
			{
				CompanyName = "ООО Ромашка", Inn = "7701234567", Kpp = "770101001", Address = "Москва",
				JournalEntries = new List<IJournalDto>
				{
					new JournalEntryDto { CreatedOn = new DateTime(2020, 3, 1, 10, 0, 0), Barcode = "46200", ProductName = "Водка", ProductVCode = "200", Capacity = "0.5", Quantity = 2 },
					new JournalProductProdEntryDto { CreatedOn = new DateTime(2020, 3, 1, 11, 0, 0), ProductName = "Сыр", VendorCodeProduct = "С1", UnitOfMeasure = "кг", Quantity = 1.5m }
				}
			};
			var response = await _http.PostAsync(Url(1, "/journal"), new StringContent(JsonConvert.SerializeObject(journal), Encoding.UTF8, "application/json"));
			Assert.True(response.IsSuccessStatusCode);
			using (var book = new XLWorkbook(new MemoryStream(await response.Content.ReadAsByteArrayAsync())))
			{
				var sheet = book.Worksheet("Лист1");
				Assert.Equal("7701234567/770101001", sheet.Cell(3, 3).GetString());
				Assert.Equal(new[] { "Водка 200 шт", "Сыр С1 кг" }, new[] { 7, 8 }.Select(r => $"{sheet.Cell(r, 4).GetString()} {sheet.Cell(r, 5).GetString()} {sheet.Cell(r, 6).GetString()}"));
			}
		}

		[Fact]
		public void Registration_AnswersTheServiceContractFromWhatItRecorded()
		{
			File.WriteAllText(Path.Combine(_state, "news.json"), "[{\"UniqueIdNews\": \"n1\"}, {\"UniqueIdNews\": \"n2\", \"TextNews\": \"Новое\"}]");
			var factory = new ChannelFactory<EGAISkaPortType>(new BasicHttpBinding(), Url(2, "/EGAISka"));
			var service = factory.CreateChannel();
			try
			{
				Assert.Equal(1, service.VerificationEmail("shop@example.org"));
				var code = File.ReadLines(Path.Combine(_state, "registration.log")).Select(JObject.Parse).Last()["Code"].ToString();
				Assert.False(service.ConfirmationEmail("shop@example.org", code == "100000" ? "100001" : "100000"));
				Assert.Equal("", service.UserRegistration("shop@example.org", "Иван", "+7900"));
				Assert.True(service.ConfirmationEmail("shop@example.org", code));
				Assert.Equal("1", service.UserRegistration("shop@example.org", "Иван", "+7900"));
				service.KeyRegistration("shop@example.org", "ООО Ромашка", "7701234567", "030000000001", "Москва", "Иванов Иван", "директор", new DateTime(2030, 1, 2));
				Assert.Equal("Новое", JArray.Parse(service.NewsList(1, 5)).Single()["TextNews"].ToString());
				Assert.Equal(1, service.DeleteEmail("shop@example.org"));
				Assert.Equal(0, service.DeleteEmail("shop@example.org"));
				Assert.Contains("\"inn\":\"7701234567\"", File.ReadAllText(Path.Combine(_state, "registration.log")));
			}
			finally
			{
				factory.Abort();
			}
		}

		[Fact]
		public async Task Monitoring_KeepsEachUploadAsMonitoringServicePostsIt()
		{
			const string json = "{\"RestType\":1,\"Positions\":[]}";
			using (var response = await _http.PostAsync(Url(3, "/").TrimEnd('/') + "/api/ReplyRestsV2", new StringContent(json, Encoding.UTF8, "application/json")))
				Assert.True(response.IsSuccessStatusCode);
			var upload = Directory.GetFiles(Path.Combine(_state, "monitoring")).Single();
			Assert.EndsWith("-ReplyRestsV2.json", upload);
			Assert.Equal(json, File.ReadAllText(upload));
		}
	}
}
