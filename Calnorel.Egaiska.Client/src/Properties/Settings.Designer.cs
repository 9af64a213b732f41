namespace Calnorel.Egaiska.Client.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool AreTermsAccepted {
            get {
                return ((bool)(this["AreTermsAccepted"]));
            }
            set {
                this["AreTermsAccepted"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CashierChangePrices {
            get {
                return ((bool)(this["CashierChangePrices"]));
            }
            set {
                this["CashierChangePrices"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool CashierFormMaximize {
            get {
                return ((bool)(this["CashierFormMaximize"]));
            }
            set {
                this["CashierFormMaximize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool CheckForUpdate {
            get {
                return ((bool)(this["CheckForUpdate"]));
            }
            set {
                this["CheckForUpdate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataBaseVersionClient {
            get {
                return ((string)(this["DataBaseVersionClient"]));
            }
            set {
                this["DataBaseVersionClient"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataBaseVersionInstallation {
            get {
                return ((string)(this["DataBaseVersionInstallation"]));
            }
            set {
                this["DataBaseVersionInstallation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DataBaseVersionServer {
            get {
                return ((string)(this["DataBaseVersionServer"]));
            }
            set {
                this["DataBaseVersionServer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string Deadline {
            get {
                return ((string)(this["Deadline"]));
            }
            set {
                this["Deadline"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("01/01/0001 00:00:00")]
        public global::System.DateTime FirstStart {
            get {
                return ((global::System.DateTime)(this["FirstStart"]));
            }
            set {
                this["FirstStart"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool GenerateBeerCheck {
            get {
                return ((bool)(this["GenerateBeerCheck"]));
            }
            set {
                this["GenerateBeerCheck"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int History {
            get {
                return ((int)(this["History"]));
            }
            set {
                this["History"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("01/01/0001 00:00:00")]
        public global::System.DateTime InstalledDate {
            get {
                return ((global::System.DateTime)(this["InstalledDate"]));
            }
            set {
                this["InstalledDate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string InstalledVersion {
            get {
                return ((string)(this["InstalledVersion"]));
            }
            set {
                this["InstalledVersion"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsCheckFillProduct {
            get {
                return ((bool)(this["IsCheckFillProduct"]));
            }
            set {
                this["IsCheckFillProduct"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsCorrectEmailSettings {
            get {
                return ((bool)(this["IsCorrectEmailSettings"]));
            }
            set {
                this["IsCorrectEmailSettings"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsDemo {
            get {
                return ((bool)(this["IsDemo"]));
            }
            set {
                this["IsDemo"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsPossibleUpdate {
            get {
                return ((bool)(this["IsPossibleUpdate"]));
            }
            set {
                this["IsPossibleUpdate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsSaleProductFreePrice {
            get {
                return ((bool)(this["IsSaleProductFreePrice"]));
            }
            set {
                this["IsSaleProductFreePrice"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsSendNotifications {
            get {
                return ((bool)(this["IsSendNotifications"]));
            }
            set {
                this["IsSendNotifications"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool IsShowBanner {
            get {
                return ((bool)(this["IsShowBanner"]));
            }
            set {
                this["IsShowBanner"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int KKMFirstCompany {
            get {
                return ((int)(this["KKMFirstCompany"]));
            }
            set {
                this["KKMFirstCompany"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int KKMFirstDepartment {
            get {
                return ((int)(this["KKMFirstDepartment"]));
            }
            set {
                this["KKMFirstDepartment"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KKMFirstProductType {
            get {
                return ((int)(this["KKMFirstProductType"]));
            }
            set {
                this["KKMFirstProductType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KKMSecondCompany {
            get {
                return ((int)(this["KKMSecondCompany"]));
            }
            set {
                this["KKMSecondCompany"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int KKMSecondDepartment {
            get {
                return ((int)(this["KKMSecondDepartment"]));
            }
            set {
                this["KKMSecondDepartment"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int KKMSecondProductType {
            get {
                return ((int)(this["KKMSecondProductType"]));
            }
            set {
                this["KKMSecondProductType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("01/01/0001 00:00:00")]
        public global::System.DateTime LastCheckUpdate {
            get {
                return ((global::System.DateTime)(this["LastCheckUpdate"]));
            }
            set {
                this["LastCheckUpdate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("01/01/0001 00:00:00")]
        public global::System.DateTime LatestNewsFeed {
            get {
                return ((global::System.DateTime)(this["LatestNewsFeed"]));
            }
            set {
                this["LatestNewsFeed"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("23:00:00")]
        public global::System.TimeSpan LimitTimeOfSaleMax {
            get {
                return ((global::System.TimeSpan)(this["LimitTimeOfSaleMax"]));
            }
            set {
                this["LimitTimeOfSaleMax"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("08:00:00")]
        public global::System.TimeSpan LimitTimeOfSaleMin {
            get {
                return ((global::System.TimeSpan)(this["LimitTimeOfSaleMin"]));
            }
            set {
                this["LimitTimeOfSaleMin"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Egaiska.Client.log")]
        public string LogPath {
            get {
                return ((string)(this["LogPath"]));
            }
            set {
                this["LogPath"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MessageTextEmail {
            get {
                return ((string)(this["MessageTextEmail"]));
            }
            set {
                this["MessageTextEmail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("None")]
        public string MethodDivision {
            get {
                return ((string)(this["MethodDivision"]));
            }
            set {
                this["MethodDivision"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool Notify {
            get {
                return ((bool)(this["Notify"]));
            }
            set {
                this["Notify"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PackageName {
            get {
                return ((string)(this["PackageName"]));
            }
            set {
                this["PackageName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Backup/")]
        public string PathToBackup {
            get {
                return ((string)(this["PathToBackup"]));
            }
            set {
                this["PathToBackup"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Barcode/")]
        public string PathToBarcode {
            get {
                return ((string)(this["PathToBarcode"]));
            }
            set {
                this["PathToBarcode"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Updates/Backup/")]
        public string PathToUpdateBackup {
            get {
                return ((string)(this["PathToUpdateBackup"]));
            }
            set {
                this["PathToUpdateBackup"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Updates/Download/")]
        public string PathToUpdateDownload {
            get {
                return ((string)(this["PathToUpdateDownload"]));
            }
            set {
                this["PathToUpdateDownload"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Entrance")]
        public string PeriadicityCheckUpdate {
            get {
                return ((string)(this["PeriadicityCheckUpdate"]));
            }
            set {
                this["PeriadicityCheckUpdate"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int PeriodicityNewsDisplay {
            get {
                return ((int)(this["PeriodicityNewsDisplay"]));
            }
            set {
                this["PeriodicityNewsDisplay"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool PermissionToCollectStatistics {
            get {
                return ((bool)(this["PermissionToCollectStatistics"]));
            }
            set {
                this["PermissionToCollectStatistics"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("80")]
        public int ReceiptMaxWidth {
            get {
                return ((int)(this["ReceiptMaxWidth"]));
            }
            set {
                this["ReceiptMaxWidth"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("01/01/0001 00:00:00")]
        public global::System.DateTime ReleaseDataClient {
            get {
                return ((global::System.DateTime)(this["ReleaseDataClient"]));
            }
            set {
                this["ReleaseDataClient"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("01/01/0001 00:00:00")]
        public global::System.DateTime ReleaseDataServer {
            get {
                return ((global::System.DateTime)(this["ReleaseDataServer"]));
            }
            set {
                this["ReleaseDataServer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ReleaseNotes {
            get {
                return ((string)(this["ReleaseNotes"]));
            }
            set {
                this["ReleaseNotes"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int Rotation {
            get {
                return ((int)(this["Rotation"]));
            }
            set {
                this["Rotation"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SenderEmail {
            get {
                return ((string)(this["SenderEmail"]));
            }
            set {
                this["SenderEmail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SenderPassword {
            get {
                return ((string)(this["SenderPassword"]));
            }
            set {
                this["SenderPassword"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8701/ServiceUtm")]
        public string ServiceAddress {
            get {
                return ((string)(this["ServiceAddress"]));
            }
            set {
                this["ServiceAddress"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SettingsBonusCard {
            get {
                return ((string)(this["SettingsBonusCard"]));
            }
            set {
                this["SettingsBonusCard"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("localhost")]
        public string SmtpHost {
            get {
                return ((string)(this["SmtpHost"]));
            }
            set {
                this["SmtpHost"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2525")]
        public int SmtpPort {
            get {
                return ((int)(this["SmtpPort"]));
            }
            set {
                this["SmtpPort"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool SmtpSsl {
            get {
                return ((bool)(this["SmtpSsl"]));
            }
            set {
                this["SmtpSsl"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("30")]
        public int StorageTimeBackup {
            get {
                return ((int)(this["StorageTimeBackup"]));
            }
            set {
                this["StorageTimeBackup"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SubjectEmail {
            get {
                return ((string)(this["SubjectEmail"]));
            }
            set {
                this["SubjectEmail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TaxType {
            get {
                return ((int)(this["TaxType"]));
            }
            set {
                this["TaxType"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int TimerToBackup {
            get {
                return ((int)(this["TimerToBackup"]));
            }
            set {
                this["TimerToBackup"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0")]
        public int TypeBackup {
            get {
                return ((int)(this["TypeBackup"]));
            }
            set {
                this["TypeBackup"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Nope")]
        public string TypeBonusCard {
            get {
                return ((string)(this["TypeBonusCard"]));
            }
            set {
                this["TypeBonusCard"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://localhost:8089")]
        public string UrlUpdateServer {
            get {
                return ((string)(this["UrlUpdateServer"]));
            }
            set {
                this["UrlUpdateServer"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseMoreKKM {
            get {
                return ((bool)(this["UseMoreKKM"]));
            }
            set {
                this["UseMoreKKM"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UserEmail {
            get {
                return ((string)(this["UserEmail"]));
            }
            set {
                this["UserEmail"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VersionClient {
            get {
                return ((string)(this["VersionClient"]));
            }
            set {
                this["VersionClient"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string VersionServer {
            get {
                return ((string)(this["VersionServer"]));
            }
            set {
                this["VersionServer"] = value;
            }
        }
    }
}
