namespace Calnorel.Egaiska.Client.ServiceUtm {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://Calnorel.DocAssist.ServiceUtm", ConfigurationName="ServiceUtm.ServiceUtm")]
    public interface ServiceUtm {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateProductGroup", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateProductGroupResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm CreateProductGroup(Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm productGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateProductGroup", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateProductGroupResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm> CreateProductGroupAsync(Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm productGroup);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateProductGroup", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateProductGroupResponse")]
        void UpdateProductGroup(Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateProductGroup", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateProductGroupResponse")]
        System.Threading.Tasks.Task UpdateProductGroupAsync(Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm group);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteProductGroup", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteProductGroupResponse")]
        void DeleteProductGroup(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteProductGroup", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteProductGroupResponse")]
        System.Threading.Tasks.Task DeleteProductGroupAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductGroupById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductGroupByIdResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm GetProductGroupById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductGroupById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductGroupByIdResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm> GetProductGroupByIdAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductGroups", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductGroupsResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm[] GetProductGroups();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductGroups", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductGroupsResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm[]> GetProductGroupsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductGroupsSkip", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductGroupsSkipResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm[] GetProductGroupsSkip(int skip, int take);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductGroupsSkip", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductGroupsSkipResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductGroupVm[]> GetProductGroupsSkipAsync(int skip, int take);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateNews", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateNewsResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.NewsVm CreateNews(Calnorel.Egaiska.Client.ServiceUtm.NewsVm news);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateNews", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateNewsResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.NewsVm> CreateNewsAsync(Calnorel.Egaiska.Client.ServiceUtm.NewsVm news);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateNews", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateNewsResponse")]
        void UpdateNews(Calnorel.Egaiska.Client.ServiceUtm.NewsVm news);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateNews", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateNewsResponse")]
        System.Threading.Tasks.Task UpdateNewsAsync(Calnorel.Egaiska.Client.ServiceUtm.NewsVm news);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteNews", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteNewsResponse")]
        void DeleteNews(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteNews", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteNewsResponse")]
        System.Threading.Tasks.Task DeleteNewsAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetNewsById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetNewsByIdResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.NewsVm GetNewsById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetNewsById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetNewsByIdResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.NewsVm> GetNewsByIdAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetNewsByUniqueId", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetNewsByUniqueIdResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.NewsVm GetNewsByUniqueId(string uniqueIdNews);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetNewsByUniqueId", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetNewsByUniqueIdResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.NewsVm> GetNewsByUniqueIdAsync(string uniqueIdNews);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/VerificationEmail", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/VerificationEmailResponse")]
        short VerificationEmail(string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/VerificationEmail", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/VerificationEmailResponse")]
        System.Threading.Tasks.Task<short> VerificationEmailAsync(string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ConfirmationEmail", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ConfirmationEmailResponse")]
        bool ConfirmationEmail(string email, string code);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ConfirmationEmail", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ConfirmationEmailResponse")]
        System.Threading.Tasks.Task<bool> ConfirmationEmailAsync(string email, string code);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UserRegistration", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UserRegistrationResponse")]
        string UserRegistration(string email, string userName, string phone);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UserRegistration", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UserRegistrationResponse")]
        System.Threading.Tasks.Task<string> UserRegistrationAsync(string email, string userName, string phone);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/NewsList", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/NewsListResponse")]
        string NewsList(int start, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/NewsList", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/NewsListResponse")]
        System.Threading.Tasks.Task<string> NewsListAsync(int start, int count);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RegistrationKeys", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RegistrationKeysResponse")]
        void RegistrationKeys(string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RegistrationKeys", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RegistrationKeysResponse")]
        System.Threading.Tasks.Task RegistrationKeysAsync(string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteEmail", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteEmailResponse")]
        short DeleteEmail(string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteEmail", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteEmailResponse")]
        System.Threading.Tasks.Task<short> DeleteEmailAsync(string email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLicenseKey", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLicenseKeyResponse")]
        string GetLicenseKey();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLicenseKey", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLicenseKeyResponse")]
        System.Threading.Tasks.Task<string> GetLicenseKeyAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/StoreLicenseKey", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/StoreLicenseKeyResponse")]
        void StoreLicenseKey(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/StoreLicenseKey", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/StoreLicenseKeyResponse")]
        System.Threading.Tasks.Task StoreLicenseKeyAsync(string key);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteLicenseKey", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteLicenseKeyResponse")]
        void DeleteLicenseKey();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteLicenseKey", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteLicenseKeyResponse")]
        System.Threading.Tasks.Task DeleteLicenseKeyAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DataBaseConnection", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DataBaseConnectionResponse")]
        bool DataBaseConnection();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DataBaseConnection", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DataBaseConnectionResponse")]
        System.Threading.Tasks.Task<bool> DataBaseConnectionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDataBasePath", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDataBasePathResponse")]
        string GetDataBasePath();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDataBasePath", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDataBasePathResponse")]
        System.Threading.Tasks.Task<string> GetDataBasePathAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDataDirectoryPath", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDataDirectoryPathResponse")]
        string GetDataDirectoryPath();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDataDirectoryPath", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDataDirectoryPathResponse")]
        System.Threading.Tasks.Task<string> GetDataDirectoryPathAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CleanupUtm", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CleanupUtmResponse")]
        void CleanupUtm(Calnorel.Egaiska.Client.ServiceUtm.UtmCleanupVm vm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CleanupUtm", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CleanupUtmResponse")]
        System.Threading.Tasks.Task CleanupUtmAsync(Calnorel.Egaiska.Client.ServiceUtm.UtmCleanupVm vm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestDeepScan", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestDeepScanResponse")]
        void RequestDeepScan();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestDeepScan", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestDeepScanResponse")]
        System.Threading.Tasks.Task RequestDeepScanAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/MapCodeUnitsForUnitOfMeasure", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/MapCodeUnitsForUnitOfMeasureResponse")]
        System.Collections.Generic.Dictionary<int, string> MapCodeUnitsForUnitOfMeasure();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/MapCodeUnitsForUnitOfMeasure", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/MapCodeUnitsForUnitOfMeasureResponse")]
        System.Threading.Tasks.Task<System.Collections.Generic.Dictionary<int, string>> MapCodeUnitsForUnitOfMeasureAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/InitEnum", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/InitEnumResponse")]
        void InitEnum(Calnorel.Egaiska.Client.ServiceUtm.CodeUnits code, Calnorel.Egaiska.Client.ServiceUtm.UnitOfMeasure unit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/InitEnum", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/InitEnumResponse")]
        System.Threading.Tasks.Task InitEnumAsync(Calnorel.Egaiska.Client.ServiceUtm.CodeUnits code, Calnorel.Egaiska.Client.ServiceUtm.UnitOfMeasure unit);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetUtmBufferAge", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetUtmBufferAgeResponse")]
        System.DateTimeOffset GetUtmBufferAge();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetUtmBufferAge", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetUtmBufferAgeResponse")]
        System.Threading.Tasks.Task<System.DateTimeOffset> GetUtmBufferAgeAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetStockRests", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetStockRestsResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[] GetStockRests(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetStockRests", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetStockRestsResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[]> GetStockRestsAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetMarksRests", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetMarksRestsResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[] GetMarksRests(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetMarksRests", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetMarksRestsResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[]> GetMarksRestsAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetMarksListRests", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetMarksListRestsResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.MarksItemVm[] GetMarksListRests(int companyId, string Inform2RegId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetMarksListRests", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetMarksListRestsResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.MarksItemVm[]> GetMarksListRestsAsync(int companyId, string Inform2RegId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetAlcCodeByMark", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetAlcCodeByMarkResponse")]
        string GetAlcCodeByMark(int companyId, string Barcode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetAlcCodeByMark", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetAlcCodeByMarkResponse")]
        System.Threading.Tasks.Task<string> GetAlcCodeByMarkAsync(int companyId, string Barcode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetF2RegIdByMark", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetF2RegIdByMarkResponse")]
        string GetF2RegIdByMark(int companyId, string Barcode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetF2RegIdByMark", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetF2RegIdByMarkResponse")]
        System.Threading.Tasks.Task<string> GetF2RegIdByMarkAsync(int companyId, string Barcode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetShopRests", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetShopRestsResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[] GetShopRests(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetShopRests", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetShopRestsResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[]> GetShopRestsAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestRests", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestRestsResponse")]
        void RequestRests(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestRests", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestRestsResponse")]
        System.Threading.Tasks.Task RequestRestsAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestQueryRestBCodeByInformBRegId", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestQueryRestBCodeByInformBRegIdResponse")]
        void RequestQueryRestBCodeByInformBRegId(int companyId, string InformBRegId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestQueryRestBCodeByInformBRegId", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestQueryRestBCodeByInformBRegIdResponse")]
        System.Threading.Tasks.Task RequestQueryRestBCodeByInformBRegIdAsync(int companyId, string InformBRegId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestQueryRestBCode", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestQueryRestBCodeResponse")]
        void RequestQueryRestBCode(int companyId, Calnorel.Egaiska.Client.ServiceUtm.InvoiceVm invoice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestQueryRestBCode", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestQueryRestBCodeResponse")]
        System.Threading.Tasks.Task RequestQueryRestBCodeAsync(int companyId, Calnorel.Egaiska.Client.ServiceUtm.InvoiceVm invoice);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/FillNewMarksFromInvoicesByCompany" +
            "", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/FillNewMarksFromInvoicesByCompanyResponse")]
        void FillNewMarksFromInvoicesByCompany(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/FillNewMarksFromInvoicesByCompany" +
            "", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/FillNewMarksFromInvoicesByCompanyResponse")]
        System.Threading.Tasks.Task FillNewMarksFromInvoicesByCompanyAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/TransferToShop", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/TransferToShopResponse")]
        void TransferToShop(Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[] items, string fsrarId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/TransferToShop", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/TransferToShopResponse")]
        System.Threading.Tasks.Task TransferToShopAsync(Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[] items, string fsrarId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ShopWriteOff", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ShopWriteOffResponse")]
        void ShopWriteOff(Calnorel.Egaiska.Client.ServiceUtm.ShopWriteOffVm model, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ShopWriteOff", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ShopWriteOffResponse")]
        System.Threading.Tasks.Task ShopWriteOffAsync(Calnorel.Egaiska.Client.ServiceUtm.ShopWriteOffVm model, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/WriteOffFromStore", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/WriteOffFromStoreResponse")]
        void WriteOffFromStore(Calnorel.Egaiska.Client.ServiceUtm.StoreWriteOffVm model, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/WriteOffFromStore", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/WriteOffFromStoreResponse")]
        System.Threading.Tasks.Task WriteOffFromStoreAsync(Calnorel.Egaiska.Client.ServiceUtm.StoreWriteOffVm model, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetRestsDocs", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetRestsDocsResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.RestsDocListItemVm[] GetRestsDocs(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetRestsDocs", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetRestsDocsResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.RestsDocListItemVm[]> GetRestsDocsAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RestDocResultCheck", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RestDocResultCheckResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.DocumentStatusVm RestDocResultCheck(int companyId, Calnorel.Egaiska.Client.ServiceUtm.RestsDocListItemVm Doc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RestDocResultCheck", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RestDocResultCheckResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.DocumentStatusVm> RestDocResultCheckAsync(int companyId, Calnorel.Egaiska.Client.ServiceUtm.RestsDocListItemVm Doc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RestDocSaveComment", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RestDocSaveCommentResponse")]
        void RestDocSaveComment(int companyId, Calnorel.Egaiska.Client.ServiceUtm.RestsDocListItemVm Doc, string Comment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RestDocSaveComment", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RestDocSaveCommentResponse")]
        System.Threading.Tasks.Task RestDocSaveCommentAsync(int companyId, Calnorel.Egaiska.Client.ServiceUtm.RestsDocListItemVm Doc, string Comment);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetRestsDoc", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetRestsDocResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.RestsDocVm GetRestsDoc(int docId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetRestsDoc", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetRestsDocResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.RestsDocVm> GetRestsDocAsync(int docId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SaveRestsDoc", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SaveRestsDocResponse")]
        void SaveRestsDoc(int companyId, Calnorel.Egaiska.Client.ServiceUtm.RestsDocListItemVm items);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SaveRestsDoc", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SaveRestsDocResponse")]
        System.Threading.Tasks.Task SaveRestsDocAsync(int companyId, Calnorel.Egaiska.Client.ServiceUtm.RestsDocListItemVm items);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetExportStockRests", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetExportStockRestsResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.RestsExportVm GetExportStockRests(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetExportStockRests", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetExportStockRestsResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.RestsExportVm> GetExportStockRestsAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetExportShopRests", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetExportShopRestsResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.RestsExportVm GetExportShopRests(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetExportShopRests", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetExportShopRestsResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.RestsExportVm> GetExportShopRestsAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLastStockAndShopRestsTime", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLastStockAndShopRestsTimeResponse")]
        string[] GetLastStockAndShopRestsTime(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLastStockAndShopRestsTime", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLastStockAndShopRestsTimeResponse")]
        System.Threading.Tasks.Task<string[]> GetLastStockAndShopRestsTimeAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLastMarkDocDate", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLastMarkDocDateResponse")]
        System.Nullable<System.DateTime> GetLastMarkDocDate(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLastMarkDocDate", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLastMarkDocDateResponse")]
        System.Threading.Tasks.Task<System.Nullable<System.DateTime>> GetLastMarkDocDateAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendRestsByCompany", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendRestsByCompanyResponse")]
        void SendRestsByCompany(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendRestsByCompany", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendRestsByCompanyResponse")]
        System.Threading.Tasks.Task SendRestsByCompanyAsync(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendRestDocs", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendRestDocsResponse")]
        void SendRestDocs(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendRestDocs", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendRestDocsResponse")]
        System.Threading.Tasks.Task SendRestDocsAsync(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendJournalEntries", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendJournalEntriesResponse")]
        void SendJournalEntries(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendJournalEntries", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendJournalEntriesResponse")]
        System.Threading.Tasks.Task SendJournalEntriesAsync(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendUnConfirmedInvoiceInfo", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendUnConfirmedInvoiceInfoResponse")]
        void SendUnConfirmedInvoiceInfo(int Company_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendUnConfirmedInvoiceInfo", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendUnConfirmedInvoiceInfoResponse")]
        System.Threading.Tasks.Task SendUnConfirmedInvoiceInfoAsync(int Company_Id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendErrorDocsAgain", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendErrorDocsAgainResponse")]
        void SendErrorDocsAgain(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendErrorDocsAgain", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendErrorDocsAgainResponse")]
        System.Threading.Tasks.Task SendErrorDocsAgainAsync(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendDocsTomarket", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendDocsTomarketResponse")]
        void SendDocsTomarket(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm[] companies);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendDocsTomarket", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendDocsTomarketResponse")]
        System.Threading.Tasks.Task SendDocsTomarketAsync(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm[] companies);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendTransfromShopDoc", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendTransfromShopDocResponse")]
        void SendTransfromShopDoc(Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[] Items, string fsrarId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendTransfromShopDoc", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendTransfromShopDocResponse")]
        System.Threading.Tasks.Task SendTransfromShopDocAsync(Calnorel.Egaiska.Client.ServiceUtm.StockItemVm[] Items, string fsrarId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateSalesReceipt", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateSalesReceiptResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm CreateSalesReceipt(Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm salesReceipt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateSalesReceipt", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateSalesReceiptResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm> CreateSalesReceiptAsync(Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm salesReceipt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateSalesReceipt", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateSalesReceiptResponse")]
        void UpdateSalesReceipt(Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm salesReceipt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateSalesReceipt", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateSalesReceiptResponse")]
        System.Threading.Tasks.Task UpdateSalesReceiptAsync(Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm salesReceipt);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteSalesReceipt", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteSalesReceiptResponse")]
        void DeleteSalesReceipt(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteSalesReceipt", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteSalesReceiptResponse")]
        System.Threading.Tasks.Task DeleteSalesReceiptAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetSalesReceiptsForCompany", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetSalesReceiptsForCompanyResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm[] GetSalesReceiptsForCompany(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetSalesReceiptsForCompany", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetSalesReceiptsForCompanyResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm[]> GetSalesReceiptsForCompanyAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetSalesReceiptById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetSalesReceiptByIdResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm GetSalesReceiptById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetSalesReceiptById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetSalesReceiptByIdResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm> GetSalesReceiptByIdAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetSalesReceiptByDate", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetSalesReceiptByDateResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm[] GetSalesReceiptByDate(System.DateTime date);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetSalesReceiptByDate", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetSalesReceiptByDateResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm[]> GetSalesReceiptByDateAsync(System.DateTime date);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SalesReceiptToSalesReceiptVm", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SalesReceiptToSalesReceiptVmResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm SalesReceiptToSalesReceiptVm(Calnorel.Egaiska.Client.ServiceUtm.SalesReceipt srcSalesReceiptVm, Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm destSalesReceiptM);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SalesReceiptToSalesReceiptVm", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SalesReceiptToSalesReceiptVmResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm> SalesReceiptToSalesReceiptVmAsync(Calnorel.Egaiska.Client.ServiceUtm.SalesReceipt srcSalesReceiptVm, Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptVm destSalesReceiptM);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateSalesReceiptPosition", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateSalesReceiptPositionResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm CreateSalesReceiptPosition(Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm salesReceiptPositions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateSalesReceiptPosition", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateSalesReceiptPositionResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm> CreateSalesReceiptPositionAsync(Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm salesReceiptPositions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateSalesReceiptPosition", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateSalesReceiptPositionResponse")]
        void UpdateSalesReceiptPosition(Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm salesReceiptPositions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateSalesReceiptPosition", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateSalesReceiptPositionResponse")]
        System.Threading.Tasks.Task UpdateSalesReceiptPositionAsync(Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm salesReceiptPositions);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteSalesReceiptPosition", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteSalesReceiptPositionResponse")]
        void DeleteSalesReceiptPosition(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteSalesReceiptPosition", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteSalesReceiptPositionResponse")]
        System.Threading.Tasks.Task DeleteSalesReceiptPositionAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetReceiptPositionsesByProductId", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetReceiptPositionsesByProductIdResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm[] GetReceiptPositionsesByProductId(int productId, Calnorel.Egaiska.Client.ServiceUtm.TypeProduct type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetReceiptPositionsesByProductId", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetReceiptPositionsesByProductIdResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm[]> GetReceiptPositionsesByProductIdAsync(int productId, Calnorel.Egaiska.Client.ServiceUtm.TypeProduct type);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetReciReceiptPositionsesByCompan" +
            "yId", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetReciReceiptPositionsesByCompanyIdResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm[] GetReciReceiptPositionsesByCompanyId(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetReciReceiptPositionsesByCompan" +
            "yId", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetReciReceiptPositionsesByCompanyIdResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm[]> GetReciReceiptPositionsesByCompanyIdAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetReceiptPositionsesBySalesReceip" +
            "tId", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetReceiptPositionsesBySalesReceiptIdResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm[] GetReceiptPositionsesBySalesReceiptId(int salesReceiptId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetReceiptPositionsesBySalesReceip" +
            "tId", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetReceiptPositionsesBySalesReceiptIdResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm[]> GetReceiptPositionsesBySalesReceiptIdAsync(int salesReceiptId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetSalesReceiptPositionById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetSalesReceiptPositionByIdResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm GetSalesReceiptPositionById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetSalesReceiptPositionById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetSalesReceiptPositionByIdResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.SalesReceiptPositionsVm> GetSalesReceiptPositionByIdAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateLog", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateLogResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.LogVm CreateLog(Calnorel.Egaiska.Client.ServiceUtm.LogVm log);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateLog", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateLogResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.LogVm> CreateLogAsync(Calnorel.Egaiska.Client.ServiceUtm.LogVm log);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteLog", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteLogResponse")]
        void DeleteLog(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteLog", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteLogResponse")]
        System.Threading.Tasks.Task DeleteLogAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteOutdatedLogs", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteOutdatedLogsResponse")]
        void DeleteOutdatedLogs(int rotate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteOutdatedLogs", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteOutdatedLogsResponse")]
        System.Threading.Tasks.Task DeleteOutdatedLogsAsync(int rotate);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForCompany", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForCompanyResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.LogVm[] GetLogsForCompany(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForCompany", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForCompanyResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.LogVm[]> GetLogsForCompanyAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForPeriod", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForPeriodResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.LogVm[] GetLogsForPeriod(System.DateTime start, System.DateTime end, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForPeriod", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForPeriodResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.LogVm[]> GetLogsForPeriodAsync(System.DateTime start, System.DateTime end, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForCompanyByLevelOfLogging", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForCompanyByLevelOfLoggingResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.LogVm[] GetLogsForCompanyByLevelOfLogging(int companyId, string[] levelOfLogging);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForCompanyByLevelOfLogging", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForCompanyByLevelOfLoggingResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.LogVm[]> GetLogsForCompanyByLevelOfLoggingAsync(int companyId, string[] levelOfLogging);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForPeriodAndLevel", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForPeriodAndLevelResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.LogVm[] GetLogsForPeriodAndLevel(int skip, int take, System.DateTime start, System.DateTime end, string[] levelOfLogging, System.Nullable<int> companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForPeriodAndLevel", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForPeriodAndLevelResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.LogVm[]> GetLogsForPeriodAndLevelAsync(int skip, int take, System.DateTime start, System.DateTime end, string[] levelOfLogging, System.Nullable<int> companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogByIdResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.LogVm GetLogById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogByIdResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.LogVm> GetLogByIdAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForPeriodPage", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForPeriodPageResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.LogVm[] GetLogsForPeriodPage(int skip, int take, System.DateTime start, System.DateTime end, System.Nullable<int> companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForPeriodPage", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForPeriodPageResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.LogVm[]> GetLogsForPeriodPageAsync(int skip, int take, System.DateTime start, System.DateTime end, System.Nullable<int> companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForCompanyByLevelOfLoggin" +
            "gPage", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForCompanyByLevelOfLoggingPageResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.LogVm[] GetLogsForCompanyByLevelOfLoggingPage(int skip, int take, int companyId, string[] levelOfLogging);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForCompanyByLevelOfLoggin" +
            "gPage", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsForCompanyByLevelOfLoggingPageResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.LogVm[]> GetLogsForCompanyByLevelOfLoggingPageAsync(int skip, int take, int companyId, string[] levelOfLogging);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsCountResponse")]
        int GetLogsCount(string[] filter, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsCountResponse")]
        System.Threading.Tasks.Task<int> GetLogsCountAsync(string[] filter, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsCountByPeriod", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsCountByPeriodResponse")]
        int GetLogsCountByPeriod(System.DateTime start, System.DateTime end, System.Nullable<int> companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsCountByPeriod", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsCountByPeriodResponse")]
        System.Threading.Tasks.Task<int> GetLogsCountByPeriodAsync(System.DateTime start, System.DateTime end, System.Nullable<int> companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsCountByPeriodAndLevel", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsCountByPeriodAndLevelResponse")]
        int GetLogsCountByPeriodAndLevel(System.DateTime start, System.DateTime end, string[] levels);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsCountByPeriodAndLevel", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLogsCountByPeriodAndLevelResponse")]
        System.Threading.Tasks.Task<int> GetLogsCountByPeriodAndLevelAsync(System.DateTime start, System.DateTime end, string[] levels);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateProducer", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateProducerResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ProducerVm CreateProducer(Calnorel.Egaiska.Client.ServiceUtm.ProducerVm producer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateProducer", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateProducerResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProducerVm> CreateProducerAsync(Calnorel.Egaiska.Client.ServiceUtm.ProducerVm producer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProducers", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProducersResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ProducerVm[] GetProducers();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProducers", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProducersResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProducerVm[]> GetProducersAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProducerById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProducerByIdResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ProducerVm GetProducerById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProducerById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProducerByIdResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProducerVm> GetProducerByIdAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateImporter", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateImporterResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ImporterVm CreateImporter(Calnorel.Egaiska.Client.ServiceUtm.ImporterVm importer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateImporter", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateImporterResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ImporterVm> CreateImporterAsync(Calnorel.Egaiska.Client.ServiceUtm.ImporterVm importer);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetImporters", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetImportersResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ImporterVm[] GetImporters();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetImporters", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetImportersResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ImporterVm[]> GetImportersAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetImporterById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetImporterByIdResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ImporterVm GetImporterById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetImporterById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetImporterByIdResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ImporterVm> GetImporterByIdAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCountCodeWeight", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCountCodeWeightResponse")]
        int GetCountCodeWeight();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCountCodeWeight", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCountCodeWeightResponse")]
        System.Threading.Tasks.Task<int> GetCountCodeWeightAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateCodeWeight", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateCodeWeightResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm CreateCodeWeight(Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm codeWeightProductVm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateCodeWeight", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateCodeWeightResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm> CreateCodeWeightAsync(Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm codeWeightProductVm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateCodeWeight", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateCodeWeightResponse")]
        void UpdateCodeWeight(Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm codeWeightProductVm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateCodeWeight", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateCodeWeightResponse")]
        System.Threading.Tasks.Task UpdateCodeWeightAsync(Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm codeWeightProductVm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteCodeWeight", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteCodeWeightResponse")]
        void DeleteCodeWeight(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteCodeWeight", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteCodeWeightResponse")]
        System.Threading.Tasks.Task DeleteCodeWeightAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCodesWeightProducts", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCodesWeightProductsResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm[] GetCodesWeightProducts();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCodesWeightProducts", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCodesWeightProductsResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm[]> GetCodesWeightProductsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCodesWeightProductsSkip", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCodesWeightProductsSkipResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm[] GetCodesWeightProductsSkip(int skip, int take);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCodesWeightProductsSkip", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCodesWeightProductsSkipResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm[]> GetCodesWeightProductsSkipAsync(int skip, int take);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCodeWeightProduct", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCodeWeightProductResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm GetCodeWeightProduct(Calnorel.Egaiska.Client.ServiceUtm.ProductVm product);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCodeWeightProduct", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCodeWeightProductResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CodeWeightProductVm> GetCodeWeightProductAsync(Calnorel.Egaiska.Client.ServiceUtm.ProductVm product);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateBonusCard", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateBonusCardResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm CreateBonusCard(Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm card);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateBonusCard", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateBonusCardResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm> CreateBonusCardAsync(Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm card);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateBonusCardByBarcode", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateBonusCardByBarcodeResponse")]
        void UpdateBonusCardByBarcode(Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm card);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateBonusCardByBarcode", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateBonusCardByBarcodeResponse")]
        System.Threading.Tasks.Task UpdateBonusCardByBarcodeAsync(Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm card);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteBonusCard", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteBonusCardResponse")]
        void DeleteBonusCard(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteBonusCard", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteBonusCardResponse")]
        System.Threading.Tasks.Task DeleteBonusCardAsync(System.Guid id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/FindBonusCardByBarcode", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/FindBonusCardByBarcodeResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm FindBonusCardByBarcode(string barcode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/FindBonusCardByBarcode", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/FindBonusCardByBarcodeResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm> FindBonusCardByBarcodeAsync(string barcode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetBonusCards", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetBonusCardsResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm[] GetBonusCards(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetBonusCards", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetBonusCardsResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.BonusCardVm[]> GetBonusCardsAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetBonusCardCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetBonusCardCountResponse")]
        int GetBonusCardCount(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetBonusCardCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetBonusCardCountResponse")]
        System.Threading.Tasks.Task<int> GetBonusCardCountAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DepartmentCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DepartmentCountResponse")]
        int DepartmentCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DepartmentCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DepartmentCountResponse")]
        System.Threading.Tasks.Task<int> DepartmentCountAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateDepartment", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateDepartmentResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm CreateDepartment(Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm department);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateDepartment", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateDepartmentResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm> CreateDepartmentAsync(Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm department);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateDepartment", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateDepartmentResponse")]
        void UpdateDepartment(Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm card);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateDepartment", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateDepartmentResponse")]
        System.Threading.Tasks.Task UpdateDepartmentAsync(Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm card);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteDepartment", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteDepartmentResponse")]
        void DeleteDepartment(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteDepartment", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteDepartmentResponse")]
        System.Threading.Tasks.Task DeleteDepartmentAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDepartmentById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDepartmentByIdResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm GetDepartmentById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDepartmentById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDepartmentByIdResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm> GetDepartmentByIdAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDepartmentList", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDepartmentListResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm[] GetDepartmentList();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDepartmentList", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDepartmentListResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm[]> GetDepartmentListAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDepartmentListSkip", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDepartmentListSkipResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm[] GetDepartmentListSkip(int skip, int take, string sortProperty);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDepartmentListSkip", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDepartmentListSkipResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm[]> GetDepartmentListSkipAsync(int skip, int take, string sortProperty);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDepartmentListByCompanyId", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDepartmentListByCompanyIdResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm[] GetDepartmentListByCompanyId(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDepartmentListByCompanyId", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDepartmentListByCompanyIdResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.DepartmentVm[]> GetDepartmentListByCompanyIdAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ProductGroupsCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ProductGroupsCountResponse")]
        int ProductGroupsCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ProductGroupsCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ProductGroupsCountResponse")]
        System.Threading.Tasks.Task<int> ProductGroupsCountAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetOrphanedDocumentsCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetOrphanedDocumentsCountResponse")]
        int GetOrphanedDocumentsCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetOrphanedDocumentsCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetOrphanedDocumentsCountResponse")]
        System.Threading.Tasks.Task<int> GetOrphanedDocumentsCountAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDocumentListCountByCompany", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDocumentListCountByCompanyResponse")]
        int GetDocumentListCountByCompany(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDocumentListCountByCompany", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDocumentListCountByCompanyResponse")]
        System.Threading.Tasks.Task<int> GetDocumentListCountByCompanyAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDocumentListCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDocumentListCountResponse")]
        int GetDocumentListCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDocumentListCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDocumentListCountResponse")]
        System.Threading.Tasks.Task<int> GetDocumentListCountAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDocumentList", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDocumentListResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.DocumentListItemVm[] GetDocumentList(int skip, int take, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDocumentList", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDocumentListResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.DocumentListItemVm[]> GetDocumentListAsync(int skip, int take, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDocumentListByParams", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDocumentListByParamsResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.DocumentListItemVm[] GetDocumentListByParams(System.DateTime Begdate, System.DateTime Enddate, string DocumentType, string utmdocnum, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDocumentListByParams", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetDocumentListByParamsResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.DocumentListItemVm[]> GetDocumentListByParamsAsync(System.DateTime Begdate, System.DateTime Enddate, string DocumentType, string utmdocnum, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/AssignDocToCompany", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/AssignDocToCompanyResponse")]
        void AssignDocToCompany(int docId, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/AssignDocToCompany", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/AssignDocToCompanyResponse")]
        System.Threading.Tasks.Task AssignDocToCompanyAsync(int docId, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInvoiceListCountByCompany", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInvoiceListCountByCompanyResponse")]
        int GetInvoiceListCountByCompany(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInvoiceListCountByCompany", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInvoiceListCountByCompanyResponse")]
        System.Threading.Tasks.Task<int> GetInvoiceListCountByCompanyAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInvoiceListCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInvoiceListCountResponse")]
        int GetInvoiceListCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInvoiceListCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInvoiceListCountResponse")]
        System.Threading.Tasks.Task<int> GetInvoiceListCountAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInvoiceList", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInvoiceListResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.InvoiceListItemVm[] GetInvoiceList(int skip, int take, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInvoiceList", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInvoiceListResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.InvoiceListItemVm[]> GetInvoiceListAsync(int skip, int take, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInvoice", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInvoiceResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.InvoiceVm GetInvoice(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInvoice", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInvoiceResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.InvoiceVm> GetInvoiceAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/WayBillCanBeReturned", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/WayBillCanBeReturnedResponse")]
        bool WayBillCanBeReturned(int id, bool forceRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/WayBillCanBeReturned", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/WayBillCanBeReturnedResponse")]
        System.Threading.Tasks.Task<bool> WayBillCanBeReturnedAsync(int id, bool forceRequest);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/AcceptWayBillAct", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/AcceptWayBillActResponse")]
        void AcceptWayBillAct(int wayBillId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/AcceptWayBillAct", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/AcceptWayBillActResponse")]
        System.Threading.Tasks.Task AcceptWayBillActAsync(int wayBillId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RejectWayBillAct", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RejectWayBillActResponse")]
        void RejectWayBillAct(int wayBillId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RejectWayBillAct", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RejectWayBillActResponse")]
        System.Threading.Tasks.Task RejectWayBillActAsync(int wayBillId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateDiffWayBillAct", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateDiffWayBillActResponse")]
        void CreateDiffWayBillAct(Calnorel.Egaiska.Client.ServiceUtm.WayBillActVm wayBillAct);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateDiffWayBillAct", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateDiffWayBillActResponse")]
        System.Threading.Tasks.Task CreateDiffWayBillActAsync(Calnorel.Egaiska.Client.ServiceUtm.WayBillActVm wayBillAct);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ConfirmWayBillAct", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ConfirmWayBillActResponse")]
        void ConfirmWayBillAct(string wbRegId, string note, bool isConfirm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ConfirmWayBillAct", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ConfirmWayBillActResponse")]
        System.Threading.Tasks.Task ConfirmWayBillActAsync(string wbRegId, string note, bool isConfirm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/MarkWayBillAsNew", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/MarkWayBillAsNewResponse")]
        void MarkWayBillAsNew(int wayBillId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/MarkWayBillAsNew", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/MarkWayBillAsNewResponse")]
        System.Threading.Tasks.Task MarkWayBillAsNewAsync(int wayBillId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/MarkWayBillAsAcceptedAndConfirm" +
            "ed", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/MarkWayBillAsAcceptedAndConfirmedResponse")]
        void MarkWayBillAsAcceptedAndConfirmed(int wayBillId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/MarkWayBillAsAcceptedAndConfirm" +
            "ed", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/MarkWayBillAsAcceptedAndConfirmedResponse")]
        System.Threading.Tasks.Task MarkWayBillAsAcceptedAndConfirmedAsync(int wayBillId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/MarkWayBillAsRejectedAndConfirme" +
            "d", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/MarkWayBillAsRejectedAndConfirmedResponse")]
        void MarkWayBillAsRejectedAndConfirmed(int wayBillId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/MarkWayBillAsRejectedAndConfirme" +
            "d", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/MarkWayBillAsRejectedAndConfirmedResponse")]
        System.Threading.Tasks.Task MarkWayBillAsRejectedAndConfirmedAsync(int wayBillId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestRepealWB", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestRepealWBResponse")]
        void RequestRepealWB(int wayBillId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestRepealWB", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/RequestRepealWBResponse")]
        System.Threading.Tasks.Task RequestRepealWBAsync(int wayBillId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateWayBill", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateWayBillResponse")]
        void CreateWayBill(Calnorel.Egaiska.Client.ServiceUtm.OutInvoiceVm wayBill, int oldInvoiceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateWayBill", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateWayBillResponse")]
        System.Threading.Tasks.Task CreateWayBillAsync(Calnorel.Egaiska.Client.ServiceUtm.OutInvoiceVm wayBill, int oldInvoiceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetNextWayBillNumber", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetNextWayBillNumberResponse")]
        int GetNextWayBillNumber();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetNextWayBillNumber", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetNextWayBillNumberResponse")]
        System.Threading.Tasks.Task<int> GetNextWayBillNumberAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLoadPoints", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLoadPointsResponse")]
        string[] GetLoadPoints(int invoiceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLoadPoints", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetLoadPointsResponse")]
        System.Threading.Tasks.Task<string[]> GetLoadPointsAsync(int invoiceID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/QueryNoAnswerTTN", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/QueryNoAnswerTTNResponse")]
        void QueryNoAnswerTTN();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/QueryNoAnswerTTN", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/QueryNoAnswerTTNResponse")]
        System.Threading.Tasks.Task QueryNoAnswerTTNAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/QueryResendDoc", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/QueryResendDocResponse")]
        void QueryResendDoc(string wbRegId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/QueryResendDoc", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/QueryResendDocResponse")]
        System.Threading.Tasks.Task QueryResendDocAsync(string wbRegId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetUtmRegInfo", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetUtmRegInfoResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.UtmRegInfoVm GetUtmRegInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetUtmRegInfo", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetUtmRegInfoResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.UtmRegInfoVm> GetUtmRegInfoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetOriginalDocument", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetOriginalDocumentResponse")]
        string GetOriginalDocument(int docId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetOriginalDocument", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetOriginalDocumentResponse")]
        System.Threading.Tasks.Task<string> GetOriginalDocumentAsync(int docId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetUtmAddress", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetUtmAddressResponse")]
        string GetUtmAddress();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetUtmAddress", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetUtmAddressResponse")]
        System.Threading.Tasks.Task<string> GetUtmAddressAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SetUtmAddress", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SetUtmAddressResponse")]
        void SetUtmAddress(string utmAddr);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SetUtmAddress", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SetUtmAddressResponse")]
        System.Threading.Tasks.Task SetUtmAddressAsync(string utmAddr);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetUtmSettings", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetUtmSettingsResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.UtmSettingsVm GetUtmSettings();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetUtmSettings", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetUtmSettingsResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.UtmSettingsVm> GetUtmSettingsAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SetUtmSettings", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SetUtmSettingsResponse")]
        void SetUtmSettings(Calnorel.Egaiska.Client.ServiceUtm.UtmSettingsVm settings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SetUtmSettings", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SetUtmSettingsResponse")]
        System.Threading.Tasks.Task SetUtmSettingsAsync(Calnorel.Egaiska.Client.ServiceUtm.UtmSettingsVm settings);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductAlcById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductAlcByIdResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ProductVm GetProductAlcById(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductAlcById", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductAlcByIdResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductVm> GetProductAlcByIdAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductListCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductListCountResponse")]
        int GetProductListCount(string filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductListCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductListCountResponse")]
        System.Threading.Tasks.Task<int> GetProductListCountAsync(string filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductList", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductListResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ProductVm[] GetProductList(int skip, int take, string filter, string sortProperty);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductList", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductListResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductVm[]> GetProductListAsync(int skip, int take, string filter, string sortProperty);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductsByBarcode", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductsByBarcodeResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ProductVm[] GetProductsByBarcode(string barcode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductsByBarcode", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductsByBarcodeResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductVm[]> GetProductsByBarcodeAsync(string barcode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductByAlcCode", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductByAlcCodeResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ProductVm GetProductByAlcCode(string alcCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductByAlcCode", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductByAlcCodeResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductVm> GetProductByAlcCodeAsync(string alcCode);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetIndexFromProductList", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetIndexFromProductListResponse")]
        int GetIndexFromProductList(Calnorel.Egaiska.Client.ServiceUtm.ProductVm productVm, string filter, string sortProperty);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetIndexFromProductList", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetIndexFromProductListResponse")]
        System.Threading.Tasks.Task<int> GetIndexFromProductListAsync(Calnorel.Egaiska.Client.ServiceUtm.ProductVm productVm, string filter, string sortProperty);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateProduct", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateProductResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ProductVm CreateProduct(Calnorel.Egaiska.Client.ServiceUtm.ProductVm productVm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateProduct", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateProductResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductVm> CreateProductAsync(Calnorel.Egaiska.Client.ServiceUtm.ProductVm productVm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateProduct", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateProductResponse")]
        void UpdateProduct(Calnorel.Egaiska.Client.ServiceUtm.ProductVm productVm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateProduct", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateProductResponse")]
        System.Threading.Tasks.Task UpdateProductAsync(Calnorel.Egaiska.Client.ServiceUtm.ProductVm productVm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteProduct", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteProductResponse")]
        void DeleteProduct(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteProduct", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteProductResponse")]
        System.Threading.Tasks.Task DeleteProductAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateProductPriceByAlcCode", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateProductPriceByAlcCodeResponse")]
        void UpdateProductPriceByAlcCode(string alcCode, decimal price);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateProductPriceByAlcCode", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateProductPriceByAlcCodeResponse")]
        System.Threading.Tasks.Task UpdateProductPriceByAlcCodeAsync(string alcCode, decimal price);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/FillProductOfDatabaseInvoice", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/FillProductOfDatabaseInvoiceResponse")]
        int FillProductOfDatabaseInvoice(int skipDoc, int takeDoc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/FillProductOfDatabaseInvoice", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/FillProductOfDatabaseInvoiceResponse")]
        System.Threading.Tasks.Task<int> FillProductOfDatabaseInvoiceAsync(int skipDoc, int takeDoc);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/QueryProductsByAlcCode", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/QueryProductsByAlcCodeResponse")]
        void QueryProductsByAlcCode(string[] alcCodes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/QueryProductsByAlcCode", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/QueryProductsByAlcCodeResponse")]
        System.Threading.Tasks.Task QueryProductsByAlcCodeAsync(string[] alcCodes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/QueryProductsByInn", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/QueryProductsByInnResponse")]
        void QueryProductsByInn(string inn);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/QueryProductsByInn", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/QueryProductsByInnResponse")]
        System.Threading.Tasks.Task QueryProductsByInnAsync(string inn);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductListForWeigher", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductListForWeigherResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ProductVm[] GetProductListForWeigher();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductListForWeigher", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductListForWeigherResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductVm[]> GetProductListForWeigherAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductsByFilter", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductsByFilterResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ProductVm[] GetProductsByFilter(string filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductsByFilter", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductsByFilterResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductVm[]> GetProductsByFilterAsync(string filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductsWithGeneratedBarcode" +
            "", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductsWithGeneratedBarcodeResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ProductVm[] GetProductsWithGeneratedBarcode();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductsWithGeneratedBarcode" +
            "", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetProductsWithGeneratedBarcodeResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ProductVm[]> GetProductsWithGeneratedBarcodeAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateNewFsrarMark", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateNewFsrarMarkResponse")]
        Calnorel.Egaiska.Dto.Fsrar.FsrarMark CreateNewFsrarMark(string barcode, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateNewFsrarMark", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateNewFsrarMarkResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Dto.Fsrar.FsrarMark> CreateNewFsrarMarkAsync(string barcode, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/StartCateringWriteOff", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/StartCateringWriteOffResponse")]
        void StartCateringWriteOff(Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffInfoVm info);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/StartCateringWriteOff", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/StartCateringWriteOffResponse")]
        System.Threading.Tasks.Task StartCateringWriteOffAsync(Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffInfoVm info);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/StopCateringWriteOff", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/StopCateringWriteOffResponse")]
        void StopCateringWriteOff(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/StopCateringWriteOff", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/StopCateringWriteOffResponse")]
        System.Threading.Tasks.Task StopCateringWriteOffAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCateringWriteOffItems", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCateringWriteOffItemsResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffItemVm[] GetCateringWriteOffItems(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCateringWriteOffItems", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCateringWriteOffItemsResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffItemVm[]> GetCateringWriteOffItemsAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SaveCateringWriteOffItems", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SaveCateringWriteOffItemsResponse")]
        void SaveCateringWriteOffItems(int companyId, Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffItemVm[] items);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SaveCateringWriteOffItems", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SaveCateringWriteOffItemsResponse")]
        System.Threading.Tasks.Task SaveCateringWriteOffItemsAsync(int companyId, Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffItemVm[] items);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCateringWriteOffState", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCateringWriteOffStateResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffStateVm GetCateringWriteOffState(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCateringWriteOffState", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCateringWriteOffStateResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffStateVm> GetCateringWriteOffStateAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/VerifyWriteOffItems", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/VerifyWriteOffItemsResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffItemVm[] VerifyWriteOffItems(int companyId, Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffItemVm[] items);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/VerifyWriteOffItems", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/VerifyWriteOffItemsResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffItemVm[]> VerifyWriteOffItemsAsync(int companyId, Calnorel.Egaiska.Client.ServiceUtm.CateringWriteOffItemVm[] items);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ValidateProducts", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ValidateProductsResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.InventoryItemVm[] ValidateProducts(string[] alcoCodes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ValidateProducts", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ValidateProductsResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.InventoryItemVm[]> ValidateProductsAsync(string[] alcoCodes);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/StartInventory", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/StartInventoryResponse")]
        void StartInventory(Calnorel.Egaiska.Client.ServiceUtm.InventoryInfoVm info);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/StartInventory", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/StartInventoryResponse")]
        System.Threading.Tasks.Task StartInventoryAsync(Calnorel.Egaiska.Client.ServiceUtm.InventoryInfoVm info);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ConfirmInventoryDocs", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ConfirmInventoryDocsResponse")]
        void ConfirmInventoryDocs(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ConfirmInventoryDocs", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/ConfirmInventoryDocsResponse")]
        System.Threading.Tasks.Task ConfirmInventoryDocsAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInventoryPlan", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInventoryPlanResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.InventoryPlanItemVm[] GetInventoryPlan(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInventoryPlan", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInventoryPlanResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.InventoryPlanItemVm[]> GetInventoryPlanAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInventoryState", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInventoryStateResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.InventoryStateVm GetInventoryState(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInventoryState", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetInventoryStateResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.InventoryStateVm> GetInventoryStateAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetActualRests", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetActualRestsResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.InventoryItemVm[] GetActualRests(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetActualRests", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetActualRestsResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.InventoryItemVm[]> GetActualRestsAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CancelInventory", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CancelInventoryResponse")]
        void CancelInventory(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CancelInventory", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CancelInventoryResponse")]
        System.Threading.Tasks.Task CancelInventoryAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetJournalEntriesCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetJournalEntriesCountResponse")]
        int GetJournalEntriesCount(System.DateTime start, System.DateTime end, string filter, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetJournalEntriesCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetJournalEntriesCountResponse")]
        System.Threading.Tasks.Task<int> GetJournalEntriesCountAsync(System.DateTime start, System.DateTime end, string filter, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetJournalEntries", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetJournalEntriesResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.JournalEntryVm[] GetJournalEntries(System.DateTime start, System.DateTime end, string filter, int skip, int take, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetJournalEntries", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetJournalEntriesResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.JournalEntryVm[]> GetJournalEntriesAsync(System.DateTime start, System.DateTime end, string filter, int skip, int take, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateJournalEntry", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateJournalEntryResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.JournalEntryVm CreateJournalEntry(Calnorel.Egaiska.Client.ServiceUtm.JournalEntryVm data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateJournalEntry", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateJournalEntryResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.JournalEntryVm> CreateJournalEntryAsync(Calnorel.Egaiska.Client.ServiceUtm.JournalEntryVm data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateJournalEntry", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateJournalEntryResponse")]
        void UpdateJournalEntry(Calnorel.Egaiska.Client.ServiceUtm.JournalEntryVm data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateJournalEntry", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateJournalEntryResponse")]
        System.Threading.Tasks.Task UpdateJournalEntryAsync(Calnorel.Egaiska.Client.ServiceUtm.JournalEntryVm data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteJournalEntry", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteJournalEntryResponse")]
        void DeleteJournalEntry(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteJournalEntry", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteJournalEntryResponse")]
        System.Threading.Tasks.Task DeleteJournalEntryAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetJournalProductProdEntriesCoun" +
            "t", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetJournalProductProdEntriesCountResponse")]
        int GetJournalProductProdEntriesCount(System.DateTime start, System.DateTime end, string filter, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetJournalProductProdEntriesCoun" +
            "t", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetJournalProductProdEntriesCountResponse")]
        System.Threading.Tasks.Task<int> GetJournalProductProdEntriesCountAsync(System.DateTime start, System.DateTime end, string filter, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetJournalProductProdEntries", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetJournalProductProdEntriesResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.JournalProductProdEntryVm[] GetJournalProductProdEntries(System.DateTime start, System.DateTime end, string filter, int skip, int take, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetJournalProductProdEntries", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetJournalProductProdEntriesResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.JournalProductProdEntryVm[]> GetJournalProductProdEntriesAsync(System.DateTime start, System.DateTime end, string filter, int skip, int take, int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateJournalProductProdEntry", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateJournalProductProdEntryResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.JournalProductProdEntryVm CreateJournalProductProdEntry(Calnorel.Egaiska.Client.ServiceUtm.JournalProductProdEntryVm data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateJournalProductProdEntry", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateJournalProductProdEntryResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.JournalProductProdEntryVm> CreateJournalProductProdEntryAsync(Calnorel.Egaiska.Client.ServiceUtm.JournalProductProdEntryVm data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateJournalProductProdEntry", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateJournalProductProdEntryResponse")]
        void UpdateJournalProductProdEntry(Calnorel.Egaiska.Client.ServiceUtm.JournalProductProdEntryVm data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateJournalProductProdEntry", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateJournalProductProdEntryResponse")]
        System.Threading.Tasks.Task UpdateJournalProductProdEntryAsync(Calnorel.Egaiska.Client.ServiceUtm.JournalProductProdEntryVm data);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteJournalProductProdEntry", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteJournalProductProdEntryResponse")]
        void DeleteJournalProductProdEntry(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteJournalProductProdEntry", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteJournalProductProdEntryResponse")]
        System.Threading.Tasks.Task DeleteJournalProductProdEntryAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCompaniesCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCompaniesCountResponse")]
        int GetCompaniesCount();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCompaniesCount", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCompaniesCountResponse")]
        System.Threading.Tasks.Task<int> GetCompaniesCountAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCompanyInfo", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCompanyInfoResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm GetCompanyInfo(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCompanyInfo", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCompanyInfoResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm> GetCompanyInfoAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCompanyInfoByFsrarId", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCompanyInfoByFsrarIdResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm GetCompanyInfoByFsrarId(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCompanyInfoByFsrarId", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCompanyInfoByFsrarIdResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm> GetCompanyInfoByFsrarIdAsync(string id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/Create", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm Create(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm CompanyInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/Create", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/CreateResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm> CreateAsync(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm CompanyInfo);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SetCompanyInfo", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SetCompanyInfoResponse")]
        void SetCompanyInfo(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyVm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SetCompanyInfo", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SetCompanyInfoResponse")]
        System.Threading.Tasks.Task SetCompanyInfoAsync(Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm companyVm);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteCompanyInfo", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteCompanyInfoResponse")]
        void DeleteCompanyInfo(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteCompanyInfo", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteCompanyInfoResponse")]
        System.Threading.Tasks.Task DeleteCompanyInfoAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCompanies", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCompaniesResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm[] GetCompanies();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCompanies", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCompaniesResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CompanyInfoVm[]> GetCompaniesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendReceipt", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendReceiptResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.ReceiptVm.UtmReply SendReceipt(Calnorel.Egaiska.Client.ServiceUtm.ReceiptVm receipt, bool isRefund);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendReceipt", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SendReceiptResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.ReceiptVm.UtmReply> SendReceiptAsync(Calnorel.Egaiska.Client.ServiceUtm.ReceiptVm receipt, bool isRefund);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCashRegistersList", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCashRegistersListResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm[] GetCashRegistersList(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCashRegistersList", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCashRegistersListResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm[]> GetCashRegistersListAsync(int companyId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCashRegisterByNumber", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCashRegisterByNumberResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm GetCashRegisterByNumber(string number);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCashRegisterByNumber", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCashRegisterByNumberResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm> GetCashRegisterByNumberAsync(string number);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCashRegistersListByFsrarId", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCashRegistersListByFsrarIdResponse")]
        Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm[] GetCashRegistersListByFsrarId(string fsrarId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCashRegistersListByFsrarId", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/GetCashRegistersListByFsrarIdResponse")]
        System.Threading.Tasks.Task<Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm[]> GetCashRegistersListByFsrarIdAsync(string fsrarId);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateCashRegister", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateCashRegisterResponse")]
        void UpdateCashRegister(Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm register);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateCashRegister", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/UpdateCashRegisterResponse")]
        System.Threading.Tasks.Task UpdateCashRegisterAsync(Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm register);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteCashRegister", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteCashRegisterResponse")]
        void DeleteCashRegister(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteCashRegister", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/DeleteCashRegisterResponse")]
        System.Threading.Tasks.Task DeleteCashRegisterAsync(int id);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SetCurrentReceiptNumber", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SetCurrentReceiptNumberResponse")]
        void SetCurrentReceiptNumber(int cashRegisterId, int receiptNumber);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SetCurrentReceiptNumber", ReplyAction="http://Calnorel.DocAssist.ServiceUtm/ServiceUtm/SetCurrentReceiptNumberResponse")]
        System.Threading.Tasks.Task SetCurrentReceiptNumberAsync(int cashRegisterId, int receiptNumber);
    }
}
