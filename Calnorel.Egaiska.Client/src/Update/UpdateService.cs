/*
 * Keeps update state in Settings.Default, which every method here reads or writes and then saves.
 * The constructor records the installed version, write time and database version from the running
 * assembly. It then finds the newest downloaded installer and lists the backed-up installers with
 * versions read from their MSI Property tables. The server methods fetch update info,
 * forced-update flags and news, and post statistics. UpdateApplication and RevertApplication
 * launch an installer and then end this process, so no code after them runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.Utils;
using MessageBox = System.Windows.Forms.MessageBox;
using Newtonsoft.Json.Linq;

using MessageBoxButtons = System.Windows.Forms.MessageBoxButtons;
using MessageBoxIcon = System.Windows.Forms.MessageBoxIcon;

namespace Calnorel.Egaiska.Client.Update
{
    /// <summary>
    /// Класс UpdateInfo
    /// </summary>
    public class UpdateInfo
    {
        /// <summary>
        /// Filled from the same-named keys of updateinfo.json. Missing keys become empty strings,
        /// and a missing Date becomes DateTime.MinValue through Convert.ToDateTime.
        /// </summary>
        public string Version { get; set; }
        public string Package { get; set; }
        public DateTime Date { get; set; }
        public string ReleaseNotes { get; set; }
        public string DataBaseVersionServer { get; set; }
    }

    public class UpdateService
    {
        private UpdateInfo _updateInfo { get; set; }
        /// <summary>
        /// Filled once by the constructor from the backup folder, one entry per installer found
        /// there.
        /// </summary>
        public List<UpdateListBoxItem> Items { get; } = new List<UpdateListBoxItem>();

        /// <summary>
        /// These Windows Installer API imports let GetProperiesMsiPackadge read a package's
        /// Property table without installing it.
        /// </summary>
        [DllImport("msi.dll", SetLastError = true)]
        private static extern uint MsiOpenDatabase(string szDatabasePath, IntPtr phPersist, out IntPtr phDatabase);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiDatabaseOpenViewW(IntPtr hDatabase, [MarshalAs(UnmanagedType.LPWStr)] string szQuery, out IntPtr phView);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiViewExecute(IntPtr hView, IntPtr hRecord);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern uint MsiViewFetch(IntPtr hView, out IntPtr hRecord);

        [DllImport("msi.dll", CharSet = CharSet.Unicode)]
        private static extern int MsiRecordGetString(IntPtr hRecord, int iField, [Out] StringBuilder szValueBuf, ref int pcchValueBuf);

        [DllImport("msi.dll", ExactSpelling = true)]
        private static extern IntPtr MsiCreateRecord(uint cParams);

        [DllImport("msi.dll", ExactSpelling = true)]
        private static extern uint MsiCloseHandle(IntPtr hAny);
  
        /// <summary>
        /// Конструктор
        /// </summary>
        public UpdateService()
        {
            // The assembly version is stored as text so that IsNewerThan and IsEqualsVersion can
            // parse it later against server and backup versions.
            Settings.Default.InstalledVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            var localFilePath = Assembly.GetExecutingAssembly().Location;
            // Location can be empty or null for assemblies not loaded from a file, so the write
            // time is read only when a path exists.
            if (localFilePath != null)
                Settings.Default.InstalledDate = File.GetLastWriteTimeUtc(localFilePath);
            object[] customAttributes2 = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyMetadataAttribute), false);
            AssemblyMetadataAttribute assemblyMetadataAttribute = null;
            // Only the first AssemblyMetadataAttribute is used, whatever its key.
            // RevertApplication compares its value with a backup's database version.
            if (customAttributes2.Length != 0)
            {
                assemblyMetadataAttribute = (customAttributes2[0] as AssemblyMetadataAttribute);
            }
            if (assemblyMetadataAttribute != null)
            {
                Settings.Default.DataBaseVersionInstallation = assemblyMetadataAttribute.Value;
            }
            // The newest download must be found before the backup list is built, and Save persists
            // both results together.
            GetLastVersionToClient();
            GetBackUpAssemblies();
            Settings.Default.Save();
        }

        /// <summary>
        /// Функция получения последней версии с сервера
        /// </summary>
        public async Task GetLastVersionToUpdateServer()
        {
            // The overlay is shown non-blocking so the form stays responsive while the request
            // runs on a worker thread.
            var httpln = new HttpClient();
            var loadingOverlay = new PleaseWaitForm(Program.UpdateForm);
            loadingOverlay.ShowNonblockingDialog();
            try
            {
                await Task.Run(() => {
              
                        // The call blocks on .Result inside Task.Run, so a network failure arrives
                        // as an AggregateException.
                        var fileInfo = JObject.Parse(httpln.GetStringAsync(Settings.Default.UrlUpdateServer + "/updateinfo.json").Result);
                        _updateInfo = new UpdateInfo
                        {
                            Package = fileInfo["Package"]?.ToString() ?? "",
                            Version = fileInfo["Version"]?.ToString() ?? "",
                            ReleaseNotes = fileInfo["ReleaseNotes"]?.ToString() ?? "",
                            DataBaseVersionServer = fileInfo["DataBaseVersionServer"]?.ToString() ?? "",
                            Date = Convert.ToDateTime(fileInfo["Date"]?.ToString())
                        };
                        if (_updateInfo == null)
                        {
                            Settings.Default.ReleaseDataServer = DateTime.MinValue;
                            Settings.Default.VersionServer = " - ";
                            Settings.Default.ReleaseNotes = " - ";
                            Settings.Default.DataBaseVersionServer = " - ";
                            Settings.Default.PackageName = " - ";
                        }
                        else
                        {
                            Settings.Default.ReleaseDataServer = _updateInfo.Date;
                            Settings.Default.VersionServer = _updateInfo.Version;
                            Settings.Default.ReleaseNotes = _updateInfo.ReleaseNotes;
                            Settings.Default.DataBaseVersionServer = _updateInfo.DataBaseVersionServer;
                            Settings.Default.PackageName = _updateInfo.Package;
                            // Only a server version strictly greater than the installed one marks
                            // an update as possible.
                            Settings.Default.IsPossibleUpdate = IsNewerThan(Settings.Default.VersionServer, Settings.Default.InstalledVersion);
                        }
                });
            }
            catch (Exception ex)
            {
                // Because the HTTP call used .Result, the useful message is usually in
                // InnerException, which is preferred when present.
                Notification.Error(ex.InnerException != null
                        ? $"При получении информации об обновлении произошла ошибка: {ex.InnerException.Message}" +
                          " . Обратитесь в техподдержку ЕГАИС-ки."
                        : $"При получении информации об обновлении произошла ошибка: {ex.Message}" +
                          " . Обратитесь в техподдержку ЕГАИС-ки.");

                Settings.Default.ReleaseDataServer = DateTime.MinValue;
                Settings.Default.VersionServer = " - ";
                Settings.Default.ReleaseNotes = " - ";
                Settings.Default.DataBaseVersionServer = " - ";
                Settings.Default.Save();
            }
            finally
            {
                // The finally block runs on success and on error, so the overlay always closes and
                // the settings are saved.
                loadingOverlay.Close();
                loadingOverlay.Dispose();
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// Функция получения свойства в архиве msi
        /// </summary>
        /// <param name="path"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public static string GetProperiesMsiPackadge(string path, PropertyName propertyName)
        {
            // Formatting the enum inserts its member name, such as ProductVersion, as the key
            // looked up in the Property table.
            string query = string.Format(@"SELECT * FROM Property WHERE Property = '{0}'", propertyName);
            var databaseHandle = IntPtr.Zero;
            var viewHandle = IntPtr.Zero;
            var recordHandle = IntPtr.Zero;
            // The buffer holds up to 255 characters; the value is read from field 2 of the fetched
            // record, which is the Value column of the Property table.
            int bufSize = 255;
            var resultSb = new StringBuilder(bufSize);
            // Passing zero as the persist mode opens the package database read-only.
            MsiOpenDatabase(path, IntPtr.Zero, out databaseHandle);
            recordHandle = MsiCreateRecord(1);
            MsiDatabaseOpenViewW(databaseHandle, query, out viewHandle);
            MsiViewExecute(viewHandle, recordHandle);
            MsiViewFetch(viewHandle, out recordHandle);
            MsiRecordGetString(recordHandle, 2, resultSb, ref bufSize);
            MsiCloseHandle(databaseHandle);
            MsiCloseHandle(viewHandle);
            MsiCloseHandle(recordHandle);
            return resultSb.ToString();
        }

        /// <summary>
        /// Функция определения последней версии клиента
        /// </summary>
        private static void GetLastVersionToClient()
        {
            FileInfo[] files;
            FileInfo lastFile = null;
            try
            {
                // If the folder setting is invalid or the folder is missing, the method returns
                // without touching any setting.
                var directory = new DirectoryInfo(Settings.Default.PathToUpdateDownload);
                files = directory.GetFiles("EgaiskaSetup-*.exe");
            }
            catch
            {
                return;
            }

            // The running maximum is kept in an array that the lambda shares. Where is evaluated
            // lazily, so each test sees the latest value. Write times of 10:00, 09:00 and 11:00
            // pick the 10:00 file, skip 09:00 and end on the 11:00 file.
            var createDate = new[] { DateTime.MinValue };
            if (files.Length != 0)
            {
                if (files.Length > 1)
                {
                    foreach (var file in files.Where(file => File.GetLastWriteTimeUtc(file.FullName) > createDate[0]))
                    {
                        createDate[0] = File.GetLastWriteTimeUtc(file.FullName);
                        lastFile = file;
                    }
                }
                else
                    lastFile = files[0];

                if (lastFile != null)
                {
                    Settings.Default.ReleaseDataClient = File.GetLastWriteTimeUtc(lastFile.FullName);
                    // The product version comes from the executable's version resource, not from
                    // its file name.
                    Settings.Default.VersionClient = FileVersionInfo.GetVersionInfo(lastFile.FullName).ProductVersion;
                    // Any downloaded installer found marks an update as possible here;
                    // GetLastVersionToUpdateServer may later overwrite this flag.
                    Settings.Default.IsPossibleUpdate = true;
                }
                else
                    Settings.Default.IsPossibleUpdate = false;
            }
            else
            {
                // With no installer present, " - " placeholders replace the client version fields.
                Settings.Default.ReleaseDataClient = DateTime.MinValue;
                Settings.Default.VersionClient = " - ";
                Settings.Default.DataBaseVersionClient = " - ";
                Settings.Default.IsPossibleUpdate = false;
            }
            Settings.Default.Save();
        }



        /// <summary>
        /// Функция получения списка резервнвх копий
        /// </summary>
        private  void GetBackUpAssemblies()
        {
            try
            {
                var directory = new DirectoryInfo(Settings.Default.PathToUpdateBackup);
                // Each file is read as an MSI package. Any failure stops the listing silently,
                // keeping the items already added.
                var files = directory.GetFiles("EgaiskaSetup-*");
                foreach (var file in files)
                {
                    Items.Add(new UpdateListBoxItem(file, File.GetLastWriteTimeUtc(file.FullName),
                                                                            GetProperiesMsiPackadge(file.FullName, PropertyName.ProductVersion),
                                                                            GetProperiesMsiPackadge(file.FullName, PropertyName.DataBaseVersion)));
                }
            }
            catch { }
        }

        /// <summary>
        /// Функция обновлении приложения
        /// </summary>
        public void UpdateApplication()
        {
            try
            {
                // Day, month and year are joined without padding, so day 1 of month 12 gives "112"
                // followed by the year.
                string copyDatabaseDate = $"{DateTime.Now.Day}{DateTime.Now.Month}{DateTime.Now.Year}";
                // Last() throws on an empty backup path, and that exception reaches the catch
                // below. The branch adds a backslash only when the path does not already end in a
                // separator.
                if (Settings.Default.PathToBackup.Last() == '\\' || Settings.Default.PathToBackup.Last() == '/')
                    File.Copy(Program.Utm.GetDataBasePath() ?? "", Settings.Default.PathToBackup + "CopyDataBaseAfterUpdate" + copyDatabaseDate + ".sdf", true);
                else
                    File.Copy(Program.Utm.GetDataBasePath() ?? "", string.Format("{0}{1}CopyDataBaseAfterUpdate{2}.sdf", Settings.Default.PathToBackup, '\\', copyDatabaseDate), true);
                // The download and backup folder settings are joined to the package name directly,
                // so they must end with a separator.
                File.Copy(Settings.Default.PathToUpdateDownload + Settings.Default.PackageName, Settings.Default.PathToUpdateBackup + Settings.Default.PackageName, true);
                File.Delete(Settings.Default.PathToUpdateDownload + Settings.Default.PackageName);
                var directory = new DirectoryInfo(Settings.Default.PathToUpdateBackup);
                var files = directory.GetFiles("EgaiskaSetup-*");
                FileInfo fileToDelete = null;
                var createDate = DateTime.MaxValue;
                // At most one file is pruned per update. With History set to 3 and four backups,
                // only the one with the oldest UTC write time is deleted.
                if (files.Length > Settings.Default.History)
                {
                    foreach (var file in files)
                    {
                        if (File.GetLastWriteTimeUtc(file.FullName) < createDate)
                        {
                            createDate = File.GetLastWriteTimeUtc(file.FullName);
                            fileToDelete = file;
                        }
                    }
                    if (fileToDelete != null) File.Delete(fileToDelete.FullName);
                }
                // The installer is started before this process is killed, so the order of these
                // three calls matters.
                Process.Start(Settings.Default.PathToUpdateBackup + "/" + Settings.Default.PackageName);
                Process.Start("taskkill", "/F /IM EgaiskaService.vshost.exe /T");
                Process.GetCurrentProcess().Kill();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка при установке обновления: " + ex.Message, "Ошибка обновления", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Функция отката приложения
        /// </summary>
        /// <param name="selectedVersion"></param>
        public void RevertApplication(UpdateListBoxItem selectedVersion)
        {
            // A version that cannot be parsed counts as different, so the user is asked to confirm
            // the possible data loss.
            if (!IsEqualsVersion(Settings.Default.DataBaseVersionInstallation, selectedVersion.DataBaseVersion))
            {
                var resultDialog = MessageBox.Show("Версия базы данных выбранной резервной копии, отличается от версии используемой базы данных.\r\nВозможна потеря данных. Продолжить?", @"Внимание!", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if (resultDialog != System.Windows.Forms.DialogResult.Yes)
                    return;
            }
            Process.Start(selectedVersion.File.FullName);
            Process.Start("taskkill", "/F /IM EgaiskaService.vshost.exe /T");
            Process.GetCurrentProcess().Kill();
        }

        /// <summary>
        /// Функция принудительного обновления
        /// </summary>
        public void ForcedUpdate()
        {
            var httpln = new HttpClient();
            try
            {
                var fileInfo = httpln.GetStringAsync(Settings.Default.UrlUpdateServer + "/forcedupdate");

                var jObject = JObject.Parse(fileInfo.Result);
                // A missing key throws, and the empty catch turns that into a silent no-op.
                var forcedUpdate = Convert.ToBoolean(jObject["ForcedUpdate"].ToString());
                var updateVersion = jObject["Version"].ToString();
                var packageName = jObject["Package"].ToString();

                // The non-short-circuit & evaluates both operands; an update is forced only when
                // the server asks for it and its version is newer than the installed one.
                if (IsNewerThan(updateVersion, Settings.Default.InstalledVersion) & forcedUpdate)
                {
                    // The package name is saved before the modal dialog opens, so it is stored in
                    // settings while the forced update runs.
                    Settings.Default.PackageName = packageName;
                    Settings.Default.Save();

                    var frmForceUpdate = new ForceUpdateLoad();
                    frmForceUpdate.ShowDialog();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Функция проверка соответствия новостей
        /// </summary>
        public void ShowNews()
        {
            var httpln = new HttpClient();
            try
            {
                // TimeSpan.Days counts whole days only, so an interval of 2 days and 23 hours
                // counts as 2 against the period.
                if (DateTime.Now.Subtract(Settings.Default.LatestNewsFeed).Days >= Settings.Default.PeriodicityNewsDisplay)
                {
                    var response = JObject.Parse(httpln.GetStringAsync(Settings.Default.UrlUpdateServer + "/news").GetAwaiter().GetResult());
                    var news = Program.Utm.GetNewsByUniqueId(response["UniqueIdNews"]?.ToString() ?? "");
                    if (news == null || !news.IsShown)
                    {
                        // The news is recorded as shown before its link is opened, so it is not
                        // offered again even if opening fails.
                        Program.Utm.CreateNews(new ServiceUtm.NewsVm { UniqueIdNews = response["UniqueIdNews"]?.ToString() ?? "", IsShown = true });
                        var urlNews = response["UrlNews"].ToString();
                        Uri newsUri;
                        // Only absolute http or https addresses are passed to Process.Start, so
                        // other schemes or local paths are not launched.
                        if (!String.IsNullOrEmpty(urlNews)
                            && Uri.TryCreate(urlNews, UriKind.Absolute, out newsUri)
                            && (newsUri.Scheme == Uri.UriSchemeHttp || newsUri.Scheme == Uri.UriSchemeHttps))
                            Process.Start(newsUri.AbsoluteUri);
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Функция проверки обновления
        /// </summary>
        public async  Task PossibleUpdate()
        {
            // Local state is refreshed first, so the server check can overwrite IsPossibleUpdate
            // afterwards.
            GetLastVersionToClient();
            await GetLastVersionToUpdateServer();
        }

        /// <summary>
        /// Функция отправки статистики на сервер
        /// </summary>
        /// <param name="json"></param>
        public async  void StatisticsSend(string json)
        {
            await Task.Run(() =>
            {
                    try
                    {
                        var httpln = new HttpClient();
                        var content = new StringContent(json, Encoding.UTF8, "application/json");
                        var result = httpln.PostAsync($"{Settings.Default.UrlUpdateServer}/statistics", content).Result;
                    }
                    catch (Exception)
                    {}
            });
        }


        /// <summary>
        /// Функция проверки эквивалетности версий
        /// </summary>
        private bool IsEqualsVersion(string versionLeft, string versionRight)
        {
            try
            {
                // Null input throws ArgumentNullException, which is an ArgumentException, so the
                // method returns false. Also, "1.2" and "1.2.0" are unequal because their Build
                // parts differ (-1 and 0).
                var versionL = new Version(versionLeft);
                var versionR = new Version(versionRight);
                return versionL == versionR;
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// Функция сравнения версий
        /// </summary>
        public bool IsNewerThan(string versionLeft, string versionRight)
        {
            try
            {
                var versionL = new Version(versionLeft);
                var versionR = new Version(versionRight);
                // Components are compared as numbers, so "1.10.0" is newer than "1.9.0".
                // Unparsable input yields false, which reports no update.
                return versionL > versionR;
            }
            catch (Exception ex) when (ex is FormatException || ex is OverflowException || ex is ArgumentException)
            {
                return false;
            }
        }
    }
}
