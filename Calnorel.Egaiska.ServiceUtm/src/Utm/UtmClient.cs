using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Xml.Linq;
using Calnorel.Egaiska.ServiceUtm.Exceptions;
using DataService.Misc;
using Newtonsoft.Json;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    /// <summary>
    /// Клиент для работы с УТМ P2
    /// </summary>
    public class UtmClient : IDisposable, IUtmClient
    {
        /// <summary>
        /// HttpClient для работы с УТМ
        /// </summary>
        private HttpClient _httpClient;

        /// <summary>
        /// HttpClient для работы с УТМ
        /// </summary>
        private HttpClient HttpClient => _httpClient ?? (_httpClient = new HttpClient());

        /// <summary>
        /// Адрес УТМ
        /// </summary>
        public Uri UtmAddress { get; private set; }

        /// <summary>
        /// Хэш последнего прочитанного буфера входящих документов
        /// </summary>
        public byte[] LastReadHash { get; private set; }

        /// <summary>
        /// Создает экземпляр клиента
        /// </summary>
        /// <param name="utmAddress">Адрес УТМ</param>
        public UtmClient(string utmAddress)
        {
            SetUtmAddress(utmAddress);
        }

        public void SetUtmAddress(string utmAddress)
        {
            UtmAddress = new UriBuilder(utmAddress).Uri;
        }

        /// <summary>
        /// Получить буфер входящих документов
        /// </summary>
        /// <returns>Список адресов входящих документов</returns>
        public async Task<ICollection<UtmDocListItem>> GetIncomingDocsAsync()
        {
            return await GetDocsAsync(UtmDocDirection.Incoming);
        }

        /// <summary>
        /// Получить буфер исходящих документов
        /// </summary>
        /// <returns>Список адресов исходящих документов</returns>
        public async Task<ICollection<UtmDocListItem>> GetOutgoingDocsAsync()
        {
            return await GetDocsAsync(UtmDocDirection.Outgoing);
        }

        /// <summary>
        /// Получить список документов из буфера
        /// </summary>
        /// <param name="direction"></param>
        /// <returns></returns>
        private async Task<ICollection<UtmDocListItem>> GetDocsAsync(UtmDocDirection direction)
        {
            // refresh=true is sent only for the outgoing list. The incoming list is requested
            // without it.
            var docType = direction == UtmDocDirection.Outgoing ? "out?refresh=true" : "in";
            var address = $"{UtmAddress.Scheme}://{UtmAddress.Authority}/opt/{docType}";
            var response = await HttpClient.GetStringAsync(address);
            if (direction == UtmDocDirection.Incoming)
            {
                // The hash is taken over the raw response text, encoded as UTF-16, before parsing.
                // Any change in the text, even formatting, gives a new hash.
                LastReadHash = GetSHA1(response);
            }

            return XElement.Parse(response)
                .Elements("url")
                .Select(x => new UtmDocListItem
                {
                    ReplyId = x.Attribute("replyId")?.Value,
                    Url = x.Value,
                    UtmDocId = GetUtmDocId(x.Value),
                    UtmDocTypeName = GetUtmDocTypeName(x.Value)
                })
                .OrderBy(x => x.UtmDocId).ToList();
        }

        /// <summary>
        /// Создать хэш документа
        /// </summary>
        /// <param name="xmlDoc">Документ</param>
        /// <returns>Хэш</returns>
        private static byte[] GetSHA1(string xmlDoc)
        {
            var hashGenerator = new SHA1Managed();
            return hashGenerator.ComputeHash(Encoding.Unicode.GetBytes(xmlDoc));
        }

        /// <summary>
        /// Получить имя типа документа по ссылке на него в буфере УТМ
        /// </summary>
        /// <param name="docUrl">Ссылка на документ</param>
        /// <returns>Имя типа документа</returns>
        private static string GetUtmDocTypeName(string docUrl)
        {
            var urlParser = new UriBuilder(docUrl);
            // The type name is the segment before the id, so ".../opt/out/WayBill/42" gives
            // "WayBill". A url with fewer than two segments throws.
            return StripSlashes(urlParser.Uri.Segments[urlParser.Uri.Segments.Length - 2]);
        }

        /// <summary>
        /// Удалить слэши
        /// </summary>
        private static string StripSlashes(string s)
        {
            return s.Replace("/", "");
        }

        /// <summary>
        /// Получить документ из буфера по адресу
        /// </summary>
        /// <param name="item">Адрес документа в буфере УТМ</param>
        /// <returns>Объект документа</returns>
        public async Task<Documents> GetDocumentAsync(UtmDocListItem item)
        {
            var doc = Documents.Deserialize(
                await HttpClient.GetStringAsync(item.Url));
            doc.UtmDocId = GetUtmDocId(item.Url);
            doc.ReplyId = item.ReplyId;
            return doc;
        }

        /// <summary>
        /// Получить идентификатор документа УТМ по его урлу
        /// </summary>
        /// <param name="docUrl">Урл документа</param>
        /// <returns>Идентификатор документа УТМ</returns>
        internal static int GetUtmDocId(string docUrl)
        {
            // The last path segment must parse as an int, or this throws FormatException. A
            // trailing slash also makes it fail.
            return int.Parse(new UriBuilder(docUrl).Uri.Segments.Last());
        }

        /// <summary>
        /// Удалить документ из буфера ЕГАИС
        /// </summary>
        /// <param name="docUrl">Адрес документа</param>
        internal async Task DeleteDocumentAsync(string docUrl)
        {
            // Failures are logged with the url and not rethrown, so callers cannot tell whether
            // the delete succeeded.
            try
            {
                var result = await HttpClient.DeleteAsync(docUrl);
                result.EnsureSuccessStatusCode();
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                Logger.LogMessage($"{nameof(docUrl)}: {docUrl}");
            }
        }

        /// <summary>
        /// Отправить Накладную акт
        /// </summary>
        /// <param name="doc">Накладная</param>
        /// <returns>Тикет от УТМ</returns>
        public async Task<UtmReplyTicket> SendWayBillActAsync(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "WayBillAct",
                "/opt/in/WayBillAct",
                () => ((WayBillActType)doc.Document.Item).Header?.ACTNUMBER);
        }

        /// <summary>
        /// Отправить Накладную акт
        /// </summary>
        /// <param name="doc">Накладная</param>
        /// <returns>Тикет от УТМ</returns>
        public async Task<UtmReplyTicket> SendWayBillActV2Async(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "WayBillAct_v2",
                "/opt/in/WayBillAct_v2",
                () => ((WayBillActType_v2)doc.Document.Item).Header?.ACTNUMBER);
        }

        /// <summary>
        /// Отправить Накладную акт
        /// </summary>
        /// <param name="doc">Накладная</param>
        /// <returns>Тикет от УТМ</returns>
        public async Task<UtmReplyTicket> SendWayBillActV3Async(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "WayBillAct_v3",
                "/opt/in/WayBillAct_v3",
                () => ((WayBillActType_v3)doc.Document.Item).Header?.ACTNUMBER);
        }

        /// <summary>
        /// Отправить Накладную акт
        /// </summary>
        /// <param name="doc">Накладная</param>
        /// <returns>Тикет от УТМ</returns>
        public async Task<UtmReplyTicket> SendWayBillActV4Async(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "WayBillAct_v4",
                "/opt/in/WayBillAct_v4",
                () => ((WayBillActType_v4)doc.Document.Item).Header?.ACTNUMBER);
        }

        /// <summary>
        /// Отправить квитанцию к Отправленной ТТН
        /// </summary>
        /// <param name="doc">Квитанция</param>
        /// <returns>Тикет от УТМ</returns>
        public async Task<UtmReplyTicket> SendConfirmTicketAsync(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "WayBillTicket",
                "/opt/in/WayBillTicket");
        }

        /// <summary>
        /// Отправить ТТН
        /// </summary>
        /// <param name="doc">ТТН</param>
        /// <returns>Тикет от УТМ</returns>
        public async Task<UtmReplyTicket> SendWayBillAsync(Documents doc)
        { 
            // The literal tags must match the serializer's exact text, including the prefix and
            // spacing, or nothing is removed.
            var actualXml = doc.Serialize().Replace(
                "<oref:isRetail>false</oref:isRetail>", "");
            actualXml = actualXml.Replace(
                "<pref:MarkInfo />", "");

            return await SendDocumentToUtmAsync(
                actualXml,
                "WayBill",
                "/opt/in/WayBill",
                () => ((WayBillType)doc.Document.Item)?.Header?.NUMBER);
        }

        /// <summary>
        /// Отправить ТТН V2
        /// </summary>
        /// <param name="doc">ТТН</param>
        /// <returns>Тикет от УТМ</returns>
        public async Task<UtmReplyTicket> SendWayBillV2Async(Documents doc)
        {
            var actualXml = doc.Serialize().Replace(
                "<oref:isRetail>false</oref:isRetail>", "");

            return await SendDocumentToUtmAsync(
                actualXml,
                "WayBill_v2",
                "/opt/in/WayBill_v2",
                () => ((WayBillType_v2)doc.Document.Item)?.Header?.NUMBER);
        }
        
        /// <summary>
        /// Отправить ТТН V3
        /// </summary>
        /// <param name="doc">ТТН</param>
        /// <returns>Тикет от УТМ</returns>
        public async Task<UtmReplyTicket> SendWayBillV3Async(Documents doc)
        {
            var actualXml = doc.Serialize().Replace(
                "<oref:isRetail>false</oref:isRetail>", "");

            return await SendDocumentToUtmAsync(
                actualXml,
                "WayBill_v3",
                "/opt/in/WayBill_v3",
                () => ((WayBillType_v3)doc.Document.Item)?.Header?.NUMBER);
        }

        /// <summary>
        /// Отправить ТТН V4
        /// </summary>
        /// <param name="doc">ТТН</param>
        /// <returns>Тикет от УТМ</returns>
        public async Task<UtmReplyTicket> SendWayBillV4Async(Documents doc)
        {
            var actualXml = doc.Serialize().Replace(
                "<oref:isRetail>false</oref:isRetail>", "");

            return await SendDocumentToUtmAsync(
                actualXml,
                "WayBill_v4",
                "/opt/in/WayBill_v4",
                () => ((WayBillType_v4)doc.Document.Item)?.Header?.NUMBER);
        }

        /// <summary>
        /// Отправить документ - Версия формата представления УТМом сведений из входящей ТТН
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <returns>Тикет от УТМ</returns>
        public async Task<UtmReplyTicket> SendInfoVersionAsync(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "InfoVersionTTN",
                "/opt/in/InfoVersionTTN",
                () => ((InfoVersionTTN)doc.Document.Item).WBTypeUsed.ToString());
        }

        /// <summary>
        /// Отправить чек
        /// </summary>
        /// <param name="utmCheque">Чек</param>
        /// <returns>Тикет от УТМ</returns>
        internal async Task<UtmReplyTicket> SendChequeAsync(Cheque utmCheque)
        {
            return await SendDocumentToUtmAsync(
                utmCheque.Serialize(),
                "Cheque",
                "/xml",
                () => utmCheque.number);
        }

        /// <summary>
        /// Сформировать запрос на подтверждение подлинности марки (акцизной)
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <returns>Тикет от УТМ</returns>
        internal async Task<UtmReplyTicket> QueryAPAsync(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "QueryAP",
                "/opt/in/QueryAP",
                () => ((QueryParameters)doc.Document.Item).Parameters[0]?.Value);
        }

        /// <summary>
        /// Отправить документ - QueryClients_v2
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <returns>Тикет от УТМ</returns>
        internal async Task<UtmReplyTicket> QueryClientsV2Async(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "QueryClients_v2",
                "/opt/in/QueryClients_v2",
                () => ((QueryParameters)doc.Document.Item).Parameters[0]?.Value);
        }

        /// <summary>
        /// Сформировать запрос на подтверждение подлинности марки (акцизной)
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <returns>Тикет от УТМ</returns>
        internal async Task<UtmReplyTicket> QueryAPV2Async(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "QueryAPV2",
                "/opt/in/QueryAP_v2",
                () => ((QueryParameters)doc.Document.Item).Parameters[0]?.Value);
        }

        /// <summary>
        /// QueryNoAnswerTTN
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <returns>Тикет от УТМ</returns>
        internal async Task<UtmReplyTicket> QueryNoAnswerTTNAsync(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "QueryNATTN", 
                "/opt/in/QueryNATTN");
        }

        /// <summary>
        /// Отправить документ - QueryResendDoc
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <returns>Тикет от УТМ</returns>
        internal async Task<UtmReplyTicket> QueryResendDocAsync(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "QueryResendDoc",
                "/opt/in/QueryResendDoc",
                () => ((QueryParameters)doc.Document.Item).Parameters[0]?.Value);
        }

        /// <summary>
        /// Отправить Перемещение в магазин
        /// </summary>
        /// <param name="doc">ТТН</param>
        /// <returns>Тикет от УТМ</returns>
        public async Task<UtmReplyTicket> TransferToShopAsync(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "TransferToShop",
                "/opt/in/TransferToShop",
                () => ((TransferToShopType)doc.Document.Item)?.Header?.TransferNumber);
        }

        /// <summary>
        /// Отправить Перемещение из магазина
        /// </summary>
        /// <param name="doc">ТТН</param>
        /// <returns>Тикет от УТМ</returns>
        public async Task<UtmReplyTicket> TransferFromShopAsync(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "TransferFromShop",
                "/opt/in/TransferFromShop",
                () => ((TransferFromShopType)doc.Document.Item)?.Header?.TransferNumber);
        }

        /// <summary>
        /// Отправить документ - Заявка на списание товаров розничной торговли (магазина)
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <returns>Тикет от УТМ</returns>
        public async Task<UtmReplyTicket> SendActWriteOffShopAsync(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "ActWriteOffShop",
                "/opt/in/ActWriteOffShop_v2", 
                () => ((ActWriteOffShopType_v2)doc.Document.Item)?.Header?.ActNumber);
        }

        /// <summary>
        /// Отправить документ - Заявка на списание товаров склада поставщика 
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <returns>Тикет от УТМ</returns>
        public async Task<UtmReplyTicket> SendActWriteOffAsync(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "ActWriteOff",
                "/opt/in/ActWriteOff_v2", 
                () => ((ActWriteOffType_v2)doc.Document.Item)?.Header?.ActNumber);
        }

        /// <summary>
        /// Отправить документ - Заявка на списание товаров склада поставщика 
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <returns>Тикет от УТМ</returns>
        public async Task<UtmReplyTicket> SendActWriteOffAsync_v3(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "ActWriteOff",
                "/opt/in/ActWriteOff_v3",
                () => ((ActWriteOffType_v3)doc.Document.Item)?.Header?.ActNumber);
        }


        /// <summary>
        /// Отправить документ - Заявка на оприходование товаров розничной торговли (магазина)
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <returns>Тикет от УТМ</returns>
        internal async Task<UtmReplyTicket> SendActChargeOnShopAsync(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "ActChargeOnShop",
                "/opt/in/ActChargeOnShop_v2", 
                () => ((ActChargeOnShopType_v2)doc.Document.Item)?.Header?.Number);
        }

        /// <summary>
        /// Отправить документ - Запрос остатков склада поставщика
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <returns>Тикет от УТМ</returns>
        internal async Task<UtmReplyTicket> RequestStockRestsAsync(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "QueryRests_v2", 
                "/opt/in/QueryRests_v2");
        }

        /// <summary>
        /// Отправить документ - Запрос остатков магазина
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <returns>Тикет от УТМ</returns>
        internal async Task<UtmReplyTicket> RequestShopRestsAsync(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "QueryRestsShop_v2", 
                "/opt/in/QueryRestsShop_v2");
        }

        /// <summary>
        /// Отправить документ - Запрос остатка отдельно взятого Штрих-кода по складу
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <returns>Тикет от УТМ</returns>
        internal async Task<UtmReplyTicket> RequestQueryRestBCodeAsync(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "QueryRestBCode", 
                "/opt/in/QueryRestBCode");
        }

        /// <summary>
        /// Отправить документ - Запрос на отмену ему подобных ранее отправленных документов ТТН и актов.
        /// </summary>
        /// <param name="doc">Документ</param>
        /// <returns>Тикет от УТМ</returns>
        internal async Task<UtmReplyTicket> RequestRepealWBAsync(Documents doc)
        {
            return await SendDocumentToUtmAsync(
                doc.Serialize(),
                "RequestRepealWB", 
                "/opt/in/RequestRepealWB",
                () => ((RequestRepealWB)doc.Document.Item)?.WBRegId);
        }

        /// <summary>
        /// Отправить документ на УТМ
        /// </summary>
        /// <param name="xml">Тело документа в XML</param>
        /// <param name="docName">Наименование документа</param>
        /// <param name="path">Путь к методу в УТМ</param>
        /// <param name="info">Дополнительная информация о документе</param>
        /// <returns>Тикет отправки</returns>
        private async Task<UtmReplyTicket> SendDocumentToUtmAsync(
            string xml, string docName, string path, Func<string> info = null)
        {
            // The info delegate runs only for logging. A wrong cast or an empty Parameters
            // collection throws here, before any try block.
            Logger.LogMessage($"Sending {docName} {info?.Invoke()}");
            try
            {
                // The fixed boundary string must not occur inside the XML body. The part name
                // xml_file and the file name travel with every upload.
                var formContent = new MultipartFormDataContent("--------------------------c5a96dfdea627e10")
                {
                    { new StringContent(xml, Encoding.UTF8, "application/xml"), "xml_file", "UtmDoc.xml" }
                };
                var actualAddress = $"{UtmAddress.Scheme}://{UtmAddress.Authority}{path}";
                Logger.LogMessage($"Using address: {actualAddress}");
                var resp = await HttpClient.PostAsync(actualAddress, formContent);
                // The body is parsed before the status is checked. A non-XML error body therefore
                // throws XmlException instead of the error text.
                var documentResponse = XElement.Parse(await resp.Content.ReadAsStringAsync());
                if (resp.IsSuccessStatusCode)
                {
                    Logger.LogMessage("Sent successfully");
                    return new UtmReplyTicket
                    {
                        Url = documentResponse.Elements("url").FirstOrDefault()?.Value,
                        Signature = documentResponse.Elements("sign").FirstOrDefault()?.Value
                    };
                }
                // A failed response without an error element throws an Exception with a null
                // message.
                throw new Exception(documentResponse.Elements("error").FirstOrDefault()?.Value);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
                // "throw ex" resets the stack trace to this line.
                throw ex;
            }
        }

        public void Dispose()
        {
            // The client is created lazily, so it may be null if no request was ever made.
            _httpClient?.Dispose();
        }

        /// <summary>
        /// Получить данные регистрации УТМ
        /// </summary>
        /// <returns></returns>
        public UtmRegInfo GetUtmRegInfo()
        {
            try
            {
                // The old page scrape throws UtmRegInfoNotFoundException when no FSRAR id is
                // found, and only then is the newer API tried. Network failures are caught inside
                // and return EmptyUtmRegInfo, so they never reach the fallback.
                return GetUtmRegInfoV3AndOlder();
            }
            catch (UtmRegInfoNotFoundException)
            {
                return GetUtmRegInfoV4AndNewer();
            }
        }

        /// <summary>
        /// Получить данные регистрации УТМ версии 4 и новее
        /// </summary>
        /// <returns></returns>
        private UtmRegInfo GetUtmRegInfoV4AndNewer()
        {
            var baseApiUrl = $"{UtmAddress.Scheme}://{UtmAddress.Authority}";
            var diagnosisResult = HttpClient.GetStringAsync(baseApiUrl + "/diagnosis").Result;
            var diagnosis = XDocument.Parse(diagnosisResult);
            var fsrar = diagnosis.Descendants("CN").FirstOrDefault();
            // Throwing again here means neither layout yielded an id. The exception propagates out
            // of GetUtmRegInfo.
            if (fsrar is null) throw new UtmRegInfoNotFoundException();
            var gostInfoResult = HttpClient.GetStringAsync(baseApiUrl + "/api/gost/orginfo").Result;
            var gostInfo = JsonConvert.DeserializeObject<UtmGostInfo>(gostInfoResult);
            var utmInfoResult = HttpClient.GetStringAsync(baseApiUrl + "/api/info/list").Result;
            var utmInfo = JsonConvert.DeserializeObject<UtmInfoList>(utmInfoResult);
            // Если компании нет, то указывается ФИО.
            var company = string.IsNullOrWhiteSpace(gostInfo.CompanyName) ? $"{gostInfo.Surname} {gostInfo.GivenName}".Trim() : gostInfo.CompanyName;
            var info = new UtmRegInfo()
            {
                FsrarId = fsrar.Value,
                CompanyName = company,
                CompanyAddress = string.Join(", ", new[] { gostInfo.State, gostInfo.Locality, gostInfo.Street }.Where(x => !string.IsNullOrWhiteSpace(x)).ToArray()),
                Inn = gostInfo.Inn,
                Kpp = gostInfo.Kpp,
                Email = gostInfo.Email,
                Surname = gostInfo.Surname,
                Givenname = gostInfo.GivenName,
                Position = gostInfo.Position,
                UtmVer = utmInfo.Version,
                UtmType = utmInfo.Contour == "test" ? UtmType.Test : UtmType.Production,
                GostValidTo = gostInfo.GostValidTo,
                RsaValidTo = utmInfo.Rsa.ExpireDate
            };
            return info;
        }

        /// <summary>
        /// Получить регистрационные данные томпонента УТМ с версией 3 и ниже
        /// </summary>
        /// <returns>Объект с регистрационными данными УТМ</returns>
        private UtmRegInfo GetUtmRegInfoV3AndOlder()
        {
            try
            {
                // This blocks on .Result, so a failure surfaces as an AggregateException. That is
                // why the second catch inspects InnerException.
                string response = HttpClient.GetStringAsync(UtmAddress.ToString()).Result;
                var fsrarId = ParseFsrarId(response);
                // Throwing here instead of returning empty is what triggers the fallback to the
                // newer registration API in GetUtmRegInfo.
                if (string.IsNullOrWhiteSpace(fsrarId)) throw new UtmRegInfoNotFoundException();
                var utmVersion = ParseUtmVersion(response);
                var certList = ParseCertList(response);
                var compInfo = FindCompanyInfo(certList);
                var rsaInfo = GetRsaInfo(certList);
                var utmType = DetermineUtmType(certList);
                return new UtmRegInfo
                {
                    FsrarId = fsrarId,
                    CompanyName = compInfo["Company"],
                    CompanyAddress = compInfo["Address"],
                    Inn = compInfo["Inn"],
                    Kpp = compInfo["Kpp"],
                    Email = compInfo["Email"],
                    Surname = compInfo["Surname"],
                    Givenname = compInfo["Givenname"],
                    Position = compInfo["Position"],
                    UtmVer = utmVersion.Groups["Version"].Value,
                    UtmBuild = utmVersion.Groups["Build"].Value,
                    UtmSet = utmVersion.Groups["Set"].Value,
                    UtmType = utmType,
                    GostValidTo = compInfo["ValidTo"],
                    RsaValidTo = rsaInfo?.Item2
                };
            }
            catch (Exception e) when (e is WebException || e is HttpRequestException)
            {
                Logger.LogError(e);
                return new EmptyUtmRegInfo();
            }
            catch (AggregateException e) when (e.InnerException is WebException ||
                                               e.InnerException is HttpRequestException)
            {
                Logger.LogError(e);
                return new EmptyUtmRegInfo();
            }
        }

        /// <summary>
        /// Получить срок окончания действия сертификата RSA
        /// </summary>
        /// <param name="certList">Набор сертификатов</param>
        /// <returns>Кортеж: "Действует с", "Действует по"</returns>
        private Tuple<string, string> GetRsaInfo(MatchCollection certList)
        {
            // When no RSA link exists, rsaCertHref is null and the request goes to the bare module
            // address. The validity regex then most likely fails and null is returned.
            var rsaCertHref = certList.Cast<Match>().FirstOrDefault(x => x.Groups["Page"].Value.StartsWith("RSA"))
                ?.Groups["Url"].Value;
            try
            {
                // This uses the backing field instead of the lazy property. If no request has
                // created the client yet, this throws, and the catch logs it and returns null.
                string certHtml = _httpClient.GetStringAsync(UtmAddress?.ToString() + rsaCertHref).Result;
                certHtml = WebUtility.HtmlDecode(certHtml);
                return GetCertValidity(certHtml);
            }
            catch (Exception e)
            {
                Logger.LogError(e);
                return null;
            }
        }

        /// <summary>
        /// Определить тип УТМ
        /// </summary>
        /// <param name="certList">Ссылки на сертификаты</param>
        /// <returns>Тип УТМ <see cref="UtmType"/></returns>
        private UtmType DetermineUtmType(MatchCollection certList)
        {
            var href = certList.Cast<Match>().FirstOrDefault(x =>
                x.Groups["Page"].Value.StartsWith("FSRAR") || x.Groups["Page"].Value.StartsWith("RSA"))?.Groups["Url"]
                .Value;
            // Without an FSRAR or RSA certificate link, the type cannot be determined and no
            // request is made.
            if (href is null) return UtmType.Unknown;
            var address = $"{UtmAddress.Scheme}://{UtmAddress.Authority}/{href}";
            var result = HttpClient.GetStringAsync(address).GetAwaiter().GetResult();
            // Any occurrence of "test" anywhere in the certificate page marks the module as Test.
            return result.Contains("test") ? UtmType.Test : UtmType.Production;
        }

        /// <summary>
        /// Получить информацию о компании по регистрационному номеру
        /// </summary>
        private Dictionary<string, string> FindCompanyInfo(MatchCollection certList)
        {
            // The company certificate is taken as the first link that is neither an FSRAR nor an
            // RSA page.
            var href = certList.Cast<Match>()
                .FirstOrDefault(x =>
                    !x.Groups["Page"].Value.StartsWith("FSRAR") && !x.Groups["Page"].Value.StartsWith("RSA"))?.Groups[
                    "Url"].Value;
            var info = new Dictionary<string, string>
            {
                ["Kpp"] = string.Empty,
                ["Email"] = string.Empty,
                ["Company"] = string.Empty,
                ["Address"] = string.Empty,
                ["Inn"] = string.Empty,
                ["Surname"] = string.Empty,
                ["Givenname"] = string.Empty,
                ["Position"] = string.Empty,
                ["ValidTo"] = string.Empty,
            };
            try
            {
                string certHtml = HttpClient.GetStringAsync(UtmAddress?.ToString() + href).Result;
                certHtml = WebUtility.HtmlDecode(certHtml);
                var regineMatchList = ParseCompanyInfo(certHtml).Cast<Match>().ToList();
                var attrList = regineMatchList.SelectMany(x => x.Groups["Key"].Captures.Cast<Capture>()).ToList();
                var attrValList = regineMatchList.SelectMany(x => x.Groups["Val"].Captures.Cast<Capture>()).ToList();
                // Keys and values are only mapped when their counts agree. A mismatch means the
                // pairing cannot be trusted, so every field except ValidTo keeps its empty
                // default.
                if (attrList.Count == attrValList.Count)
                {
                    for (var i = 0; i < attrList.Count; i++)
                    {
                        switch (attrList[i].Value)
                        {
                            case "OID.1.2.840.113549.1.9.2":
                                info["Kpp"] = ParseKpp(attrValList[i].Value);
                                break;
                            case "EMAILADDRESS":
                                info["Email"] = attrValList[i].Value;
                                break;
                            case "CN":
                                info["Company"] = Regex.Unescape(attrValList[i].Value);
                                break;
                            case "STREET":
                                info["Address"] = Regex.Unescape(attrValList[i].Value);
                                break;
                            case "OID.1.2.643.3.131.1.1":
                                info["Inn"] = ParseHexToString(attrValList[i].Value);
                                break;
                            case "SURNAME":
                                info["Surname"] = Regex.Unescape(attrValList[i].Value);
                                break;
                            case "GIVENNAME":
                                info["Givenname"] = Regex.Unescape(attrValList[i].Value);
                                break;
                            case "T":
                                info["Position"] = Regex.Unescape(attrValList[i].Value);
                                break;
                        }
                    }
                }

                // ValidTo is filled even when the attribute pairing was skipped, but it becomes
                // null if the validity text is absent.
                info["ValidTo"] = GetCertValidity(certHtml)?.Item2;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers get the dictionary with whatever
                // fields were filled before the failure.
                Logger.LogError(ex);
            }
            return info;
        }

        /// <summary>
        /// Получить данные о сроке действия сертификата
        /// </summary>
        /// <param name="certHtml">Данные о сертификате в HTML</param>
        /// <returns></returns>
        private Tuple<string, string> GetCertValidity(string certHtml)
        {
            // Captures the From value up to the first comma and the To value up to ']'. Singleline
            // lets the gap between them span line breaks.
            var regExp = new Regex(@"Validity: \[From: (?<From>.+?),(?:.*?)To: (?<To>.+?)\]",
                RegexOptions.Compiled | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            try
            {
                var match = regExp.Match(certHtml);
                // Captures[0] throws when the regex did not match. The catch turns that into null,
                // so callers must treat a null tuple as "validity not found".
                return Tuple.Create(match.Groups["From"].Captures[0].Value, match.Groups["To"].Captures[0].Value);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Преобразовать ИНН из HEX-строки в строку
        /// </summary>
        private static string ParseHexToString(string inn)
        {
            // Only values starting with '#' are hex-decoded; others pass through. A twelve-digit
            // result then loses the "00" that pads a company's ten-digit INN.
            return StripLeadingZeros(inn.StartsWith("#") ? HexStringToString(inn) : inn);
        }

        private static string StripLeadingZeros(string number)
        {
            // Only that padding goes, so an INN whose region code starts with zero keeps its zero.
            // Any other value, non-digit text included, is kept exactly as it was.
            if (number.Length == 12 && number.StartsWith("00") && long.TryParse(number, out _)) return number.Substring(2);
            return number;
        }

        /// <summary>
        /// Преобразовать HEX-строку в строку
        /// </summary>
        /// <param name="hexString">HEX-строка</param>
        /// <returns>Строка</returns>
        private static string HexStringToString(string hexString)
        {
            //Delete leading chars which are not hexes
            var values = Regex.Split(hexString.Substring(5), "(?<=\\G..)(?!$)")
                .Select(hex => (char)Convert.ToByte(hex, 16));
            return string.Join(string.Empty, values);
        }

        private static string ParseKpp(string kpp)
        {
            // Returns null when no segment starts with the KPP label in Cyrillic or Latin.
            // Substring(4) assumes the label plus '=' is exactly four characters.
            return kpp.Split('/').FirstOrDefault(x => x.StartsWith("КПП=") || x.StartsWith("KPP="))?.Substring(4);
        }


        /// <summary>
        /// Разобрать атрибуты субъекта сертификата
        /// </summary>
        /// <param name="certHtml">Данные о сертификате в HTML</param>
        /// <returns>Совпадения с парами ключ-значение атрибутов</returns>
        private static MatchCollection ParseCompanyInfo(string certHtml)
        {
            // Each Subject match can capture many Key/Val pairs. The pairs are later zipped by
            // index, so a value that is quoted and a value that is not must both land in the same
            // Val group. If that alternation is split into two group names, the keys and values
            // drift out of step.
            var regExp = new Regex(@"Subject:\s*(?:((?<Key>(?:\w|\.)+)=(?:""(?<Val>.+?)""|(?<Val>.+?)))(?:\x0A|\x0D|,\s*))*",
                RegexOptions.Compiled | RegexOptions.Multiline | RegexOptions.CultureInvariant | RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.IgnorePatternWhitespace);
            return regExp.Matches(certHtml);
        }

        /// <summary>
        /// Выцепить ФСРАР ИД с заготовленной УТМ-ом страницы
        /// </summary>
        private static string ParseFsrarId(string html)
        {
            var regExp = new Regex(@"FSRAR-RSA-(\d+)",
                RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

            // Returns an empty string when there is no match, since Groups[1] of a failed match is
            // empty.
            return regExp.Match(html).Groups[1].Value;
        }

        /// <summary>
        /// Распарсить список ссылок на сертификаты с заготовленной УТМ-ом страницы
        /// </summary>
        private static MatchCollection ParseCertList(string html)
        {
            // Page is the last path segment after info/certificate/. Its prefix (FSRAR, RSA or
            // other) decides how each link is used above.
            var regExp = new Regex(@"[""']?(?<Url>info/certificate/(?<Page>(?:\w|[{}\.\-_])+))[""']?",
                RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            return regExp.Matches(html);
        }

        /// <summary>
        /// Распарсить версию УТМ-а с заготовленной УТМ-ом страницы
        /// </summary>
        private static Match ParseUtmVersion(string html)
        {
            // Новый формат
            var newFormat = new Regex(@"<pre>version:(?<Version>.+?)(?:\r\n|</pre>\r\n<pre>)changeSet:(?<Set>.+?)(?:\r\n|</pre>\r\n<pre>)buildNumber:(?<Build>.+?)</pre>",
                RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);
            var newMatch = newFormat.Match(html);
            if (newMatch.Success) return newMatch;

            //Старый формат
            var oldFormat = new Regex(@"Версия\sПО</div><div\sclass=""col-md-8\scol-sm-8\scol-lg-8"">(?<Version>.+?)</div>",
                RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

            // The old layout carries only a version, so the Build and Set groups come out empty. A
            // failed match yields empty strings for all three.
            return oldFormat.Match(html);
        }

        /// <summary>
        /// Получить идентификатор исходящего документа
        /// </summary>
        /// <param name="replyId">Идентификатор запроса</param>
        /// <returns>Идентификатор документа УТМ</returns>
        public async Task<int> GetOutgoingUtmDocIdAsync(string replyId)
        {
            // A blank replyId is rejected because documents without a replyId attribute have null
            // ReplyId and could otherwise match.
            if (string.IsNullOrWhiteSpace(replyId)) throw new ArgumentException("Идентификатор запроса не может быть пустым", nameof(replyId));
            try
            {
                var docList = await GetOutgoingDocsAsync();
                var doc = docList.FirstOrDefault(x => x.ReplyId == replyId);
                // Zero means no outgoing document carries this replyId yet.
                return doc?.UtmDocId ?? 0;
            }
            catch (Exception e)
            {
                Logger.LogError(e);
                throw;
            }
        }

        /// <summary>
        /// Получить адрес исходящего документа
        /// </summary>
        /// <param name="replyId">Идентификатор запроса</param>
        /// <returns>Адрес документа</returns>
        public async Task<string> GetOutgoingUtmUrlAsync(string replyId)
        {
            if (string.IsNullOrWhiteSpace(replyId)) throw new ArgumentException("Идентификатор запроса не может быть пустым", nameof(replyId));
            try
            {
                var docList = await GetOutgoingDocsAsync();
                var doc = docList.FirstOrDefault(x => x.ReplyId == replyId);
                // Returns null when no document with this replyId is in the buffer.
                return doc?.Url;
            }
            catch (Exception e)
            {
                Logger.LogError(e);
                throw;
            }
        }

        /// <summary>
        /// Получить время последнего обновления буфера
        /// </summary>
        public async Task<DateTimeOffset> GetBufferAgeAsync()
        {
            try
            {
                var response = await HttpClient.GetStringAsync($"{UtmAddress.Scheme}://{UtmAddress.Authority}/xml");
                var timestampStr = XElement.Parse(response).Elements("timestamp").FirstOrDefault()?.Value;
                // A missing timestamp is reported as the current time, so the buffer looks fresh.
                if (timestampStr == null) return DateTimeOffset.Now;
                // The timestamp is Unix milliseconds, so 1000 means one second after the epoch,
                // UTC.
                return DateTimeOffset.FromUnixTimeMilliseconds(long.Parse(timestampStr));
            }
            catch (Exception e)
            {
                Logger.LogError(e);
                throw;
            }
        }
    }
}
