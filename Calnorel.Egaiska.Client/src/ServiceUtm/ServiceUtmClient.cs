namespace Calnorel.Egaiska.Client.ServiceUtm {
    using Calnorel.Egaiska.Dto;
    using Calnorel.Egaiska.Dto.Fsrar;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServiceUtmClient : System.ServiceModel.ClientBase<Calnorel.Egaiska.Client.ServiceUtm.ServiceUtm>, Calnorel.Egaiska.Client.ServiceUtm.ServiceUtm {
        
        public ServiceUtmClient() {
        }
        
        public ServiceUtmClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ServiceUtmClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceUtmClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ServiceUtmClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm CreateProductGroup(Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm productGroup) {
            return base.Channel.CreateProductGroup(productGroup);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm> CreateProductGroupAsync(Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm productGroup) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CreateProductGroup(productGroup));
        }
        
        public void UpdateProductGroup(Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm group) {
            base.Channel.UpdateProductGroup(group);
        }
        
        public System.Threading.Tasks.Task UpdateProductGroupAsync(Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm group) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateProductGroup(group));
        }
        
        public void DeleteProductGroup(int id) {
            base.Channel.DeleteProductGroup(id);
        }
        
        public System.Threading.Tasks.Task DeleteProductGroupAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteProductGroup(id));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm GetProductGroupById(int id) {
            return base.Channel.GetProductGroupById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm> GetProductGroupByIdAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetProductGroupById(id));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm[] GetProductGroups() {
            return base.Channel.GetProductGroups();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm[]> GetProductGroupsAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetProductGroups());
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm[] GetProductGroupsSkip(int skip, int take) {
            return base.Channel.GetProductGroupsSkip(skip, take);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm[]> GetProductGroupsSkipAsync(int skip, int take) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetProductGroupsSkip(skip, take));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.NewsVm CreateNews(Calnorel.Egaiska.Client.ServiceUtm.NewsVm news) {
            return base.Channel.CreateNews(news);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.NewsVm> CreateNewsAsync(Calnorel.Egaiska.Client.ServiceUtm.NewsVm news) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CreateNews(news));
        }
        
        public void UpdateNews(Calnorel.Egaiska.Client.ServiceUtm.NewsVm news) {
            base.Channel.UpdateNews(news);
        }
        
        public System.Threading.Tasks.Task UpdateNewsAsync(Calnorel.Egaiska.Client.ServiceUtm.NewsVm news) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateNews(news));
        }
        
        public void DeleteNews(int id) {
            base.Channel.DeleteNews(id);
        }
        
        public System.Threading.Tasks.Task DeleteNewsAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteNews(id));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.NewsVm GetNewsById(int id) {
            return base.Channel.GetNewsById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.NewsVm> GetNewsByIdAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetNewsById(id));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.NewsVm GetNewsByUniqueId(string uniqueIdNews) {
            return base.Channel.GetNewsByUniqueId(uniqueIdNews);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.NewsVm> GetNewsByUniqueIdAsync(string uniqueIdNews) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetNewsByUniqueId(uniqueIdNews));
        }
        
        public short VerificationEmail(string email) {
            return base.Channel.VerificationEmail(email);
        }
        
        public System.Threading.Tasks.Task<short> VerificationEmailAsync(string email) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.VerificationEmail(email));
        }
        
        public bool ConfirmationEmail(string email, string code) {
            return base.Channel.ConfirmationEmail(email, code);
        }
        
        public System.Threading.Tasks.Task<bool> ConfirmationEmailAsync(string email, string code) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ConfirmationEmail(email, code));
        }
        
        public string UserRegistration(string email, string userName, string phone) {
            return base.Channel.UserRegistration(email, userName, phone);
        }
        
        public System.Threading.Tasks.Task<string> UserRegistrationAsync(string email, string userName, string phone) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UserRegistration(email, userName, phone));
        }
        
        public string NewsList(int start, int count) {
            return base.Channel.NewsList(start, count);
        }
        
        public System.Threading.Tasks.Task<string> NewsListAsync(int start, int count) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.NewsList(start, count));
        }
        
        public void RegistrationKeys(string email) {
            base.Channel.RegistrationKeys(email);
        }
        
        public System.Threading.Tasks.Task RegistrationKeysAsync(string email) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.RegistrationKeys(email));
        }
        
        public short DeleteEmail(string email) {
            return base.Channel.DeleteEmail(email);
        }
        
        public System.Threading.Tasks.Task<short> DeleteEmailAsync(string email) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteEmail(email));
        }
        
        public string GetLicenseKey() {
            return base.Channel.GetLicenseKey();
        }
        
        public System.Threading.Tasks.Task<string> GetLicenseKeyAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLicenseKey());
        }
        
        public void StoreLicenseKey(string key) {
            base.Channel.StoreLicenseKey(key);
        }
        
        public System.Threading.Tasks.Task StoreLicenseKeyAsync(string key) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.StoreLicenseKey(key));
        }
        
        public void DeleteLicenseKey() {
            base.Channel.DeleteLicenseKey();
        }
        
        public System.Threading.Tasks.Task DeleteLicenseKeyAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteLicenseKey());
        }
        
        public bool DataBaseConnection() {
            return base.Channel.DataBaseConnection();
        }
        
        public System.Threading.Tasks.Task<bool> DataBaseConnectionAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DataBaseConnection());
        }
        
        public string GetDataBasePath() {
            return base.Channel.GetDataBasePath();
        }
        
        public System.Threading.Tasks.Task<string> GetDataBasePathAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetDataBasePath());
        }
        
        public string GetDataDirectoryPath() {
            return base.Channel.GetDataDirectoryPath();
        }
        
        public System.Threading.Tasks.Task<string> GetDataDirectoryPathAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetDataDirectoryPath());
        }
        
        public void CleanupUtm(Calnorel.Egaiska.Client.ServiceUtm.UtmCleanupVm vm) {
            base.Channel.CleanupUtm(vm);
        }
        
        public System.Threading.Tasks.Task CleanupUtmAsync(Calnorel.Egaiska.Client.ServiceUtm.UtmCleanupVm vm) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CleanupUtm(vm));
        }
        
        public void RequestDeepScan() {
            base.Channel.RequestDeepScan();
        }
        
        public System.Threading.Tasks.Task RequestDeepScanAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.RequestDeepScan());
        }
        
        public System.Collections.Generic.Dictionary<int, string> MapCodeUnitsForUnitOfMeasure() {
            return base.Channel.MapCodeUnitsForUnitOfMeasure();
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<int, string>> MapCodeUnitsForUnitOfMeasureAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MapCodeUnitsForUnitOfMeasure());
        }
        
        public void InitEnum(Calnorel.Egaiska.Client.ServiceUtm.CodeUnits code, Calnorel.Egaiska.Client.ServiceUtm.UnitOfMeasure unit) {
            base.Channel.InitEnum(code, unit);
        }
        
        public System.Threading.Tasks.Task InitEnumAsync(Calnorel.Egaiska.Client.ServiceUtm.CodeUnits code, Calnorel.Egaiska.Client.ServiceUtm.UnitOfMeasure unit) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.InitEnum(code, unit));
        }
        
        public System.DateTimeOffset GetUtmBufferAge() {
            return base.Channel.GetUtmBufferAge();
        }
        
        public System.Threading.Tasks.Task<System.DateTimeOffset> GetUtmBufferAgeAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetUtmBufferAge());
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[] GetStockRests(int companyId) {
            return base.Channel.GetStockRests(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[]> GetStockRestsAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetStockRests(companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[] GetMarksRests(int companyId) {
            return base.Channel.GetMarksRests(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[]> GetMarksRestsAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetMarksRests(companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.MarksItemVm[] GetMarksListRests(int companyId, string Inform2RegId) {
            return base.Channel.GetMarksListRests(companyId, Inform2RegId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.MarksItemVm[]> GetMarksListRestsAsync(int companyId, string Inform2RegId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetMarksListRests(companyId, Inform2RegId));
        }
        
        public string GetAlcCodeByMark(int companyId, string Barcode) {
            return base.Channel.GetAlcCodeByMark(companyId, Barcode);
        }
        
        public System.Threading.Tasks.Task<string> GetAlcCodeByMarkAsync(int companyId, string Barcode) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetAlcCodeByMark(companyId, Barcode));
        }
        
        public string GetF2RegIdByMark(int companyId, string Barcode) {
            return base.Channel.GetF2RegIdByMark(companyId, Barcode);
        }
        
        public System.Threading.Tasks.Task<string> GetF2RegIdByMarkAsync(int companyId, string Barcode) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetF2RegIdByMark(companyId, Barcode));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[] GetShopRests(int companyId) {
            return base.Channel.GetShopRests(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[]> GetShopRestsAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetShopRests(companyId));
        }
        
        public void RequestRests(int companyId) {
            base.Channel.RequestRests(companyId);
        }
        
        public System.Threading.Tasks.Task RequestRestsAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.RequestRests(companyId));
        }
        
        public void RequestQueryRestBCodeByInformBRegId(int companyId, string InformBRegId) {
            base.Channel.RequestQueryRestBCodeByInformBRegId(companyId, InformBRegId);
        }
        
        public System.Threading.Tasks.Task RequestQueryRestBCodeByInformBRegIdAsync(int companyId, string InformBRegId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.RequestQueryRestBCodeByInformBRegId(companyId, InformBRegId));
        }
        
        public void RequestQueryRestBCode(int companyId, Calnorel.Egaiska.Client.ServiceUtm.InvoiceVm invoice) {
            base.Channel.RequestQueryRestBCode(companyId, invoice);
        }
        
        public System.Threading.Tasks.Task RequestQueryRestBCodeAsync(int companyId, Calnorel.Egaiska.Client.ServiceUtm.InvoiceVm invoice) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.RequestQueryRestBCode(companyId, invoice));
        }
        
        public void FillNewMarksFromInvoicesByCompany(int companyId) {
            base.Channel.FillNewMarksFromInvoicesByCompany(companyId);
        }
        
        public System.Threading.Tasks.Task FillNewMarksFromInvoicesByCompanyAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.FillNewMarksFromInvoicesByCompany(companyId));
        }
        
        public void TransferToShop(Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[] items, string fsrarId) {
            base.Channel.TransferToShop(items, fsrarId);
        }
        
        public System.Threading.Tasks.Task TransferToShopAsync(Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[] items, string fsrarId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.TransferToShop(items, fsrarId));
        }
        
        public void ShopWriteOff(Calnorel.Egaiska.Client.ServiceUtm.ShopWriteOffVm model, int companyId) {
            base.Channel.ShopWriteOff(model, companyId);
        }
        
        public System.Threading.Tasks.Task ShopWriteOffAsync(Calnorel.Egaiska.Client.ServiceUtm.ShopWriteOffVm model, int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ShopWriteOff(model, companyId));
        }
        
        public void WriteOffFromStore(Calnorel.Egaiska.Client.ServiceUtm.StoreWriteOffVm model, int companyId) {
            base.Channel.WriteOffFromStore(model, companyId);
        }
        
        public System.Threading.Tasks.Task WriteOffFromStoreAsync(Calnorel.Egaiska.Client.ServiceUtm.StoreWriteOffVm model, int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.WriteOffFromStore(model, companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.RestsDocListItemVm[] GetRestsDocs(int companyId) {
            return base.Channel.GetRestsDocs(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.RestsDocListItemVm[]> GetRestsDocsAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetRestsDocs(companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.DocumentStatusVm RestDocResultCheck(int companyId, Calnorel.Egaiska.Client.ServiceUtm.RestsDocListItemVm Doc) {
            return base.Channel.RestDocResultCheck(companyId, Doc);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.DocumentStatusVm> RestDocResultCheckAsync(int companyId, Calnorel.Egaiska.Client.ServiceUtm.RestsDocListItemVm Doc) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.RestDocResultCheck(companyId, Doc));
        }
        
        public void RestDocSaveComment(int companyId, Calnorel.Egaiska.Client.ServiceUtm.RestsDocListItemVm Doc, string Comment) {
            base.Channel.RestDocSaveComment(companyId, Doc, Comment);
        }
        
        public System.Threading.Tasks.Task RestDocSaveCommentAsync(int companyId, Calnorel.Egaiska.Client.ServiceUtm.RestsDocListItemVm Doc, string Comment) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.RestDocSaveComment(companyId, Doc, Comment));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.RestsDocVm GetRestsDoc(int docId) {
            return base.Channel.GetRestsDoc(docId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.RestsDocVm> GetRestsDocAsync(int docId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetRestsDoc(docId));
        }
        
        public void SaveRestsDoc(int companyId, Calnorel.Egaiska.Client.ServiceUtm.RestsDocListItemVm items) {
            base.Channel.SaveRestsDoc(companyId, items);
        }
        
        public System.Threading.Tasks.Task SaveRestsDocAsync(int companyId, Calnorel.Egaiska.Client.ServiceUtm.RestsDocListItemVm items) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SaveRestsDoc(companyId, items));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.RestsExportVm GetExportStockRests(int companyId) {
            return base.Channel.GetExportStockRests(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.RestsExportVm> GetExportStockRestsAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetExportStockRests(companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.RestsExportVm GetExportShopRests(int companyId) {
            return base.Channel.GetExportShopRests(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.RestsExportVm> GetExportShopRestsAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetExportShopRests(companyId));
        }
        
        public string[] GetLastStockAndShopRestsTime(int companyId) {
            return base.Channel.GetLastStockAndShopRestsTime(companyId);
        }
        
        public System.Threading.Tasks.Task<string[]> GetLastStockAndShopRestsTimeAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLastStockAndShopRestsTime(companyId));
        }
        
        public System.Nullable<System.DateTime> GetLastMarkDocDate(int companyId) {
            return base.Channel.GetLastMarkDocDate(companyId);
        }
        
        public System.Threading.Tasks.Task<System.Nullable<System.DateTime>> GetLastMarkDocDateAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLastMarkDocDate(companyId));
        }
        
        public void SendRestsByCompany(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyInfo) {
            base.Channel.SendRestsByCompany(companyInfo);
        }
        
        public System.Threading.Tasks.Task SendRestsByCompanyAsync(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyInfo) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SendRestsByCompany(companyInfo));
        }
        
        public void SendRestDocs(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyInfo) {
            base.Channel.SendRestDocs(companyInfo);
        }
        
        public System.Threading.Tasks.Task SendRestDocsAsync(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyInfo) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SendRestDocs(companyInfo));
        }

        public void SendJournalEntries(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyInfo)
        {
            base.Channel.SendJournalEntries(companyInfo);
        }

        public System.Threading.Tasks.Task SendJournalEntriesAsync(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyInfo)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SendJournalEntries(companyInfo));
        }

        public void SendUnConfirmedInvoiceInfo(int Company_Id) {
            base.Channel.SendUnConfirmedInvoiceInfo(Company_Id);
        }
        
        public System.Threading.Tasks.Task SendUnConfirmedInvoiceInfoAsync(int Company_Id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SendUnConfirmedInvoiceInfo(Company_Id));
        }
        
        public void SendErrorDocsAgain(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyInfo) {
            base.Channel.SendErrorDocsAgain(companyInfo);
        }
        
        public System.Threading.Tasks.Task SendErrorDocsAgainAsync(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyInfo) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SendErrorDocsAgain(companyInfo));
        }
        
        public void SendDocsTomarket(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm[] companies) {
            base.Channel.SendDocsTomarket(companies);
        }
        
        public System.Threading.Tasks.Task SendDocsTomarketAsync(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm[] companies) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SendDocsTomarket(companies));
        }
        
        public void SendTransfromShopDoc(Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[] Items, string fsrarId) {
            base.Channel.SendTransfromShopDoc(Items, fsrarId);
        }
        
        public System.Threading.Tasks.Task SendTransfromShopDocAsync(Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[] Items, string fsrarId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SendTransfromShopDoc(Items, fsrarId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm CreateSalesReceipt(Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm salesReceipt) {
            return base.Channel.CreateSalesReceipt(salesReceipt);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm> CreateSalesReceiptAsync(Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm salesReceipt) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CreateSalesReceipt(salesReceipt));
        }
        
        public void UpdateSalesReceipt(Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm salesReceipt) {
            base.Channel.UpdateSalesReceipt(salesReceipt);
        }
        
        public System.Threading.Tasks.Task UpdateSalesReceiptAsync(Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm salesReceipt) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateSalesReceipt(salesReceipt));
        }
        
        public void DeleteSalesReceipt(int id) {
            base.Channel.DeleteSalesReceipt(id);
        }
        
        public System.Threading.Tasks.Task DeleteSalesReceiptAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteSalesReceipt(id));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm[] GetSalesReceiptsForCompany(int companyId) {
            return base.Channel.GetSalesReceiptsForCompany(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm[]> GetSalesReceiptsForCompanyAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetSalesReceiptsForCompany(companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm GetSalesReceiptById(int id) {
            return base.Channel.GetSalesReceiptById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm> GetSalesReceiptByIdAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetSalesReceiptById(id));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm[] GetSalesReceiptByDate(System.DateTime date) {
            return base.Channel.GetSalesReceiptByDate(date);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm[]> GetSalesReceiptByDateAsync(System.DateTime date) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetSalesReceiptByDate(date));
        }

        public Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm SalesReceiptToSalesReceiptVm(Calnorel.Egaiska.Client.ServiceUtm.SalesReceipt srcSalesReceiptVm, Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm destSalesReceiptM)
        {
            return base.Channel.SalesReceiptToSalesReceiptVm(srcSalesReceiptVm, destSalesReceiptM);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm> SalesReceiptToSalesReceiptVmAsync(Calnorel.Egaiska.Client.ServiceUtm.SalesReceipt srcSalesReceiptVm, Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm destSalesReceiptM)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SalesReceiptToSalesReceiptVm(srcSalesReceiptVm, destSalesReceiptM));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm CreateSalesReceiptPosition(Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm salesReceiptPositions) {
            return base.Channel.CreateSalesReceiptPosition(salesReceiptPositions);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm> CreateSalesReceiptPositionAsync(Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm salesReceiptPositions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CreateSalesReceiptPosition(salesReceiptPositions));
        }
        
        public void UpdateSalesReceiptPosition(Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm salesReceiptPositions) {
            base.Channel.UpdateSalesReceiptPosition(salesReceiptPositions);
        }
        
        public System.Threading.Tasks.Task UpdateSalesReceiptPositionAsync(Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm salesReceiptPositions) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateSalesReceiptPosition(salesReceiptPositions));
        }
        
        public void DeleteSalesReceiptPosition(int id) {
            base.Channel.DeleteSalesReceiptPosition(id);
        }
        
        public System.Threading.Tasks.Task DeleteSalesReceiptPositionAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteSalesReceiptPosition(id));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm[] GetReceiptPositionsesByProductId(int productId, Calnorel.Egaiska.Client.ServiceUtm.TypeProduct type) {
            return base.Channel.GetReceiptPositionsesByProductId(productId, type);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm[]> GetReceiptPositionsesByProductIdAsync(int productId, Calnorel.Egaiska.Client.ServiceUtm.TypeProduct type) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetReceiptPositionsesByProductId(productId, type));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm[] GetReciReceiptPositionsesByCompanyId(int companyId) {
            return base.Channel.GetReciReceiptPositionsesByCompanyId(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm[]> GetReciReceiptPositionsesByCompanyIdAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetReciReceiptPositionsesByCompanyId(companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm[] GetReceiptPositionsesBySalesReceiptId(int salesReceiptId) {
            return base.Channel.GetReceiptPositionsesBySalesReceiptId(salesReceiptId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm[]> GetReceiptPositionsesBySalesReceiptIdAsync(int salesReceiptId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetReceiptPositionsesBySalesReceiptId(salesReceiptId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm GetSalesReceiptPositionById(int id) {
            return base.Channel.GetSalesReceiptPositionById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm> GetSalesReceiptPositionByIdAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetSalesReceiptPositionById(id));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.LogVm CreateLog(Calnorel.Egaiska.Client.ServiceUtm.LogVm log) {
            return base.Channel.CreateLog(log);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.LogVm> CreateLogAsync(Calnorel.Egaiska.Client.ServiceUtm.LogVm log) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CreateLog(log));
        }
        
        public void DeleteLog(int id) {
            base.Channel.DeleteLog(id);
        }
        
        public System.Threading.Tasks.Task DeleteLogAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteLog(id));
        }
        
        public void DeleteOutdatedLogs(int rotate) {
            base.Channel.DeleteOutdatedLogs(rotate);
        }
        
        public System.Threading.Tasks.Task DeleteOutdatedLogsAsync(int rotate) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteOutdatedLogs(rotate));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.LogVm[] GetLogsForCompany(int companyId) {
            return base.Channel.GetLogsForCompany(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.LogVm[]> GetLogsForCompanyAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLogsForCompany(companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.LogVm[] GetLogsForPeriod(System.DateTime start, System.DateTime end, int companyId) {
            return base.Channel.GetLogsForPeriod(start, end, companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.LogVm[]> GetLogsForPeriodAsync(System.DateTime start, System.DateTime end, int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLogsForPeriod(start, end, companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.LogVm[] GetLogsForCompanyByLevelOfLogging(int companyId, string[] levelOfLogging) {
            return base.Channel.GetLogsForCompanyByLevelOfLogging(companyId, levelOfLogging);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.LogVm[]> GetLogsForCompanyByLevelOfLoggingAsync(int companyId, string[] levelOfLogging) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLogsForCompanyByLevelOfLogging(companyId, levelOfLogging));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.LogVm[] GetLogsForPeriodAndLevel(int skip, int take, System.DateTime start, System.DateTime end, string[] levelOfLogging, System.Nullable<int> companyId) {
            return base.Channel.GetLogsForPeriodAndLevel(skip, take, start, end, levelOfLogging, companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.LogVm[]> GetLogsForPeriodAndLevelAsync(int skip, int take, System.DateTime start, System.DateTime end, string[] levelOfLogging, System.Nullable<int> companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLogsForPeriodAndLevel(skip, take, start, end, levelOfLogging, companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.LogVm GetLogById(int id) {
            return base.Channel.GetLogById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.LogVm> GetLogByIdAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLogById(id));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.LogVm[] GetLogsForPeriodPage(int skip, int take, System.DateTime start, System.DateTime end, System.Nullable<int> companyId) {
            return base.Channel.GetLogsForPeriodPage(skip, take, start, end, companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.LogVm[]> GetLogsForPeriodPageAsync(int skip, int take, System.DateTime start, System.DateTime end, System.Nullable<int> companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLogsForPeriodPage(skip, take, start, end, companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.LogVm[] GetLogsForCompanyByLevelOfLoggingPage(int skip, int take, int companyId, string[] levelOfLogging) {
            return base.Channel.GetLogsForCompanyByLevelOfLoggingPage(skip, take, companyId, levelOfLogging);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.LogVm[]> GetLogsForCompanyByLevelOfLoggingPageAsync(int skip, int take, int companyId, string[] levelOfLogging) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLogsForCompanyByLevelOfLoggingPage(skip, take, companyId, levelOfLogging));
        }
        
        public int GetLogsCount(string[] filter, int companyId) {
            return base.Channel.GetLogsCount(filter, companyId);
        }
        
        public System.Threading.Tasks.Task<int> GetLogsCountAsync(string[] filter, int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLogsCount(filter, companyId));
        }
        
        public int GetLogsCountByPeriod(System.DateTime start, System.DateTime end, System.Nullable<int> companyId) {
            return base.Channel.GetLogsCountByPeriod(start, end, companyId);
        }
        
        public System.Threading.Tasks.Task<int> GetLogsCountByPeriodAsync(System.DateTime start, System.DateTime end, System.Nullable<int> companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLogsCountByPeriod(start, end, companyId));
        }
        
        public int GetLogsCountByPeriodAndLevel(System.DateTime start, System.DateTime end, string[] levels) {
            return base.Channel.GetLogsCountByPeriodAndLevel(start, end, levels);
        }
        
        public System.Threading.Tasks.Task<int> GetLogsCountByPeriodAndLevelAsync(System.DateTime start, System.DateTime end, string[] levels) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLogsCountByPeriodAndLevel(start, end, levels));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ProducerVm CreateProducer(Calnorel.Egaiska.Client.ServiceUtm.ProducerVm producer) {
            return base.Channel.CreateProducer(producer);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProducerVm> CreateProducerAsync(Calnorel.Egaiska.Client.ServiceUtm.ProducerVm producer) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CreateProducer(producer));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ProducerVm[] GetProducers() {
            return base.Channel.GetProducers();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProducerVm[]> GetProducersAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetProducers());
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ProducerVm GetProducerById(int id) {
            return base.Channel.GetProducerById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProducerVm> GetProducerByIdAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetProducerById(id));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ImporterVm CreateImporter(Calnorel.Egaiska.Client.ServiceUtm.ImporterVm importer) {
            return base.Channel.CreateImporter(importer);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ImporterVm> CreateImporterAsync(Calnorel.Egaiska.Client.ServiceUtm.ImporterVm importer) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CreateImporter(importer));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ImporterVm[] GetImporters() {
            return base.Channel.GetImporters();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ImporterVm[]> GetImportersAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetImporters());
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ImporterVm GetImporterById(int id) {
            return base.Channel.GetImporterById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ImporterVm> GetImporterByIdAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetImporterById(id));
        }
        
        public int GetCountCodeWeight() {
            return base.Channel.GetCountCodeWeight();
        }
        
        public System.Threading.Tasks.Task<int> GetCountCodeWeightAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetCountCodeWeight());
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm CreateCodeWeight(Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm codeWeightProductVm) {
            return base.Channel.CreateCodeWeight(codeWeightProductVm);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm> CreateCodeWeightAsync(Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm codeWeightProductVm) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CreateCodeWeight(codeWeightProductVm));
        }
        
        public void UpdateCodeWeight(Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm codeWeightProductVm) {
            base.Channel.UpdateCodeWeight(codeWeightProductVm);
        }
        
        public System.Threading.Tasks.Task UpdateCodeWeightAsync(Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm codeWeightProductVm) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateCodeWeight(codeWeightProductVm));
        }
        
        public void DeleteCodeWeight(int id) {
            base.Channel.DeleteCodeWeight(id);
        }
        
        public System.Threading.Tasks.Task DeleteCodeWeightAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteCodeWeight(id));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm[] GetCodesWeightProducts() {
            return base.Channel.GetCodesWeightProducts();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm[]> GetCodesWeightProductsAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetCodesWeightProducts());
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm[] GetCodesWeightProductsSkip(int skip, int take) {
            return base.Channel.GetCodesWeightProductsSkip(skip, take);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm[]> GetCodesWeightProductsSkipAsync(int skip, int take) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetCodesWeightProductsSkip(skip, take));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm GetCodeWeightProduct(Calnorel.Egaiska.Client.ServiceUtm.ProductVm product) {
            return base.Channel.GetCodeWeightProduct(product);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm> GetCodeWeightProductAsync(Calnorel.Egaiska.Client.ServiceUtm.ProductVm product) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetCodeWeightProduct(product));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm CreateBonusCard(Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm card) {
            return base.Channel.CreateBonusCard(card);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm> CreateBonusCardAsync(Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm card) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CreateBonusCard(card));
        }
        
        public void UpdateBonusCardByBarcode(Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm card) {
            base.Channel.UpdateBonusCardByBarcode(card);
        }
        
        public System.Threading.Tasks.Task UpdateBonusCardByBarcodeAsync(Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm card) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateBonusCardByBarcode(card));
        }
        
        public void DeleteBonusCard(System.Guid id) {
            base.Channel.DeleteBonusCard(id);
        }
        
        public System.Threading.Tasks.Task DeleteBonusCardAsync(System.Guid id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteBonusCard(id));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm FindBonusCardByBarcode(string barcode) {
            return base.Channel.FindBonusCardByBarcode(barcode);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm> FindBonusCardByBarcodeAsync(string barcode) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.FindBonusCardByBarcode(barcode));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm[] GetBonusCards(int companyId) {
            return base.Channel.GetBonusCards(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm[]> GetBonusCardsAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetBonusCards(companyId));
        }
        
        public int GetBonusCardCount(int companyId) {
            return base.Channel.GetBonusCardCount(companyId);
        }
        
        public System.Threading.Tasks.Task<int> GetBonusCardCountAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetBonusCardCount(companyId));
        }
        
        public int DepartmentCount() {
            return base.Channel.DepartmentCount();
        }
        
        public System.Threading.Tasks.Task<int> DepartmentCountAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DepartmentCount());
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm CreateDepartment(Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm department) {
            return base.Channel.CreateDepartment(department);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm> CreateDepartmentAsync(Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm department) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CreateDepartment(department));
        }
        
        public void UpdateDepartment(Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm card) {
            base.Channel.UpdateDepartment(card);
        }
        
        public System.Threading.Tasks.Task UpdateDepartmentAsync(Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm card) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateDepartment(card));
        }
        
        public void DeleteDepartment(int id) {
            base.Channel.DeleteDepartment(id);
        }
        
        public System.Threading.Tasks.Task DeleteDepartmentAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteDepartment(id));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm GetDepartmentById(int id) {
            return base.Channel.GetDepartmentById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm> GetDepartmentByIdAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetDepartmentById(id));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm[] GetDepartmentList() {
            return base.Channel.GetDepartmentList();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm[]> GetDepartmentListAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetDepartmentList());
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm[] GetDepartmentListSkip(int skip, int take, string sortProperty) {
            return base.Channel.GetDepartmentListSkip(skip, take, sortProperty);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm[]> GetDepartmentListSkipAsync(int skip, int take, string sortProperty) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetDepartmentListSkip(skip, take, sortProperty));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm[] GetDepartmentListByCompanyId(int companyId) {
            return base.Channel.GetDepartmentListByCompanyId(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm[]> GetDepartmentListByCompanyIdAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetDepartmentListByCompanyId(companyId));
        }
        
        public int ProductGroupsCount() {
            return base.Channel.ProductGroupsCount();
        }
        
        public System.Threading.Tasks.Task<int> ProductGroupsCountAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ProductGroupsCount());
        }
        
        public int GetOrphanedDocumentsCount() {
            return base.Channel.GetOrphanedDocumentsCount();
        }
        
        public System.Threading.Tasks.Task<int> GetOrphanedDocumentsCountAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetOrphanedDocumentsCount());
        }
        
        public int GetDocumentListCountByCompany(int companyId) {
            return base.Channel.GetDocumentListCountByCompany(companyId);
        }
        
        public System.Threading.Tasks.Task<int> GetDocumentListCountByCompanyAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetDocumentListCountByCompany(companyId));
        }
        
        public int GetDocumentListCount() {
            return base.Channel.GetDocumentListCount();
        }
        
        public System.Threading.Tasks.Task<int> GetDocumentListCountAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetDocumentListCount());
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.DocumentListItemVm[] GetDocumentList(int skip, int take, int companyId) {
            return base.Channel.GetDocumentList(skip, take, companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.DocumentListItemVm[]> GetDocumentListAsync(int skip, int take, int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetDocumentList(skip, take, companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.DocumentListItemVm[] GetDocumentListByParams(System.DateTime Begdate, System.DateTime Enddate, string DocumentType, string utmdocnum, int companyId) {
            return base.Channel.GetDocumentListByParams(Begdate, Enddate, DocumentType, utmdocnum, companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.DocumentListItemVm[]> GetDocumentListByParamsAsync(System.DateTime Begdate, System.DateTime Enddate, string DocumentType, string utmdocnum, int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetDocumentListByParams(Begdate, Enddate, DocumentType, utmdocnum, companyId));
        }
        
        public void AssignDocToCompany(int docId, int companyId) {
            base.Channel.AssignDocToCompany(docId, companyId);
        }
        
        public System.Threading.Tasks.Task AssignDocToCompanyAsync(int docId, int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.AssignDocToCompany(docId, companyId));
        }
        
        public int GetInvoiceListCountByCompany(int companyId) {
            return base.Channel.GetInvoiceListCountByCompany(companyId);
        }
        
        public System.Threading.Tasks.Task<int> GetInvoiceListCountByCompanyAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetInvoiceListCountByCompany(companyId));
        }
        
        public int GetInvoiceListCount() {
            return base.Channel.GetInvoiceListCount();
        }
        
        public System.Threading.Tasks.Task<int> GetInvoiceListCountAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetInvoiceListCount());
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.InvoiceListItemVm[] GetInvoiceList(int skip, int take, int companyId) {
            return base.Channel.GetInvoiceList(skip, take, companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.InvoiceListItemVm[]> GetInvoiceListAsync(int skip, int take, int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetInvoiceList(skip, take, companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.InvoiceVm GetInvoice(int id) {
            return base.Channel.GetInvoice(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.InvoiceVm> GetInvoiceAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetInvoice(id));
        }
        
        public bool WayBillCanBeReturned(int id, bool forceRequest) {
            return base.Channel.WayBillCanBeReturned(id, forceRequest);
        }
        
        public System.Threading.Tasks.Task<bool> WayBillCanBeReturnedAsync(int id, bool forceRequest) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.WayBillCanBeReturned(id, forceRequest));
        }
        
        public void AcceptWayBillAct(int wayBillId) {
            base.Channel.AcceptWayBillAct(wayBillId);
        }
        
        public System.Threading.Tasks.Task AcceptWayBillActAsync(int wayBillId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.AcceptWayBillAct(wayBillId));
        }
        
        public void RejectWayBillAct(int wayBillId) {
            base.Channel.RejectWayBillAct(wayBillId);
        }
        
        public System.Threading.Tasks.Task RejectWayBillActAsync(int wayBillId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.RejectWayBillAct(wayBillId));
        }
        
        public void CreateDiffWayBillAct(Calnorel.Egaiska.Client.ServiceUtm.WayBillActVm wayBillAct) {
            base.Channel.CreateDiffWayBillAct(wayBillAct);
        }
        
        public System.Threading.Tasks.Task CreateDiffWayBillActAsync(Calnorel.Egaiska.Client.ServiceUtm.WayBillActVm wayBillAct) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CreateDiffWayBillAct(wayBillAct));
        }
        
        public void ConfirmWayBillAct(string wbRegId, string note, bool isConfirm) {
            base.Channel.ConfirmWayBillAct(wbRegId, note, isConfirm);
        }
        
        public System.Threading.Tasks.Task ConfirmWayBillActAsync(string wbRegId, string note, bool isConfirm) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ConfirmWayBillAct(wbRegId, note, isConfirm));
        }
        
        public void MarkWayBillAsNew(int wayBillId) {
            base.Channel.MarkWayBillAsNew(wayBillId);
        }
        
        public System.Threading.Tasks.Task MarkWayBillAsNewAsync(int wayBillId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MarkWayBillAsNew(wayBillId));
        }
        
        public void MarkWayBillAsAcceptedAndConfirmed(int wayBillId) {
            base.Channel.MarkWayBillAsAcceptedAndConfirmed(wayBillId);
        }
        
        public System.Threading.Tasks.Task MarkWayBillAsAcceptedAndConfirmedAsync(int wayBillId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MarkWayBillAsAcceptedAndConfirmed(wayBillId));
        }
        
        public void MarkWayBillAsRejectedAndConfirmed(int wayBillId) {
            base.Channel.MarkWayBillAsRejectedAndConfirmed(wayBillId);
        }
        
        public System.Threading.Tasks.Task MarkWayBillAsRejectedAndConfirmedAsync(int wayBillId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.MarkWayBillAsRejectedAndConfirmed(wayBillId));
        }
        
        public void RequestRepealWB(int wayBillId) {
            base.Channel.RequestRepealWB(wayBillId);
        }
        
        public System.Threading.Tasks.Task RequestRepealWBAsync(int wayBillId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.RequestRepealWB(wayBillId));
        }
        
        public void CreateWayBill(Calnorel.Egaiska.Client.ServiceUtm.OutInvoiceVm wayBill, int oldInvoiceID) {
            base.Channel.CreateWayBill(wayBill, oldInvoiceID);
        }
        
        public System.Threading.Tasks.Task CreateWayBillAsync(Calnorel.Egaiska.Client.ServiceUtm.OutInvoiceVm wayBill, int oldInvoiceID) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CreateWayBill(wayBill, oldInvoiceID));
        }
        
        public int GetNextWayBillNumber() {
            return base.Channel.GetNextWayBillNumber();
        }
        
        public System.Threading.Tasks.Task<int> GetNextWayBillNumberAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetNextWayBillNumber());
        }
        
        public string[] GetLoadPoints(int invoiceID) {
            return base.Channel.GetLoadPoints(invoiceID);
        }
        
        public System.Threading.Tasks.Task<string[]> GetLoadPointsAsync(int invoiceID) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetLoadPoints(invoiceID));
        }
        
        public void QueryNoAnswerTTN() {
            base.Channel.QueryNoAnswerTTN();
        }
        
        public System.Threading.Tasks.Task QueryNoAnswerTTNAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.QueryNoAnswerTTN());
        }
        
        public void QueryResendDoc(string wbRegId) {
            base.Channel.QueryResendDoc(wbRegId);
        }
        
        public System.Threading.Tasks.Task QueryResendDocAsync(string wbRegId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.QueryResendDoc(wbRegId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.UtmRegInfoVm GetUtmRegInfo() {
            return base.Channel.GetUtmRegInfo();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.UtmRegInfoVm> GetUtmRegInfoAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetUtmRegInfo());
        }
        
        public string GetOriginalDocument(int docId) {
            return base.Channel.GetOriginalDocument(docId);
        }
        
        public System.Threading.Tasks.Task<string> GetOriginalDocumentAsync(int docId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetOriginalDocument(docId));
        }
        
        public string GetUtmAddress() {
            return base.Channel.GetUtmAddress();
        }
        
        public System.Threading.Tasks.Task<string> GetUtmAddressAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetUtmAddress());
        }
        
        public void SetUtmAddress(string utmAddr) {
            base.Channel.SetUtmAddress(utmAddr);
        }
        
        public System.Threading.Tasks.Task SetUtmAddressAsync(string utmAddr) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SetUtmAddress(utmAddr));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.UtmSettingsVm GetUtmSettings() {
            return base.Channel.GetUtmSettings();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.UtmSettingsVm> GetUtmSettingsAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetUtmSettings());
        }
        
        public void SetUtmSettings(Calnorel.Egaiska.Client.ServiceUtm.UtmSettingsVm settings) {
            base.Channel.SetUtmSettings(settings);
        }
        
        public System.Threading.Tasks.Task SetUtmSettingsAsync(Calnorel.Egaiska.Client.ServiceUtm.UtmSettingsVm settings) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SetUtmSettings(settings));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ProductVm GetProductAlcById(int id) {
            return base.Channel.GetProductAlcById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductVm> GetProductAlcByIdAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetProductAlcById(id));
        }
        
        public int GetProductListCount(string filter) {
            return base.Channel.GetProductListCount(filter);
        }
        
        public System.Threading.Tasks.Task<int> GetProductListCountAsync(string filter) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetProductListCount(filter));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ProductVm[] GetProductList(int skip, int take, string filter, string sortProperty) {
            return base.Channel.GetProductList(skip, take, filter, sortProperty);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductVm[]> GetProductListAsync(int skip, int take, string filter, string sortProperty) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetProductList(skip, take, filter, sortProperty));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ProductVm[] GetProductsByBarcode(string barcode) {
            return base.Channel.GetProductsByBarcode(barcode);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductVm[]> GetProductsByBarcodeAsync(string barcode) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetProductsByBarcode(barcode));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ProductVm GetProductByAlcCode(string alcCode) {
            return base.Channel.GetProductByAlcCode(alcCode);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductVm> GetProductByAlcCodeAsync(string alcCode) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetProductByAlcCode(alcCode));
        }
        
        public int GetIndexFromProductList(Calnorel.Egaiska.Client.ServiceUtm.ProductVm productVm, string filter, string sortProperty) {
            return base.Channel.GetIndexFromProductList(productVm, filter, sortProperty);
        }
        
        public System.Threading.Tasks.Task<int> GetIndexFromProductListAsync(Calnorel.Egaiska.Client.ServiceUtm.ProductVm productVm, string filter, string sortProperty) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetIndexFromProductList(productVm, filter, sortProperty));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ProductVm CreateProduct(Calnorel.Egaiska.Client.ServiceUtm.ProductVm productVm) {
            return base.Channel.CreateProduct(productVm);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductVm> CreateProductAsync(Calnorel.Egaiska.Client.ServiceUtm.ProductVm productVm) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CreateProduct(productVm));
        }
        
        public void UpdateProduct(Calnorel.Egaiska.Client.ServiceUtm.ProductVm productVm) {
            base.Channel.UpdateProduct(productVm);
        }
        
        public System.Threading.Tasks.Task UpdateProductAsync(Calnorel.Egaiska.Client.ServiceUtm.ProductVm productVm) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateProduct(productVm));
        }
        
        public void DeleteProduct(int id) {
            base.Channel.DeleteProduct(id);
        }
        
        public System.Threading.Tasks.Task DeleteProductAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteProduct(id));
        }
        
        public void UpdateProductPriceByAlcCode(string alcCode, decimal price) {
            base.Channel.UpdateProductPriceByAlcCode(alcCode, price);
        }
        
        public System.Threading.Tasks.Task UpdateProductPriceByAlcCodeAsync(string alcCode, decimal price) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateProductPriceByAlcCode(alcCode, price));
        }
        
        public int FillProductOfDatabaseInvoice(int skipDoc, int takeDoc) {
            return base.Channel.FillProductOfDatabaseInvoice(skipDoc, takeDoc);
        }
        
        public System.Threading.Tasks.Task<int> FillProductOfDatabaseInvoiceAsync(int skipDoc, int takeDoc) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.FillProductOfDatabaseInvoice(skipDoc, takeDoc));
        }
        
        public void QueryProductsByAlcCode(string[] alcCodes) {
            base.Channel.QueryProductsByAlcCode(alcCodes);
        }
        
        public System.Threading.Tasks.Task QueryProductsByAlcCodeAsync(string[] alcCodes) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.QueryProductsByAlcCode(alcCodes));
        }
        
        public void QueryProductsByInn(string inn) {
            base.Channel.QueryProductsByInn(inn);
        }
        
        public System.Threading.Tasks.Task QueryProductsByInnAsync(string inn) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.QueryProductsByInn(inn));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ProductVm[] GetProductListForWeigher() {
            return base.Channel.GetProductListForWeigher();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductVm[]> GetProductListForWeigherAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetProductListForWeigher());
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ProductVm[] GetProductsByFilter(string filter) {
            return base.Channel.GetProductsByFilter(filter);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductVm[]> GetProductsByFilterAsync(string filter) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetProductsByFilter(filter));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ProductVm[] GetProductsWithGeneratedBarcode() {
            return base.Channel.GetProductsWithGeneratedBarcode();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductVm[]> GetProductsWithGeneratedBarcodeAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetProductsWithGeneratedBarcode());
        }
        
        public Calnorel.Egaiska.Dto.Fsrar.FsrarMark CreateNewFsrarMark(string barcode, int companyId) {
            return base.Channel.CreateNewFsrarMark(barcode, companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.Fsrar.FsrarMark> CreateNewFsrarMarkAsync(string barcode, int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CreateNewFsrarMark(barcode, companyId));
        }
        
        public void StartCateringWriteOff(Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffInfoVm info) {
            base.Channel.StartCateringWriteOff(info);
        }
        
        public System.Threading.Tasks.Task StartCateringWriteOffAsync(Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffInfoVm info) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.StartCateringWriteOff(info));
        }
        
        public void StopCateringWriteOff(int companyId) {
            base.Channel.StopCateringWriteOff(companyId);
        }
        
        public System.Threading.Tasks.Task StopCateringWriteOffAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.StopCateringWriteOff(companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffItemVm[] GetCateringWriteOffItems(int companyId) {
            return base.Channel.GetCateringWriteOffItems(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffItemVm[]> GetCateringWriteOffItemsAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetCateringWriteOffItems(companyId));
        }
        
        public void SaveCateringWriteOffItems(int companyId, Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffItemVm[] items) {
            base.Channel.SaveCateringWriteOffItems(companyId, items);
        }
        
        public System.Threading.Tasks.Task SaveCateringWriteOffItemsAsync(int companyId, Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffItemVm[] items) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SaveCateringWriteOffItems(companyId, items));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffStateVm GetCateringWriteOffState(int companyId) {
            return base.Channel.GetCateringWriteOffState(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffStateVm> GetCateringWriteOffStateAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetCateringWriteOffState(companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffItemVm[] VerifyWriteOffItems(int companyId, Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffItemVm[] items) {
            return base.Channel.VerifyWriteOffItems(companyId, items);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffItemVm[]> VerifyWriteOffItemsAsync(int companyId, Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffItemVm[] items) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.VerifyWriteOffItems(companyId, items));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.InventoryItemVm[] ValidateProducts(string[] alcoCodes) {
            return base.Channel.ValidateProducts(alcoCodes);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.InventoryItemVm[]> ValidateProductsAsync(string[] alcoCodes) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ValidateProducts(alcoCodes));
        }
        
        public void StartInventory(Calnorel.Egaiska.Client.ServiceUtm.InventoryInfoVm info) {
            base.Channel.StartInventory(info);
        }
        
        public System.Threading.Tasks.Task StartInventoryAsync(Calnorel.Egaiska.Client.ServiceUtm.InventoryInfoVm info) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.StartInventory(info));
        }
        
        public void ConfirmInventoryDocs(int companyId) {
            base.Channel.ConfirmInventoryDocs(companyId);
        }
        
        public System.Threading.Tasks.Task ConfirmInventoryDocsAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.ConfirmInventoryDocs(companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.InventoryPlanItemVm[] GetInventoryPlan(int companyId) {
            return base.Channel.GetInventoryPlan(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.InventoryPlanItemVm[]> GetInventoryPlanAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetInventoryPlan(companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.InventoryStateVm GetInventoryState(int companyId) {
            return base.Channel.GetInventoryState(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.InventoryStateVm> GetInventoryStateAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetInventoryState(companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.InventoryItemVm[] GetActualRests(int companyId) {
            return base.Channel.GetActualRests(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.InventoryItemVm[]> GetActualRestsAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetActualRests(companyId));
        }
        
        public void CancelInventory(int companyId) {
            base.Channel.CancelInventory(companyId);
        }
        
        public System.Threading.Tasks.Task CancelInventoryAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CancelInventory(companyId));
        }

        public int GetJournalEntriesCount(System.DateTime start, System.DateTime end, string filter, int companyId)
        {
            return base.Channel.GetJournalEntriesCount(start, end, filter, companyId);
        }

        public System.Threading.Tasks.Task<int> GetJournalEntriesCountAsync(System.DateTime start, System.DateTime end, string filter, int companyId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetJournalEntriesCount(start, end, filter, companyId));
        }

        public JournalEntryVm[] GetJournalEntries(System.DateTime start, System.DateTime end, string filter, int skip, int take, int companyId)
        {
            return base.Channel.GetJournalEntries(start, end, filter, skip, take, companyId);
        }

        public System.Threading.Tasks.Task<JournalEntryVm[]> GetJournalEntriesAsync(System.DateTime start, System.DateTime end, string filter, int skip, int take, int companyId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetJournalEntries(start, end, filter, skip, take, companyId));
        }

        public JournalEntryVm CreateJournalEntry(JournalEntryVm data)
        {
            return base.Channel.CreateJournalEntry(data);
        }

        public System.Threading.Tasks.Task<JournalEntryVm> CreateJournalEntryAsync(JournalEntryVm data)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CreateJournalEntry(data));
        }

        public void UpdateJournalEntry(JournalEntryVm data)
        {
            base.Channel.UpdateJournalEntry(data);
        }

        public System.Threading.Tasks.Task UpdateJournalEntryAsync(JournalEntryVm data)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateJournalEntry(data));
        }

        public void DeleteJournalEntry(int id)
        {
            base.Channel.DeleteJournalEntry(id);
        }

        public System.Threading.Tasks.Task DeleteJournalEntryAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteJournalEntry(id));
        }

        public int GetJournalProductProdEntriesCount(System.DateTime start, System.DateTime end, string filter, int companyId)
        {
            return base.Channel.GetJournalProductProdEntriesCount(start, end, filter, companyId);
        }

        public System.Threading.Tasks.Task<int> GetJournalProductProdEntriesCountAsync(System.DateTime start, System.DateTime end, string filter, int companyId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetJournalProductProdEntriesCount(start, end, filter, companyId));
        }

        public JournalProductProdEntryVm[] GetJournalProductProdEntries(System.DateTime start, System.DateTime end, string filter, int skip, int take, int companyId)
        {
            return base.Channel.GetJournalProductProdEntries(start, end, filter, skip, take, companyId);
        }

        public System.Threading.Tasks.Task<JournalProductProdEntryVm[]> GetJournalProductProdEntriesAsync(System.DateTime start, System.DateTime end, string filter, int skip, int take, int companyId)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetJournalProductProdEntries(start, end, filter, skip, take, companyId));
        }

        public JournalProductProdEntryVm CreateJournalProductProdEntry(JournalProductProdEntryVm data)
        {
            return base.Channel.CreateJournalProductProdEntry(data);
        }

        public System.Threading.Tasks.Task<JournalProductProdEntryVm> CreateJournalProductProdEntryAsync(JournalProductProdEntryVm data)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.CreateJournalProductProdEntry(data));
        }

        public void UpdateJournalProductProdEntry(JournalProductProdEntryVm data)
        {
            base.Channel.UpdateJournalProductProdEntry(data);
        }

        public System.Threading.Tasks.Task UpdateJournalProductProdEntryAsync(JournalProductProdEntryVm data)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateJournalProductProdEntry(data));
        }

        public void DeleteJournalProductProdEntry(int id)
        {
            base.Channel.DeleteJournalProductProdEntry(id);
        }

        public System.Threading.Tasks.Task DeleteJournalProductProdEntryAsync(int id)
        {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteJournalProductProdEntry(id));
        }

        public int GetCompaniesCount() {
            return base.Channel.GetCompaniesCount();
        }
        
        public System.Threading.Tasks.Task<int> GetCompaniesCountAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetCompaniesCount());
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm GetCompanyInfo(int id) {
            return base.Channel.GetCompanyInfo(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm> GetCompanyInfoAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetCompanyInfo(id));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm GetCompanyInfoByFsrarId(string id) {
            return base.Channel.GetCompanyInfoByFsrarId(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm> GetCompanyInfoByFsrarIdAsync(string id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetCompanyInfoByFsrarId(id));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm Create(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm CompanyInfo) {
            return base.Channel.Create(CompanyInfo);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm> CreateAsync(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm CompanyInfo) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.Create(CompanyInfo));
        }
        
        public void SetCompanyInfo(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyVm) {
            base.Channel.SetCompanyInfo(companyVm);
        }
        
        public System.Threading.Tasks.Task SetCompanyInfoAsync(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyVm) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SetCompanyInfo(companyVm));
        }
        
        public void DeleteCompanyInfo(int id) {
            base.Channel.DeleteCompanyInfo(id);
        }
        
        public System.Threading.Tasks.Task DeleteCompanyInfoAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteCompanyInfo(id));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm[] GetCompanies() {
            return base.Channel.GetCompanies();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm[]> GetCompaniesAsync() {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetCompanies());
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.ReceiptVm.UtmReply SendReceipt(Calnorel.Egaiska.Client.ServiceUtm.ReceiptVm receipt, bool isRefund) {
            return base.Channel.SendReceipt(receipt, isRefund);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ReceiptVm.UtmReply> SendReceiptAsync(Calnorel.Egaiska.Client.ServiceUtm.ReceiptVm receipt, bool isRefund) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SendReceipt(receipt, isRefund));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm[] GetCashRegistersList(int companyId) {
            return base.Channel.GetCashRegistersList(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm[]> GetCashRegistersListAsync(int companyId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetCashRegistersList(companyId));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm GetCashRegisterByNumber(string number) {
            return base.Channel.GetCashRegisterByNumber(number);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm> GetCashRegisterByNumberAsync(string number) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetCashRegisterByNumber(number));
        }
        
        public Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm[] GetCashRegistersListByFsrarId(string fsrarId) {
            return base.Channel.GetCashRegistersListByFsrarId(fsrarId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm[]> GetCashRegistersListByFsrarIdAsync(string fsrarId) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.GetCashRegistersListByFsrarId(fsrarId));
        }
        
        public void UpdateCashRegister(Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm register) {
            base.Channel.UpdateCashRegister(register);
        }
        
        public System.Threading.Tasks.Task UpdateCashRegisterAsync(Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm register) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.UpdateCashRegister(register));
        }
        
        public void DeleteCashRegister(int id) {
            base.Channel.DeleteCashRegister(id);
        }
        
        public System.Threading.Tasks.Task DeleteCashRegisterAsync(int id) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.DeleteCashRegister(id));
        }
        
        public void SetCurrentReceiptNumber(int cashRegisterId, int receiptNumber) {
            base.Channel.SetCurrentReceiptNumber(cashRegisterId, receiptNumber);
        }
        
        public System.Threading.Tasks.Task SetCurrentReceiptNumberAsync(int cashRegisterId, int receiptNumber) {
            return System.Threading.Tasks.Task.Run(() => base.Channel.SetCurrentReceiptNumber(cashRegisterId, receiptNumber));
        }
    }
}
