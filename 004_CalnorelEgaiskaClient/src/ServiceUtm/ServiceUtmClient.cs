namespace Calnorel.Egaiska.Client.ServiceUtm {
    using Calnorel.Egaiska.Dto;
    using Calnorel.Egaiska.Dto.Fsrar;
    using Calnorel.Egaiska.Dto.Fsrar.Enums;


    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceUtmClient : System.ServiceModel.ClientBase<Calnorel.Egaiska.Client.ServiceUtm.ServiceUtm>, Calnorel.Egaiska.Client.ServiceUtm.ServiceUtm {
        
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
        
        public Calnorel.Egaiska.Dto.ProductGroupVm CreateProductGroup(Calnorel.Egaiska.Dto.ProductGroupVm productGroup) {
            return base.Channel.CreateProductGroup(productGroup);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ProductGroupVm> CreateProductGroupAsync(Calnorel.Egaiska.Dto.ProductGroupVm productGroup) {
            return base.Channel.CreateProductGroupAsync(productGroup);
        }
        
        public void UpdateProductGroup(Calnorel.Egaiska.Dto.ProductGroupVm group) {
            base.Channel.UpdateProductGroup(group);
        }
        
        public System.Threading.Tasks.Task UpdateProductGroupAsync(Calnorel.Egaiska.Dto.ProductGroupVm group) {
            return base.Channel.UpdateProductGroupAsync(group);
        }
        
        public void DeleteProductGroup(int id) {
            base.Channel.DeleteProductGroup(id);
        }
        
        public System.Threading.Tasks.Task DeleteProductGroupAsync(int id) {
            return base.Channel.DeleteProductGroupAsync(id);
        }
        
        public Calnorel.Egaiska.Dto.ProductGroupVm GetProductGroupById(int id) {
            return base.Channel.GetProductGroupById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ProductGroupVm> GetProductGroupByIdAsync(int id) {
            return base.Channel.GetProductGroupByIdAsync(id);
        }
        
        public Calnorel.Egaiska.Dto.ProductGroupVm[] GetProductGroups() {
            return base.Channel.GetProductGroups();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ProductGroupVm[]> GetProductGroupsAsync() {
            return base.Channel.GetProductGroupsAsync();
        }
        
        public Calnorel.Egaiska.Dto.ProductGroupVm[] GetProductGroupsSkip(int skip, int take) {
            return base.Channel.GetProductGroupsSkip(skip, take);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ProductGroupVm[]> GetProductGroupsSkipAsync(int skip, int take) {
            return base.Channel.GetProductGroupsSkipAsync(skip, take);
        }
        
        public Calnorel.Egaiska.Dto.NewsVm CreateNews(Calnorel.Egaiska.Dto.NewsVm news) {
            return base.Channel.CreateNews(news);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.NewsVm> CreateNewsAsync(Calnorel.Egaiska.Dto.NewsVm news) {
            return base.Channel.CreateNewsAsync(news);
        }
        
        public void UpdateNews(Calnorel.Egaiska.Dto.NewsVm news) {
            base.Channel.UpdateNews(news);
        }
        
        public System.Threading.Tasks.Task UpdateNewsAsync(Calnorel.Egaiska.Dto.NewsVm news) {
            return base.Channel.UpdateNewsAsync(news);
        }
        
        public void DeleteNews(int id) {
            base.Channel.DeleteNews(id);
        }
        
        public System.Threading.Tasks.Task DeleteNewsAsync(int id) {
            return base.Channel.DeleteNewsAsync(id);
        }
        
        public Calnorel.Egaiska.Dto.NewsVm GetNewsById(int id) {
            return base.Channel.GetNewsById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.NewsVm> GetNewsByIdAsync(int id) {
            return base.Channel.GetNewsByIdAsync(id);
        }
        
        public Calnorel.Egaiska.Dto.NewsVm GetNewsByUniqueId(string uniqueIdNews) {
            return base.Channel.GetNewsByUniqueId(uniqueIdNews);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.NewsVm> GetNewsByUniqueIdAsync(string uniqueIdNews) {
            return base.Channel.GetNewsByUniqueIdAsync(uniqueIdNews);
        }
        
        public short VerificationEmail(string email) {
            return base.Channel.VerificationEmail(email);
        }
        
        public System.Threading.Tasks.Task<short> VerificationEmailAsync(string email) {
            return base.Channel.VerificationEmailAsync(email);
        }
        
        public bool ConfirmationEmail(string email, string code) {
            return base.Channel.ConfirmationEmail(email, code);
        }
        
        public System.Threading.Tasks.Task<bool> ConfirmationEmailAsync(string email, string code) {
            return base.Channel.ConfirmationEmailAsync(email, code);
        }
        
        public string UserRegistration(string email, string userName, string phone) {
            return base.Channel.UserRegistration(email, userName, phone);
        }
        
        public System.Threading.Tasks.Task<string> UserRegistrationAsync(string email, string userName, string phone) {
            return base.Channel.UserRegistrationAsync(email, userName, phone);
        }
        
        public string NewsList(int start, int count) {
            return base.Channel.NewsList(start, count);
        }
        
        public System.Threading.Tasks.Task<string> NewsListAsync(int start, int count) {
            return base.Channel.NewsListAsync(start, count);
        }
        
        public void RegistrationKeys(string email) {
            base.Channel.RegistrationKeys(email);
        }
        
        public System.Threading.Tasks.Task RegistrationKeysAsync(string email) {
            return base.Channel.RegistrationKeysAsync(email);
        }
        
        public short DeleteEmail(string email) {
            return base.Channel.DeleteEmail(email);
        }
        
        public System.Threading.Tasks.Task<short> DeleteEmailAsync(string email) {
            return base.Channel.DeleteEmailAsync(email);
        }
        
        public string GetLicenseKey() {
            return base.Channel.GetLicenseKey();
        }
        
        public System.Threading.Tasks.Task<string> GetLicenseKeyAsync() {
            return base.Channel.GetLicenseKeyAsync();
        }
        
        public void StoreLicenseKey(string key) {
            base.Channel.StoreLicenseKey(key);
        }
        
        public System.Threading.Tasks.Task StoreLicenseKeyAsync(string key) {
            return base.Channel.StoreLicenseKeyAsync(key);
        }
        
        public void DeleteLicenseKey() {
            base.Channel.DeleteLicenseKey();
        }
        
        public System.Threading.Tasks.Task DeleteLicenseKeyAsync() {
            return base.Channel.DeleteLicenseKeyAsync();
        }
        
        public bool DataBaseConnection() {
            return base.Channel.DataBaseConnection();
        }
        
        public System.Threading.Tasks.Task<bool> DataBaseConnectionAsync() {
            return base.Channel.DataBaseConnectionAsync();
        }
        
        public string GetDataBasePath() {
            return base.Channel.GetDataBasePath();
        }
        
        public System.Threading.Tasks.Task<string> GetDataBasePathAsync() {
            return base.Channel.GetDataBasePathAsync();
        }
        
        public string GetDataDirectoryPath() {
            return base.Channel.GetDataDirectoryPath();
        }
        
        public System.Threading.Tasks.Task<string> GetDataDirectoryPathAsync() {
            return base.Channel.GetDataDirectoryPathAsync();
        }
        
        public void CleanupUtm(Calnorel.Egaiska.Dto.UtmCleanupVm vm) {
            base.Channel.CleanupUtm(vm);
        }
        
        public System.Threading.Tasks.Task CleanupUtmAsync(Calnorel.Egaiska.Dto.UtmCleanupVm vm) {
            return base.Channel.CleanupUtmAsync(vm);
        }
        
        public void RequestDeepScan() {
            base.Channel.RequestDeepScan();
        }
        
        public System.Threading.Tasks.Task RequestDeepScanAsync() {
            return base.Channel.RequestDeepScanAsync();
        }
        
        public System.Collections.Generic.Dictionary<int, string> MapCodeUnitsForUnitOfMeasure() {
            return base.Channel.MapCodeUnitsForUnitOfMeasure();
        }
        
        public System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<int, string>> MapCodeUnitsForUnitOfMeasureAsync() {
            return base.Channel.MapCodeUnitsForUnitOfMeasureAsync();
        }
        
        public void InitEnum(Calnorel.Egaiska.Dto.Fsrar.Enums.CodeUnits code, Calnorel.Egaiska.Dto.Fsrar.Enums.UnitOfMeasure unit) {
            base.Channel.InitEnum(code, unit);
        }
        
        public System.Threading.Tasks.Task InitEnumAsync(Calnorel.Egaiska.Dto.Fsrar.Enums.CodeUnits code, Calnorel.Egaiska.Dto.Fsrar.Enums.UnitOfMeasure unit) {
            return base.Channel.InitEnumAsync(code, unit);
        }
        
        public System.DateTimeOffset GetUtmBufferAge() {
            return base.Channel.GetUtmBufferAge();
        }
        
        public System.Threading.Tasks.Task<System.DateTimeOffset> GetUtmBufferAgeAsync() {
            return base.Channel.GetUtmBufferAgeAsync();
        }
        
        public Calnorel.Egaiska.Dto.StockItemVm[] GetStockRests(int companyId) {
            return base.Channel.GetStockRests(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.StockItemVm[]> GetStockRestsAsync(int companyId) {
            return base.Channel.GetStockRestsAsync(companyId);
        }
        
        public Calnorel.Egaiska.Dto.StockItemVm[] GetMarksRests(int companyId) {
            return base.Channel.GetMarksRests(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.StockItemVm[]> GetMarksRestsAsync(int companyId) {
            return base.Channel.GetMarksRestsAsync(companyId);
        }
        
        public Calnorel.Egaiska.Dto.MarksItemVm[] GetMarksListRests(int companyId, string Inform2RegId) {
            return base.Channel.GetMarksListRests(companyId, Inform2RegId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.MarksItemVm[]> GetMarksListRestsAsync(int companyId, string Inform2RegId) {
            return base.Channel.GetMarksListRestsAsync(companyId, Inform2RegId);
        }
        
        public string GetAlcCodeByMark(int companyId, string Barcode) {
            return base.Channel.GetAlcCodeByMark(companyId, Barcode);
        }
        
        public System.Threading.Tasks.Task<string> GetAlcCodeByMarkAsync(int companyId, string Barcode) {
            return base.Channel.GetAlcCodeByMarkAsync(companyId, Barcode);
        }
        
        public string GetF2RegIdByMark(int companyId, string Barcode) {
            return base.Channel.GetF2RegIdByMark(companyId, Barcode);
        }
        
        public System.Threading.Tasks.Task<string> GetF2RegIdByMarkAsync(int companyId, string Barcode) {
            return base.Channel.GetF2RegIdByMarkAsync(companyId, Barcode);
        }
        
        public Calnorel.Egaiska.Dto.StockItemVm[] GetShopRests(int companyId) {
            return base.Channel.GetShopRests(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.StockItemVm[]> GetShopRestsAsync(int companyId) {
            return base.Channel.GetShopRestsAsync(companyId);
        }
        
        public void RequestRests(int companyId) {
            base.Channel.RequestRests(companyId);
        }
        
        public System.Threading.Tasks.Task RequestRestsAsync(int companyId) {
            return base.Channel.RequestRestsAsync(companyId);
        }
        
        public void RequestQueryRestBCodeByInformBRegId(int companyId, string InformBRegId) {
            base.Channel.RequestQueryRestBCodeByInformBRegId(companyId, InformBRegId);
        }
        
        public System.Threading.Tasks.Task RequestQueryRestBCodeByInformBRegIdAsync(int companyId, string InformBRegId) {
            return base.Channel.RequestQueryRestBCodeByInformBRegIdAsync(companyId, InformBRegId);
        }
        
        public void RequestQueryRestBCode(int companyId, Calnorel.Egaiska.Dto.InvoiceVm invoice) {
            base.Channel.RequestQueryRestBCode(companyId, invoice);
        }
        
        public System.Threading.Tasks.Task RequestQueryRestBCodeAsync(int companyId, Calnorel.Egaiska.Dto.InvoiceVm invoice) {
            return base.Channel.RequestQueryRestBCodeAsync(companyId, invoice);
        }
        
        public void FillNewMarksFromInvoicesByCompany(int companyId) {
            base.Channel.FillNewMarksFromInvoicesByCompany(companyId);
        }
        
        public System.Threading.Tasks.Task FillNewMarksFromInvoicesByCompanyAsync(int companyId) {
            return base.Channel.FillNewMarksFromInvoicesByCompanyAsync(companyId);
        }
        
        public void TransferToShop(Calnorel.Egaiska.Dto.StockItemVm[] items, string fsrarId) {
            base.Channel.TransferToShop(items, fsrarId);
        }
        
        public System.Threading.Tasks.Task TransferToShopAsync(Calnorel.Egaiska.Dto.StockItemVm[] items, string fsrarId) {
            return base.Channel.TransferToShopAsync(items, fsrarId);
        }
        
        public void ShopWriteOff(Calnorel.Egaiska.Dto.ShopWriteOffVm model, int companyId) {
            base.Channel.ShopWriteOff(model, companyId);
        }
        
        public System.Threading.Tasks.Task ShopWriteOffAsync(Calnorel.Egaiska.Dto.ShopWriteOffVm model, int companyId) {
            return base.Channel.ShopWriteOffAsync(model, companyId);
        }
        
        public void WriteOffFromStore(Calnorel.Egaiska.Dto.StoreWriteOffVm model, int companyId) {
            base.Channel.WriteOffFromStore(model, companyId);
        }
        
        public System.Threading.Tasks.Task WriteOffFromStoreAsync(Calnorel.Egaiska.Dto.StoreWriteOffVm model, int companyId) {
            return base.Channel.WriteOffFromStoreAsync(model, companyId);
        }
        
        public Calnorel.Egaiska.Dto.RestsDocListItemVm[] GetRestsDocs(int companyId) {
            return base.Channel.GetRestsDocs(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.RestsDocListItemVm[]> GetRestsDocsAsync(int companyId) {
            return base.Channel.GetRestsDocsAsync(companyId);
        }
        
        public Calnorel.Egaiska.Dto.DocumentStatusVm RestDocResultCheck(int companyId, Calnorel.Egaiska.Dto.RestsDocListItemVm Doc) {
            return base.Channel.RestDocResultCheck(companyId, Doc);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.DocumentStatusVm> RestDocResultCheckAsync(int companyId, Calnorel.Egaiska.Dto.RestsDocListItemVm Doc) {
            return base.Channel.RestDocResultCheckAsync(companyId, Doc);
        }
        
        public void RestDocSaveComment(int companyId, Calnorel.Egaiska.Dto.RestsDocListItemVm Doc, string Comment) {
            base.Channel.RestDocSaveComment(companyId, Doc, Comment);
        }
        
        public System.Threading.Tasks.Task RestDocSaveCommentAsync(int companyId, Calnorel.Egaiska.Dto.RestsDocListItemVm Doc, string Comment) {
            return base.Channel.RestDocSaveCommentAsync(companyId, Doc, Comment);
        }
        
        public Calnorel.Egaiska.Dto.RestsDocVm GetRestsDoc(int docId) {
            return base.Channel.GetRestsDoc(docId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.RestsDocVm> GetRestsDocAsync(int docId) {
            return base.Channel.GetRestsDocAsync(docId);
        }
        
        public void SaveRestsDoc(int companyId, Calnorel.Egaiska.Dto.RestsDocListItemVm items) {
            base.Channel.SaveRestsDoc(companyId, items);
        }
        
        public System.Threading.Tasks.Task SaveRestsDocAsync(int companyId, Calnorel.Egaiska.Dto.RestsDocListItemVm items) {
            return base.Channel.SaveRestsDocAsync(companyId, items);
        }
        
        public Calnorel.Egaiska.Dto.RestsExportVm GetExportStockRests(int companyId) {
            return base.Channel.GetExportStockRests(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.RestsExportVm> GetExportStockRestsAsync(int companyId) {
            return base.Channel.GetExportStockRestsAsync(companyId);
        }
        
        public Calnorel.Egaiska.Dto.RestsExportVm GetExportShopRests(int companyId) {
            return base.Channel.GetExportShopRests(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.RestsExportVm> GetExportShopRestsAsync(int companyId) {
            return base.Channel.GetExportShopRestsAsync(companyId);
        }
        
        public string[] GetLastStockAndShopRestsTime(int companyId) {
            return base.Channel.GetLastStockAndShopRestsTime(companyId);
        }
        
        public System.Threading.Tasks.Task<string[]> GetLastStockAndShopRestsTimeAsync(int companyId) {
            return base.Channel.GetLastStockAndShopRestsTimeAsync(companyId);
        }
        
        public System.Nullable<System.DateTime> GetLastMarkDocDate(int companyId) {
            return base.Channel.GetLastMarkDocDate(companyId);
        }
        
        public System.Threading.Tasks.Task<System.Nullable<System.DateTime>> GetLastMarkDocDateAsync(int companyId) {
            return base.Channel.GetLastMarkDocDateAsync(companyId);
        }
        
        public void SendRestsByCompany(Calnorel.Egaiska.Dto.CompanyInfoVm companyInfo) {
            base.Channel.SendRestsByCompany(companyInfo);
        }
        
        public System.Threading.Tasks.Task SendRestsByCompanyAsync(Calnorel.Egaiska.Dto.CompanyInfoVm companyInfo) {
            return base.Channel.SendRestsByCompanyAsync(companyInfo);
        }
        
        public void SendRestDocs(Calnorel.Egaiska.Dto.CompanyInfoVm companyInfo) {
            base.Channel.SendRestDocs(companyInfo);
        }
        
        public System.Threading.Tasks.Task SendRestDocsAsync(Calnorel.Egaiska.Dto.CompanyInfoVm companyInfo) {
            return base.Channel.SendRestDocsAsync(companyInfo);
        }

        public void SendJournalEntries(Calnorel.Egaiska.Dto.CompanyInfoVm companyInfo)
        {
            base.Channel.SendJournalEntries(companyInfo);
        }

        public System.Threading.Tasks.Task SendJournalEntriesAsync(Calnorel.Egaiska.Dto.CompanyInfoVm companyInfo)
        {
            return base.Channel.SendJournalEntriesAsync(companyInfo);
        }

        public void SendUnConfirmedInvoiceInfo(int Company_Id) {
            base.Channel.SendUnConfirmedInvoiceInfo(Company_Id);
        }
        
        public System.Threading.Tasks.Task SendUnConfirmedInvoiceInfoAsync(int Company_Id) {
            return base.Channel.SendUnConfirmedInvoiceInfoAsync(Company_Id);
        }
        
        public void SendErrorDocsAgain(Calnorel.Egaiska.Dto.CompanyInfoVm companyInfo) {
            base.Channel.SendErrorDocsAgain(companyInfo);
        }
        
        public System.Threading.Tasks.Task SendErrorDocsAgainAsync(Calnorel.Egaiska.Dto.CompanyInfoVm companyInfo) {
            return base.Channel.SendErrorDocsAgainAsync(companyInfo);
        }
        
        public void SendDocsTomarket(Calnorel.Egaiska.Dto.CompanyInfoVm[] companies) {
            base.Channel.SendDocsTomarket(companies);
        }
        
        public System.Threading.Tasks.Task SendDocsTomarketAsync(Calnorel.Egaiska.Dto.CompanyInfoVm[] companies) {
            return base.Channel.SendDocsTomarketAsync(companies);
        }
        
        public void SendTransfromShopDoc(Calnorel.Egaiska.Dto.StockItemVm[] Items, string fsrarId) {
            base.Channel.SendTransfromShopDoc(Items, fsrarId);
        }
        
        public System.Threading.Tasks.Task SendTransfromShopDocAsync(Calnorel.Egaiska.Dto.StockItemVm[] Items, string fsrarId) {
            return base.Channel.SendTransfromShopDocAsync(Items, fsrarId);
        }
        
        public Calnorel.Egaiska.Dto.SalesReceiptVm CreateSalesReceipt(Calnorel.Egaiska.Dto.SalesReceiptVm salesReceipt) {
            return base.Channel.CreateSalesReceipt(salesReceipt);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.SalesReceiptVm> CreateSalesReceiptAsync(Calnorel.Egaiska.Dto.SalesReceiptVm salesReceipt) {
            return base.Channel.CreateSalesReceiptAsync(salesReceipt);
        }
        
        public void UpdateSalesReceipt(Calnorel.Egaiska.Dto.SalesReceiptVm salesReceipt) {
            base.Channel.UpdateSalesReceipt(salesReceipt);
        }
        
        public System.Threading.Tasks.Task UpdateSalesReceiptAsync(Calnorel.Egaiska.Dto.SalesReceiptVm salesReceipt) {
            return base.Channel.UpdateSalesReceiptAsync(salesReceipt);
        }
        
        public void DeleteSalesReceipt(int id) {
            base.Channel.DeleteSalesReceipt(id);
        }
        
        public System.Threading.Tasks.Task DeleteSalesReceiptAsync(int id) {
            return base.Channel.DeleteSalesReceiptAsync(id);
        }
        
        public Calnorel.Egaiska.Dto.SalesReceiptVm[] GetSalesReceiptsForCompany(int companyId) {
            return base.Channel.GetSalesReceiptsForCompany(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.SalesReceiptVm[]> GetSalesReceiptsForCompanyAsync(int companyId) {
            return base.Channel.GetSalesReceiptsForCompanyAsync(companyId);
        }
        
        public Calnorel.Egaiska.Dto.SalesReceiptVm GetSalesReceiptById(int id) {
            return base.Channel.GetSalesReceiptById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.SalesReceiptVm> GetSalesReceiptByIdAsync(int id) {
            return base.Channel.GetSalesReceiptByIdAsync(id);
        }
        
        public Calnorel.Egaiska.Dto.SalesReceiptVm[] GetSalesReceiptByDate(System.DateTime date) {
            return base.Channel.GetSalesReceiptByDate(date);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.SalesReceiptVm[]> GetSalesReceiptByDateAsync(System.DateTime date) {
            return base.Channel.GetSalesReceiptByDateAsync(date);
        }

        public Calnorel.Egaiska.Dto.SalesReceiptVm SalesReceiptToSalesReceiptVm(Calnorel.Egaiska.Dto.SalesReceipt srcSalesReceiptVm, Calnorel.Egaiska.Dto.SalesReceiptVm destSalesReceiptM)
        {
            return base.Channel.SalesReceiptToSalesReceiptVm(srcSalesReceiptVm, destSalesReceiptM);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.SalesReceiptVm> SalesReceiptToSalesReceiptVmAsync(Calnorel.Egaiska.Dto.SalesReceipt srcSalesReceiptVm, Calnorel.Egaiska.Dto.SalesReceiptVm destSalesReceiptM)
        {
            return base.Channel.SalesReceiptToSalesReceiptVmAsync(srcSalesReceiptVm, destSalesReceiptM);
        }
        
        public Calnorel.Egaiska.Dto.SalesReceiptPositionsVm CreateSalesReceiptPosition(Calnorel.Egaiska.Dto.SalesReceiptPositionsVm salesReceiptPositions) {
            return base.Channel.CreateSalesReceiptPosition(salesReceiptPositions);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.SalesReceiptPositionsVm> CreateSalesReceiptPositionAsync(Calnorel.Egaiska.Dto.SalesReceiptPositionsVm salesReceiptPositions) {
            return base.Channel.CreateSalesReceiptPositionAsync(salesReceiptPositions);
        }
        
        public void UpdateSalesReceiptPosition(Calnorel.Egaiska.Dto.SalesReceiptPositionsVm salesReceiptPositions) {
            base.Channel.UpdateSalesReceiptPosition(salesReceiptPositions);
        }
        
        public System.Threading.Tasks.Task UpdateSalesReceiptPositionAsync(Calnorel.Egaiska.Dto.SalesReceiptPositionsVm salesReceiptPositions) {
            return base.Channel.UpdateSalesReceiptPositionAsync(salesReceiptPositions);
        }
        
        public void DeleteSalesReceiptPosition(int id) {
            base.Channel.DeleteSalesReceiptPosition(id);
        }
        
        public System.Threading.Tasks.Task DeleteSalesReceiptPositionAsync(int id) {
            return base.Channel.DeleteSalesReceiptPositionAsync(id);
        }
        
        public Calnorel.Egaiska.Dto.SalesReceiptPositionsVm[] GetReceiptPositionsesByProductId(int productId, Calnorel.Egaiska.Dto.TypeProduct type) {
            return base.Channel.GetReceiptPositionsesByProductId(productId, type);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.SalesReceiptPositionsVm[]> GetReceiptPositionsesByProductIdAsync(int productId, Calnorel.Egaiska.Dto.TypeProduct type) {
            return base.Channel.GetReceiptPositionsesByProductIdAsync(productId, type);
        }
        
        public Calnorel.Egaiska.Dto.SalesReceiptPositionsVm[] GetReciReceiptPositionsesByCompanyId(int companyId) {
            return base.Channel.GetReciReceiptPositionsesByCompanyId(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.SalesReceiptPositionsVm[]> GetReciReceiptPositionsesByCompanyIdAsync(int companyId) {
            return base.Channel.GetReciReceiptPositionsesByCompanyIdAsync(companyId);
        }
        
        public Calnorel.Egaiska.Dto.SalesReceiptPositionsVm[] GetReceiptPositionsesBySalesReceiptId(int salesReceiptId) {
            return base.Channel.GetReceiptPositionsesBySalesReceiptId(salesReceiptId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.SalesReceiptPositionsVm[]> GetReceiptPositionsesBySalesReceiptIdAsync(int salesReceiptId) {
            return base.Channel.GetReceiptPositionsesBySalesReceiptIdAsync(salesReceiptId);
        }
        
        public Calnorel.Egaiska.Dto.SalesReceiptPositionsVm GetSalesReceiptPositionById(int id) {
            return base.Channel.GetSalesReceiptPositionById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.SalesReceiptPositionsVm> GetSalesReceiptPositionByIdAsync(int id) {
            return base.Channel.GetSalesReceiptPositionByIdAsync(id);
        }
        
        public Calnorel.Egaiska.Dto.LogVm CreateLog(Calnorel.Egaiska.Dto.LogVm log) {
            return base.Channel.CreateLog(log);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.LogVm> CreateLogAsync(Calnorel.Egaiska.Dto.LogVm log) {
            return base.Channel.CreateLogAsync(log);
        }
        
        public void DeleteLog(int id) {
            base.Channel.DeleteLog(id);
        }
        
        public System.Threading.Tasks.Task DeleteLogAsync(int id) {
            return base.Channel.DeleteLogAsync(id);
        }
        
        public void DeleteOutdatedLogs(int rotate) {
            base.Channel.DeleteOutdatedLogs(rotate);
        }
        
        public System.Threading.Tasks.Task DeleteOutdatedLogsAsync(int rotate) {
            return base.Channel.DeleteOutdatedLogsAsync(rotate);
        }
        
        public Calnorel.Egaiska.Dto.LogVm[] GetLogsForCompany(int companyId) {
            return base.Channel.GetLogsForCompany(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.LogVm[]> GetLogsForCompanyAsync(int companyId) {
            return base.Channel.GetLogsForCompanyAsync(companyId);
        }
        
        public Calnorel.Egaiska.Dto.LogVm[] GetLogsForPeriod(System.DateTime start, System.DateTime end, int companyId) {
            return base.Channel.GetLogsForPeriod(start, end, companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.LogVm[]> GetLogsForPeriodAsync(System.DateTime start, System.DateTime end, int companyId) {
            return base.Channel.GetLogsForPeriodAsync(start, end, companyId);
        }
        
        public Calnorel.Egaiska.Dto.LogVm[] GetLogsForCompanyByLevelOfLogging(int companyId, string[] levelOfLogging) {
            return base.Channel.GetLogsForCompanyByLevelOfLogging(companyId, levelOfLogging);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.LogVm[]> GetLogsForCompanyByLevelOfLoggingAsync(int companyId, string[] levelOfLogging) {
            return base.Channel.GetLogsForCompanyByLevelOfLoggingAsync(companyId, levelOfLogging);
        }
        
        public Calnorel.Egaiska.Dto.LogVm[] GetLogsForPeriodAndLevel(int skip, int take, System.DateTime start, System.DateTime end, string[] levelOfLogging, System.Nullable<int> companyId) {
            return base.Channel.GetLogsForPeriodAndLevel(skip, take, start, end, levelOfLogging, companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.LogVm[]> GetLogsForPeriodAndLevelAsync(int skip, int take, System.DateTime start, System.DateTime end, string[] levelOfLogging, System.Nullable<int> companyId) {
            return base.Channel.GetLogsForPeriodAndLevelAsync(skip, take, start, end, levelOfLogging, companyId);
        }
        
        public Calnorel.Egaiska.Dto.LogVm GetLogById(int id) {
            return base.Channel.GetLogById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.LogVm> GetLogByIdAsync(int id) {
            return base.Channel.GetLogByIdAsync(id);
        }
        
        public Calnorel.Egaiska.Dto.LogVm[] GetLogsForPeriodPage(int skip, int take, System.DateTime start, System.DateTime end, System.Nullable<int> companyId) {
            return base.Channel.GetLogsForPeriodPage(skip, take, start, end, companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.LogVm[]> GetLogsForPeriodPageAsync(int skip, int take, System.DateTime start, System.DateTime end, System.Nullable<int> companyId) {
            return base.Channel.GetLogsForPeriodPageAsync(skip, take, start, end, companyId);
        }
        
        public Calnorel.Egaiska.Dto.LogVm[] GetLogsForCompanyByLevelOfLoggingPage(int skip, int take, int companyId, string[] levelOfLogging) {
            return base.Channel.GetLogsForCompanyByLevelOfLoggingPage(skip, take, companyId, levelOfLogging);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.LogVm[]> GetLogsForCompanyByLevelOfLoggingPageAsync(int skip, int take, int companyId, string[] levelOfLogging) {
            return base.Channel.GetLogsForCompanyByLevelOfLoggingPageAsync(skip, take, companyId, levelOfLogging);
        }
        
        public int GetLogsCount(string[] filter, int companyId) {
            return base.Channel.GetLogsCount(filter, companyId);
        }
        
        public System.Threading.Tasks.Task<int> GetLogsCountAsync(string[] filter, int companyId) {
            return base.Channel.GetLogsCountAsync(filter, companyId);
        }
        
        public int GetLogsCountByPeriod(System.DateTime start, System.DateTime end, System.Nullable<int> companyId) {
            return base.Channel.GetLogsCountByPeriod(start, end, companyId);
        }
        
        public System.Threading.Tasks.Task<int> GetLogsCountByPeriodAsync(System.DateTime start, System.DateTime end, System.Nullable<int> companyId) {
            return base.Channel.GetLogsCountByPeriodAsync(start, end, companyId);
        }
        
        public int GetLogsCountByPeriodAndLevel(System.DateTime start, System.DateTime end, string[] levels) {
            return base.Channel.GetLogsCountByPeriodAndLevel(start, end, levels);
        }
        
        public System.Threading.Tasks.Task<int> GetLogsCountByPeriodAndLevelAsync(System.DateTime start, System.DateTime end, string[] levels) {
            return base.Channel.GetLogsCountByPeriodAndLevelAsync(start, end, levels);
        }
        
        public Calnorel.Egaiska.Dto.ProducerVm CreateProducer(Calnorel.Egaiska.Dto.ProducerVm producer) {
            return base.Channel.CreateProducer(producer);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ProducerVm> CreateProducerAsync(Calnorel.Egaiska.Dto.ProducerVm producer) {
            return base.Channel.CreateProducerAsync(producer);
        }
        
        public Calnorel.Egaiska.Dto.ProducerVm[] GetProducers() {
            return base.Channel.GetProducers();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ProducerVm[]> GetProducersAsync() {
            return base.Channel.GetProducersAsync();
        }
        
        public Calnorel.Egaiska.Dto.ProducerVm GetProducerById(int id) {
            return base.Channel.GetProducerById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ProducerVm> GetProducerByIdAsync(int id) {
            return base.Channel.GetProducerByIdAsync(id);
        }
        
        public Calnorel.Egaiska.Dto.ImporterVm CreateImporter(Calnorel.Egaiska.Dto.ImporterVm importer) {
            return base.Channel.CreateImporter(importer);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ImporterVm> CreateImporterAsync(Calnorel.Egaiska.Dto.ImporterVm importer) {
            return base.Channel.CreateImporterAsync(importer);
        }
        
        public Calnorel.Egaiska.Dto.ImporterVm[] GetImporters() {
            return base.Channel.GetImporters();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ImporterVm[]> GetImportersAsync() {
            return base.Channel.GetImportersAsync();
        }
        
        public Calnorel.Egaiska.Dto.ImporterVm GetImporterById(int id) {
            return base.Channel.GetImporterById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ImporterVm> GetImporterByIdAsync(int id) {
            return base.Channel.GetImporterByIdAsync(id);
        }
        
        public int GetCountCodeWeight() {
            return base.Channel.GetCountCodeWeight();
        }
        
        public System.Threading.Tasks.Task<int> GetCountCodeWeightAsync() {
            return base.Channel.GetCountCodeWeightAsync();
        }
        
        public Calnorel.Egaiska.Dto.CodeWeightProductVm CreateCodeWeight(Calnorel.Egaiska.Dto.CodeWeightProductVm codeWeightProductVm) {
            return base.Channel.CreateCodeWeight(codeWeightProductVm);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.CodeWeightProductVm> CreateCodeWeightAsync(Calnorel.Egaiska.Dto.CodeWeightProductVm codeWeightProductVm) {
            return base.Channel.CreateCodeWeightAsync(codeWeightProductVm);
        }
        
        public void UpdateCodeWeight(Calnorel.Egaiska.Dto.CodeWeightProductVm codeWeightProductVm) {
            base.Channel.UpdateCodeWeight(codeWeightProductVm);
        }
        
        public System.Threading.Tasks.Task UpdateCodeWeightAsync(Calnorel.Egaiska.Dto.CodeWeightProductVm codeWeightProductVm) {
            return base.Channel.UpdateCodeWeightAsync(codeWeightProductVm);
        }
        
        public void DeleteCodeWeight(int id) {
            base.Channel.DeleteCodeWeight(id);
        }
        
        public System.Threading.Tasks.Task DeleteCodeWeightAsync(int id) {
            return base.Channel.DeleteCodeWeightAsync(id);
        }
        
        public Calnorel.Egaiska.Dto.CodeWeightProductVm[] GetCodesWeightProducts() {
            return base.Channel.GetCodesWeightProducts();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.CodeWeightProductVm[]> GetCodesWeightProductsAsync() {
            return base.Channel.GetCodesWeightProductsAsync();
        }
        
        public Calnorel.Egaiska.Dto.CodeWeightProductVm[] GetCodesWeightProductsSkip(int skip, int take) {
            return base.Channel.GetCodesWeightProductsSkip(skip, take);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.CodeWeightProductVm[]> GetCodesWeightProductsSkipAsync(int skip, int take) {
            return base.Channel.GetCodesWeightProductsSkipAsync(skip, take);
        }
        
        public Calnorel.Egaiska.Dto.CodeWeightProductVm GetCodeWeightProduct(Calnorel.Egaiska.Dto.ProductVm product) {
            return base.Channel.GetCodeWeightProduct(product);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.CodeWeightProductVm> GetCodeWeightProductAsync(Calnorel.Egaiska.Dto.ProductVm product) {
            return base.Channel.GetCodeWeightProductAsync(product);
        }
        
        public Calnorel.Egaiska.Dto.BonusCardVm CreateBonusCard(Calnorel.Egaiska.Dto.BonusCardVm card) {
            return base.Channel.CreateBonusCard(card);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.BonusCardVm> CreateBonusCardAsync(Calnorel.Egaiska.Dto.BonusCardVm card) {
            return base.Channel.CreateBonusCardAsync(card);
        }
        
        public void UpdateBonusCardByBarcode(Calnorel.Egaiska.Dto.BonusCardVm card) {
            base.Channel.UpdateBonusCardByBarcode(card);
        }
        
        public System.Threading.Tasks.Task UpdateBonusCardByBarcodeAsync(Calnorel.Egaiska.Dto.BonusCardVm card) {
            return base.Channel.UpdateBonusCardByBarcodeAsync(card);
        }
        
        public void DeleteBonusCard(System.Guid id) {
            base.Channel.DeleteBonusCard(id);
        }
        
        public System.Threading.Tasks.Task DeleteBonusCardAsync(System.Guid id) {
            return base.Channel.DeleteBonusCardAsync(id);
        }
        
        public Calnorel.Egaiska.Dto.BonusCardVm FindBonusCardByBarcode(string barcode) {
            return base.Channel.FindBonusCardByBarcode(barcode);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.BonusCardVm> FindBonusCardByBarcodeAsync(string barcode) {
            return base.Channel.FindBonusCardByBarcodeAsync(barcode);
        }
        
        public Calnorel.Egaiska.Dto.BonusCardVm[] GetBonusCards(int companyId) {
            return base.Channel.GetBonusCards(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.BonusCardVm[]> GetBonusCardsAsync(int companyId) {
            return base.Channel.GetBonusCardsAsync(companyId);
        }
        
        public int GetBonusCardCount(int companyId) {
            return base.Channel.GetBonusCardCount(companyId);
        }
        
        public System.Threading.Tasks.Task<int> GetBonusCardCountAsync(int companyId) {
            return base.Channel.GetBonusCardCountAsync(companyId);
        }
        
        public int DepartmentCount() {
            return base.Channel.DepartmentCount();
        }
        
        public System.Threading.Tasks.Task<int> DepartmentCountAsync() {
            return base.Channel.DepartmentCountAsync();
        }
        
        public Calnorel.Egaiska.Dto.DepartmentVm CreateDepartment(Calnorel.Egaiska.Dto.DepartmentVm department) {
            return base.Channel.CreateDepartment(department);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.DepartmentVm> CreateDepartmentAsync(Calnorel.Egaiska.Dto.DepartmentVm department) {
            return base.Channel.CreateDepartmentAsync(department);
        }
        
        public void UpdateDepartment(Calnorel.Egaiska.Dto.DepartmentVm card) {
            base.Channel.UpdateDepartment(card);
        }
        
        public System.Threading.Tasks.Task UpdateDepartmentAsync(Calnorel.Egaiska.Dto.DepartmentVm card) {
            return base.Channel.UpdateDepartmentAsync(card);
        }
        
        public void DeleteDepartment(int id) {
            base.Channel.DeleteDepartment(id);
        }
        
        public System.Threading.Tasks.Task DeleteDepartmentAsync(int id) {
            return base.Channel.DeleteDepartmentAsync(id);
        }
        
        public Calnorel.Egaiska.Dto.DepartmentVm GetDepartmentById(int id) {
            return base.Channel.GetDepartmentById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.DepartmentVm> GetDepartmentByIdAsync(int id) {
            return base.Channel.GetDepartmentByIdAsync(id);
        }
        
        public Calnorel.Egaiska.Dto.DepartmentVm[] GetDepartmentList() {
            return base.Channel.GetDepartmentList();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.DepartmentVm[]> GetDepartmentListAsync() {
            return base.Channel.GetDepartmentListAsync();
        }
        
        public Calnorel.Egaiska.Dto.DepartmentVm[] GetDepartmentListSkip(int skip, int take, string sortProperty) {
            return base.Channel.GetDepartmentListSkip(skip, take, sortProperty);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.DepartmentVm[]> GetDepartmentListSkipAsync(int skip, int take, string sortProperty) {
            return base.Channel.GetDepartmentListSkipAsync(skip, take, sortProperty);
        }
        
        public Calnorel.Egaiska.Dto.DepartmentVm[] GetDepartmentListByCompanyId(int companyId) {
            return base.Channel.GetDepartmentListByCompanyId(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.DepartmentVm[]> GetDepartmentListByCompanyIdAsync(int companyId) {
            return base.Channel.GetDepartmentListByCompanyIdAsync(companyId);
        }
        
        public int ProductGroupsCount() {
            return base.Channel.ProductGroupsCount();
        }
        
        public System.Threading.Tasks.Task<int> ProductGroupsCountAsync() {
            return base.Channel.ProductGroupsCountAsync();
        }
        
        public int GetOrphanedDocumentsCount() {
            return base.Channel.GetOrphanedDocumentsCount();
        }
        
        public System.Threading.Tasks.Task<int> GetOrphanedDocumentsCountAsync() {
            return base.Channel.GetOrphanedDocumentsCountAsync();
        }
        
        public int GetDocumentListCountByCompany(int companyId) {
            return base.Channel.GetDocumentListCountByCompany(companyId);
        }
        
        public System.Threading.Tasks.Task<int> GetDocumentListCountByCompanyAsync(int companyId) {
            return base.Channel.GetDocumentListCountByCompanyAsync(companyId);
        }
        
        public int GetDocumentListCount() {
            return base.Channel.GetDocumentListCount();
        }
        
        public System.Threading.Tasks.Task<int> GetDocumentListCountAsync() {
            return base.Channel.GetDocumentListCountAsync();
        }
        
        public Calnorel.Egaiska.Dto.DocumentListItemVm[] GetDocumentList(int skip, int take, int companyId) {
            return base.Channel.GetDocumentList(skip, take, companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.DocumentListItemVm[]> GetDocumentListAsync(int skip, int take, int companyId) {
            return base.Channel.GetDocumentListAsync(skip, take, companyId);
        }
        
        public Calnorel.Egaiska.Dto.DocumentListItemVm[] GetDocumentListByParams(System.DateTime Begdate, System.DateTime Enddate, string DocumentType, string utmdocnum, int companyId) {
            return base.Channel.GetDocumentListByParams(Begdate, Enddate, DocumentType, utmdocnum, companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.DocumentListItemVm[]> GetDocumentListByParamsAsync(System.DateTime Begdate, System.DateTime Enddate, string DocumentType, string utmdocnum, int companyId) {
            return base.Channel.GetDocumentListByParamsAsync(Begdate, Enddate, DocumentType, utmdocnum, companyId);
        }
        
        public void AssignDocToCompany(int docId, int companyId) {
            base.Channel.AssignDocToCompany(docId, companyId);
        }
        
        public System.Threading.Tasks.Task AssignDocToCompanyAsync(int docId, int companyId) {
            return base.Channel.AssignDocToCompanyAsync(docId, companyId);
        }
        
        public int GetInvoiceListCountByCompany(int companyId) {
            return base.Channel.GetInvoiceListCountByCompany(companyId);
        }
        
        public System.Threading.Tasks.Task<int> GetInvoiceListCountByCompanyAsync(int companyId) {
            return base.Channel.GetInvoiceListCountByCompanyAsync(companyId);
        }
        
        public int GetInvoiceListCount() {
            return base.Channel.GetInvoiceListCount();
        }
        
        public System.Threading.Tasks.Task<int> GetInvoiceListCountAsync() {
            return base.Channel.GetInvoiceListCountAsync();
        }
        
        public Calnorel.Egaiska.Dto.InvoiceListItemVm[] GetInvoiceList(int skip, int take, int companyId) {
            return base.Channel.GetInvoiceList(skip, take, companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.InvoiceListItemVm[]> GetInvoiceListAsync(int skip, int take, int companyId) {
            return base.Channel.GetInvoiceListAsync(skip, take, companyId);
        }
        
        public Calnorel.Egaiska.Dto.InvoiceVm GetInvoice(int id) {
            return base.Channel.GetInvoice(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.InvoiceVm> GetInvoiceAsync(int id) {
            return base.Channel.GetInvoiceAsync(id);
        }
        
        public bool WayBillCanBeReturned(int id, bool forceRequest) {
            return base.Channel.WayBillCanBeReturned(id, forceRequest);
        }
        
        public System.Threading.Tasks.Task<bool> WayBillCanBeReturnedAsync(int id, bool forceRequest) {
            return base.Channel.WayBillCanBeReturnedAsync(id, forceRequest);
        }
        
        public void AcceptWayBillAct(int wayBillId) {
            base.Channel.AcceptWayBillAct(wayBillId);
        }
        
        public System.Threading.Tasks.Task AcceptWayBillActAsync(int wayBillId) {
            return base.Channel.AcceptWayBillActAsync(wayBillId);
        }
        
        public void RejectWayBillAct(int wayBillId) {
            base.Channel.RejectWayBillAct(wayBillId);
        }
        
        public System.Threading.Tasks.Task RejectWayBillActAsync(int wayBillId) {
            return base.Channel.RejectWayBillActAsync(wayBillId);
        }
        
        public void CreateDiffWayBillAct(Calnorel.Egaiska.Dto.WayBillActVm wayBillAct) {
            base.Channel.CreateDiffWayBillAct(wayBillAct);
        }
        
        public System.Threading.Tasks.Task CreateDiffWayBillActAsync(Calnorel.Egaiska.Dto.WayBillActVm wayBillAct) {
            return base.Channel.CreateDiffWayBillActAsync(wayBillAct);
        }
        
        public void ConfirmWayBillAct(string wbRegId, string note, bool isConfirm) {
            base.Channel.ConfirmWayBillAct(wbRegId, note, isConfirm);
        }
        
        public System.Threading.Tasks.Task ConfirmWayBillActAsync(string wbRegId, string note, bool isConfirm) {
            return base.Channel.ConfirmWayBillActAsync(wbRegId, note, isConfirm);
        }
        
        public void MarkWayBillAsNew(int wayBillId) {
            base.Channel.MarkWayBillAsNew(wayBillId);
        }
        
        public System.Threading.Tasks.Task MarkWayBillAsNewAsync(int wayBillId) {
            return base.Channel.MarkWayBillAsNewAsync(wayBillId);
        }
        
        public void MarkWayBillAsAcceptedAndConfirmed(int wayBillId) {
            base.Channel.MarkWayBillAsAcceptedAndConfirmed(wayBillId);
        }
        
        public System.Threading.Tasks.Task MarkWayBillAsAcceptedAndConfirmedAsync(int wayBillId) {
            return base.Channel.MarkWayBillAsAcceptedAndConfirmedAsync(wayBillId);
        }
        
        public void MarkWayBillAsRejectedAndConfirmed(int wayBillId) {
            base.Channel.MarkWayBillAsRejectedAndConfirmed(wayBillId);
        }
        
        public System.Threading.Tasks.Task MarkWayBillAsRejectedAndConfirmedAsync(int wayBillId) {
            return base.Channel.MarkWayBillAsRejectedAndConfirmedAsync(wayBillId);
        }
        
        public void RequestRepealWB(int wayBillId) {
            base.Channel.RequestRepealWB(wayBillId);
        }
        
        public System.Threading.Tasks.Task RequestRepealWBAsync(int wayBillId) {
            return base.Channel.RequestRepealWBAsync(wayBillId);
        }
        
        public void CreateWayBill(Calnorel.Egaiska.Dto.OutInvoiceVm wayBill, int oldInvoiceID) {
            base.Channel.CreateWayBill(wayBill, oldInvoiceID);
        }
        
        public System.Threading.Tasks.Task CreateWayBillAsync(Calnorel.Egaiska.Dto.OutInvoiceVm wayBill, int oldInvoiceID) {
            return base.Channel.CreateWayBillAsync(wayBill, oldInvoiceID);
        }
        
        public int GetNextWayBillNumber() {
            return base.Channel.GetNextWayBillNumber();
        }
        
        public System.Threading.Tasks.Task<int> GetNextWayBillNumberAsync() {
            return base.Channel.GetNextWayBillNumberAsync();
        }
        
        public string[] GetLoadPoints(int invoiceID) {
            return base.Channel.GetLoadPoints(invoiceID);
        }
        
        public System.Threading.Tasks.Task<string[]> GetLoadPointsAsync(int invoiceID) {
            return base.Channel.GetLoadPointsAsync(invoiceID);
        }
        
        public void QueryNoAnswerTTN() {
            base.Channel.QueryNoAnswerTTN();
        }
        
        public System.Threading.Tasks.Task QueryNoAnswerTTNAsync() {
            return base.Channel.QueryNoAnswerTTNAsync();
        }
        
        public void QueryResendDoc(string wbRegId) {
            base.Channel.QueryResendDoc(wbRegId);
        }
        
        public System.Threading.Tasks.Task QueryResendDocAsync(string wbRegId) {
            return base.Channel.QueryResendDocAsync(wbRegId);
        }
        
        public Calnorel.Egaiska.Dto.UtmRegInfoVm GetUtmRegInfo() {
            return base.Channel.GetUtmRegInfo();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.UtmRegInfoVm> GetUtmRegInfoAsync() {
            return base.Channel.GetUtmRegInfoAsync();
        }
        
        public string GetOriginalDocument(int docId) {
            return base.Channel.GetOriginalDocument(docId);
        }
        
        public System.Threading.Tasks.Task<string> GetOriginalDocumentAsync(int docId) {
            return base.Channel.GetOriginalDocumentAsync(docId);
        }
        
        public string GetUtmAddress() {
            return base.Channel.GetUtmAddress();
        }
        
        public System.Threading.Tasks.Task<string> GetUtmAddressAsync() {
            return base.Channel.GetUtmAddressAsync();
        }
        
        public void SetUtmAddress(string utmAddr) {
            base.Channel.SetUtmAddress(utmAddr);
        }
        
        public System.Threading.Tasks.Task SetUtmAddressAsync(string utmAddr) {
            return base.Channel.SetUtmAddressAsync(utmAddr);
        }
        
        public Calnorel.Egaiska.Dto.UtmSettingsVm GetUtmSettings() {
            return base.Channel.GetUtmSettings();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.UtmSettingsVm> GetUtmSettingsAsync() {
            return base.Channel.GetUtmSettingsAsync();
        }
        
        public void SetUtmSettings(Calnorel.Egaiska.Dto.UtmSettingsVm settings) {
            base.Channel.SetUtmSettings(settings);
        }
        
        public System.Threading.Tasks.Task SetUtmSettingsAsync(Calnorel.Egaiska.Dto.UtmSettingsVm settings) {
            return base.Channel.SetUtmSettingsAsync(settings);
        }
        
        public Calnorel.Egaiska.Dto.ProductVm GetProductAlcById(int id) {
            return base.Channel.GetProductAlcById(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ProductVm> GetProductAlcByIdAsync(int id) {
            return base.Channel.GetProductAlcByIdAsync(id);
        }
        
        public int GetProductListCount(string filter) {
            return base.Channel.GetProductListCount(filter);
        }
        
        public System.Threading.Tasks.Task<int> GetProductListCountAsync(string filter) {
            return base.Channel.GetProductListCountAsync(filter);
        }
        
        public Calnorel.Egaiska.Dto.ProductVm[] GetProductList(int skip, int take, string filter, string sortProperty) {
            return base.Channel.GetProductList(skip, take, filter, sortProperty);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ProductVm[]> GetProductListAsync(int skip, int take, string filter, string sortProperty) {
            return base.Channel.GetProductListAsync(skip, take, filter, sortProperty);
        }
        
        public Calnorel.Egaiska.Dto.ProductVm[] GetProductsByBarcode(string barcode) {
            return base.Channel.GetProductsByBarcode(barcode);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ProductVm[]> GetProductsByBarcodeAsync(string barcode) {
            return base.Channel.GetProductsByBarcodeAsync(barcode);
        }
        
        public Calnorel.Egaiska.Dto.ProductVm GetProductByAlcCode(string alcCode) {
            return base.Channel.GetProductByAlcCode(alcCode);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ProductVm> GetProductByAlcCodeAsync(string alcCode) {
            return base.Channel.GetProductByAlcCodeAsync(alcCode);
        }
        
        public int GetIndexFromProductList(Calnorel.Egaiska.Dto.ProductVm productVm, string filter, string sortProperty) {
            return base.Channel.GetIndexFromProductList(productVm, filter, sortProperty);
        }
        
        public System.Threading.Tasks.Task<int> GetIndexFromProductListAsync(Calnorel.Egaiska.Dto.ProductVm productVm, string filter, string sortProperty) {
            return base.Channel.GetIndexFromProductListAsync(productVm, filter, sortProperty);
        }
        
        public Calnorel.Egaiska.Dto.ProductVm CreateProduct(Calnorel.Egaiska.Dto.ProductVm productVm) {
            return base.Channel.CreateProduct(productVm);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ProductVm> CreateProductAsync(Calnorel.Egaiska.Dto.ProductVm productVm) {
            return base.Channel.CreateProductAsync(productVm);
        }
        
        public void UpdateProduct(Calnorel.Egaiska.Dto.ProductVm productVm) {
            base.Channel.UpdateProduct(productVm);
        }
        
        public System.Threading.Tasks.Task UpdateProductAsync(Calnorel.Egaiska.Dto.ProductVm productVm) {
            return base.Channel.UpdateProductAsync(productVm);
        }
        
        public void DeleteProduct(int id) {
            base.Channel.DeleteProduct(id);
        }
        
        public System.Threading.Tasks.Task DeleteProductAsync(int id) {
            return base.Channel.DeleteProductAsync(id);
        }
        
        public void UpdateProductPriceByAlcCode(string alcCode, decimal price) {
            base.Channel.UpdateProductPriceByAlcCode(alcCode, price);
        }
        
        public System.Threading.Tasks.Task UpdateProductPriceByAlcCodeAsync(string alcCode, decimal price) {
            return base.Channel.UpdateProductPriceByAlcCodeAsync(alcCode, price);
        }
        
        public int FillProductOfDatabaseInvoice(int skipDoc, int takeDoc) {
            return base.Channel.FillProductOfDatabaseInvoice(skipDoc, takeDoc);
        }
        
        public System.Threading.Tasks.Task<int> FillProductOfDatabaseInvoiceAsync(int skipDoc, int takeDoc) {
            return base.Channel.FillProductOfDatabaseInvoiceAsync(skipDoc, takeDoc);
        }
        
        public void QueryProductsByAlcCode(string[] alcCodes) {
            base.Channel.QueryProductsByAlcCode(alcCodes);
        }
        
        public System.Threading.Tasks.Task QueryProductsByAlcCodeAsync(string[] alcCodes) {
            return base.Channel.QueryProductsByAlcCodeAsync(alcCodes);
        }
        
        public void QueryProductsByInn(string inn) {
            base.Channel.QueryProductsByInn(inn);
        }
        
        public System.Threading.Tasks.Task QueryProductsByInnAsync(string inn) {
            return base.Channel.QueryProductsByInnAsync(inn);
        }
        
        public Calnorel.Egaiska.Dto.ProductVm[] GetProductListForWeigher() {
            return base.Channel.GetProductListForWeigher();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ProductVm[]> GetProductListForWeigherAsync() {
            return base.Channel.GetProductListForWeigherAsync();
        }
        
        public Calnorel.Egaiska.Dto.ProductVm[] GetProductsByFilter(string filter) {
            return base.Channel.GetProductsByFilter(filter);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ProductVm[]> GetProductsByFilterAsync(string filter) {
            return base.Channel.GetProductsByFilterAsync(filter);
        }
        
        public Calnorel.Egaiska.Dto.ProductVm[] GetProductsWithGeneratedBarcode() {
            return base.Channel.GetProductsWithGeneratedBarcode();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ProductVm[]> GetProductsWithGeneratedBarcodeAsync() {
            return base.Channel.GetProductsWithGeneratedBarcodeAsync();
        }
        
        public Calnorel.Egaiska.Dto.Fsrar.FsrarMark CreateNewFsrarMark(string barcode, int companyId) {
            return base.Channel.CreateNewFsrarMark(barcode, companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.Fsrar.FsrarMark> CreateNewFsrarMarkAsync(string barcode, int companyId) {
            return base.Channel.CreateNewFsrarMarkAsync(barcode, companyId);
        }
        
        public void StartCateringWriteOff(Calnorel.Egaiska.Dto.CateringWriteOffInfoVm info) {
            base.Channel.StartCateringWriteOff(info);
        }
        
        public System.Threading.Tasks.Task StartCateringWriteOffAsync(Calnorel.Egaiska.Dto.CateringWriteOffInfoVm info) {
            return base.Channel.StartCateringWriteOffAsync(info);
        }
        
        public void StopCateringWriteOff(int companyId) {
            base.Channel.StopCateringWriteOff(companyId);
        }
        
        public System.Threading.Tasks.Task StopCateringWriteOffAsync(int companyId) {
            return base.Channel.StopCateringWriteOffAsync(companyId);
        }
        
        public Calnorel.Egaiska.Dto.CateringWriteOffItemVm[] GetCateringWriteOffItems(int companyId) {
            return base.Channel.GetCateringWriteOffItems(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.CateringWriteOffItemVm[]> GetCateringWriteOffItemsAsync(int companyId) {
            return base.Channel.GetCateringWriteOffItemsAsync(companyId);
        }
        
        public void SaveCateringWriteOffItems(int companyId, Calnorel.Egaiska.Dto.CateringWriteOffItemVm[] items) {
            base.Channel.SaveCateringWriteOffItems(companyId, items);
        }
        
        public System.Threading.Tasks.Task SaveCateringWriteOffItemsAsync(int companyId, Calnorel.Egaiska.Dto.CateringWriteOffItemVm[] items) {
            return base.Channel.SaveCateringWriteOffItemsAsync(companyId, items);
        }
        
        public Calnorel.Egaiska.Dto.CateringWriteOffStateVm GetCateringWriteOffState(int companyId) {
            return base.Channel.GetCateringWriteOffState(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.CateringWriteOffStateVm> GetCateringWriteOffStateAsync(int companyId) {
            return base.Channel.GetCateringWriteOffStateAsync(companyId);
        }
        
        public Calnorel.Egaiska.Dto.CateringWriteOffItemVm[] VerifyWriteOffItems(int companyId, Calnorel.Egaiska.Dto.CateringWriteOffItemVm[] items) {
            return base.Channel.VerifyWriteOffItems(companyId, items);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.CateringWriteOffItemVm[]> VerifyWriteOffItemsAsync(int companyId, Calnorel.Egaiska.Dto.CateringWriteOffItemVm[] items) {
            return base.Channel.VerifyWriteOffItemsAsync(companyId, items);
        }
        
        public Calnorel.Egaiska.Dto.InventoryItemVm[] ValidateProducts(string[] alcoCodes) {
            return base.Channel.ValidateProducts(alcoCodes);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.InventoryItemVm[]> ValidateProductsAsync(string[] alcoCodes) {
            return base.Channel.ValidateProductsAsync(alcoCodes);
        }
        
        public void StartInventory(Calnorel.Egaiska.Dto.InventoryInfoVm info) {
            base.Channel.StartInventory(info);
        }
        
        public System.Threading.Tasks.Task StartInventoryAsync(Calnorel.Egaiska.Dto.InventoryInfoVm info) {
            return base.Channel.StartInventoryAsync(info);
        }
        
        public void ConfirmInventoryDocs(int companyId) {
            base.Channel.ConfirmInventoryDocs(companyId);
        }
        
        public System.Threading.Tasks.Task ConfirmInventoryDocsAsync(int companyId) {
            return base.Channel.ConfirmInventoryDocsAsync(companyId);
        }
        
        public Calnorel.Egaiska.Dto.InventoryPlanItemVm[] GetInventoryPlan(int companyId) {
            return base.Channel.GetInventoryPlan(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.InventoryPlanItemVm[]> GetInventoryPlanAsync(int companyId) {
            return base.Channel.GetInventoryPlanAsync(companyId);
        }
        
        public Calnorel.Egaiska.Dto.InventoryStateVm GetInventoryState(int companyId) {
            return base.Channel.GetInventoryState(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.InventoryStateVm> GetInventoryStateAsync(int companyId) {
            return base.Channel.GetInventoryStateAsync(companyId);
        }
        
        public Calnorel.Egaiska.Dto.InventoryItemVm[] GetActualRests(int companyId) {
            return base.Channel.GetActualRests(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.InventoryItemVm[]> GetActualRestsAsync(int companyId) {
            return base.Channel.GetActualRestsAsync(companyId);
        }
        
        public void CancelInventory(int companyId) {
            base.Channel.CancelInventory(companyId);
        }
        
        public System.Threading.Tasks.Task CancelInventoryAsync(int companyId) {
            return base.Channel.CancelInventoryAsync(companyId);
        }

        public int GetJournalEntriesCount(System.DateTime start, System.DateTime end, string filter, int companyId)
        {
            return base.Channel.GetJournalEntriesCount(start, end, filter, companyId);
        }

        public System.Threading.Tasks.Task<int> GetJournalEntriesCountAsync(System.DateTime start, System.DateTime end, string filter, int companyId)
        {
            return base.Channel.GetJournalEntriesCountAsync(start, end, filter, companyId);
        }

        public JournalEntryVm[] GetJournalEntries(System.DateTime start, System.DateTime end, string filter, int skip, int take, int companyId)
        {
            return base.Channel.GetJournalEntries(start, end, filter, skip, take, companyId);
        }

        public System.Threading.Tasks.Task<JournalEntryVm[]> GetJournalEntriesAsync(System.DateTime start, System.DateTime end, string filter, int skip, int take, int companyId)
        {
            return base.Channel.GetJournalEntriesAsync(start, end, filter, skip, take, companyId);
        }

        public JournalEntryVm CreateJournalEntry(JournalEntryVm data)
        {
            return base.Channel.CreateJournalEntry(data);
        }

        public System.Threading.Tasks.Task<JournalEntryVm> CreateJournalEntryAsync(JournalEntryVm data)
        {
            return base.Channel.CreateJournalEntryAsync(data);
        }

        public void UpdateJournalEntry(JournalEntryVm data)
        {
            base.Channel.UpdateJournalEntry(data);
        }

        public System.Threading.Tasks.Task UpdateJournalEntryAsync(JournalEntryVm data)
        {
            return base.Channel.UpdateJournalEntryAsync(data);
        }

        public void DeleteJournalEntry(int id)
        {
            base.Channel.DeleteJournalEntry(id);
        }

        public System.Threading.Tasks.Task DeleteJournalEntryAsync(int id)
        {
            return base.Channel.DeleteJournalEntryAsync(id);
        }

        public int GetJournalProductProdEntriesCount(System.DateTime start, System.DateTime end, string filter, int companyId)
        {
            return base.Channel.GetJournalProductProdEntriesCount(start, end, filter, companyId);
        }

        public System.Threading.Tasks.Task<int> GetJournalProductProdEntriesCountAsync(System.DateTime start, System.DateTime end, string filter, int companyId)
        {
            return base.Channel.GetJournalProductProdEntriesCountAsync(start, end, filter, companyId);
        }

        public JournalProductProdEntryVm[] GetJournalProductProdEntries(System.DateTime start, System.DateTime end, string filter, int skip, int take, int companyId)
        {
            return base.Channel.GetJournalProductProdEntries(start, end, filter, skip, take, companyId);
        }

        public System.Threading.Tasks.Task<JournalProductProdEntryVm[]> GetJournalProductProdEntriesAsync(System.DateTime start, System.DateTime end, string filter, int skip, int take, int companyId)
        {
            return base.Channel.GetJournalProductProdEntriesAsync(start, end, filter, skip, take, companyId);
        }

        public JournalProductProdEntryVm CreateJournalProductProdEntry(JournalProductProdEntryVm data)
        {
            return base.Channel.CreateJournalProductProdEntry(data);
        }

        public System.Threading.Tasks.Task<JournalProductProdEntryVm> CreateJournalProductProdEntryAsync(JournalProductProdEntryVm data)
        {
            return base.Channel.CreateJournalProductProdEntryAsync(data);
        }

        public void UpdateJournalProductProdEntry(JournalProductProdEntryVm data)
        {
            base.Channel.UpdateJournalProductProdEntry(data);
        }

        public System.Threading.Tasks.Task UpdateJournalProductProdEntryAsync(JournalProductProdEntryVm data)
        {
            return base.Channel.UpdateJournalProductProdEntryAsync(data);
        }

        public void DeleteJournalProductProdEntry(int id)
        {
            base.Channel.DeleteJournalProductProdEntry(id);
        }

        public System.Threading.Tasks.Task DeleteJournalProductProdEntryAsync(int id)
        {
            return base.Channel.DeleteJournalProductProdEntryAsync(id);
        }

        public int GetCompaniesCount() {
            return base.Channel.GetCompaniesCount();
        }
        
        public System.Threading.Tasks.Task<int> GetCompaniesCountAsync() {
            return base.Channel.GetCompaniesCountAsync();
        }
        
        public Calnorel.Egaiska.Dto.CompanyInfoVm GetCompanyInfo(int id) {
            return base.Channel.GetCompanyInfo(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.CompanyInfoVm> GetCompanyInfoAsync(int id) {
            return base.Channel.GetCompanyInfoAsync(id);
        }
        
        public Calnorel.Egaiska.Dto.CompanyInfoVm GetCompanyInfoByFsrarId(string id) {
            return base.Channel.GetCompanyInfoByFsrarId(id);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.CompanyInfoVm> GetCompanyInfoByFsrarIdAsync(string id) {
            return base.Channel.GetCompanyInfoByFsrarIdAsync(id);
        }
        
        public Calnorel.Egaiska.Dto.CompanyInfoVm Create(Calnorel.Egaiska.Dto.CompanyInfoVm CompanyInfo) {
            return base.Channel.Create(CompanyInfo);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.CompanyInfoVm> CreateAsync(Calnorel.Egaiska.Dto.CompanyInfoVm CompanyInfo) {
            return base.Channel.CreateAsync(CompanyInfo);
        }
        
        public void SetCompanyInfo(Calnorel.Egaiska.Dto.CompanyInfoVm companyVm) {
            base.Channel.SetCompanyInfo(companyVm);
        }
        
        public System.Threading.Tasks.Task SetCompanyInfoAsync(Calnorel.Egaiska.Dto.CompanyInfoVm companyVm) {
            return base.Channel.SetCompanyInfoAsync(companyVm);
        }
        
        public void DeleteCompanyInfo(int id) {
            base.Channel.DeleteCompanyInfo(id);
        }
        
        public System.Threading.Tasks.Task DeleteCompanyInfoAsync(int id) {
            return base.Channel.DeleteCompanyInfoAsync(id);
        }
        
        public Calnorel.Egaiska.Dto.CompanyInfoVm[] GetCompanies() {
            return base.Channel.GetCompanies();
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.CompanyInfoVm[]> GetCompaniesAsync() {
            return base.Channel.GetCompaniesAsync();
        }
        
        public Calnorel.Egaiska.Dto.ReceiptVm.UtmReply SendReceipt(Calnorel.Egaiska.Dto.ReceiptVm receipt, bool isRefund) {
            return base.Channel.SendReceipt(receipt, isRefund);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.ReceiptVm.UtmReply> SendReceiptAsync(Calnorel.Egaiska.Dto.ReceiptVm receipt, bool isRefund) {
            return base.Channel.SendReceiptAsync(receipt, isRefund);
        }
        
        public Calnorel.Egaiska.Dto.CashRegisterVm[] GetCashRegistersList(int companyId) {
            return base.Channel.GetCashRegistersList(companyId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.CashRegisterVm[]> GetCashRegistersListAsync(int companyId) {
            return base.Channel.GetCashRegistersListAsync(companyId);
        }
        
        public Calnorel.Egaiska.Dto.CashRegisterVm GetCashRegisterByNumber(string number) {
            return base.Channel.GetCashRegisterByNumber(number);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.CashRegisterVm> GetCashRegisterByNumberAsync(string number) {
            return base.Channel.GetCashRegisterByNumberAsync(number);
        }
        
        public Calnorel.Egaiska.Dto.CashRegisterVm[] GetCashRegistersListByFsrarId(string fsrarId) {
            return base.Channel.GetCashRegistersListByFsrarId(fsrarId);
        }
        
        public System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.CashRegisterVm[]> GetCashRegistersListByFsrarIdAsync(string fsrarId) {
            return base.Channel.GetCashRegistersListByFsrarIdAsync(fsrarId);
        }
        
        public void UpdateCashRegister(Calnorel.Egaiska.Dto.CashRegisterVm register) {
            base.Channel.UpdateCashRegister(register);
        }
        
        public System.Threading.Tasks.Task UpdateCashRegisterAsync(Calnorel.Egaiska.Dto.CashRegisterVm register) {
            return base.Channel.UpdateCashRegisterAsync(register);
        }
        
        public void DeleteCashRegister(int id) {
            base.Channel.DeleteCashRegister(id);
        }
        
        public System.Threading.Tasks.Task DeleteCashRegisterAsync(int id) {
            return base.Channel.DeleteCashRegisterAsync(id);
        }
        
        public void SetCurrentReceiptNumber(int cashRegisterId, int receiptNumber) {
            base.Channel.SetCurrentReceiptNumber(cashRegisterId, receiptNumber);
        }
        
        public System.Threading.Tasks.Task SetCurrentReceiptNumberAsync(int cashRegisterId, int receiptNumber) {
            return base.Channel.SetCurrentReceiptNumberAsync(cashRegisterId, receiptNumber);
        }
    }
}
