/*
 * Runs a fixed sequence of health checks and returns them as a dictionary mapping each message to
 * a LogStatus value cast to int. RunServiceTest clears the static Logs dictionary, then each check
 * appends entries and the same dictionary instance is returned, so a caller holding it sees it
 * cleared and refilled on the next run. Because messages are keys, adding the same message twice
 * in one run would make Dictionary.Add throw. The checks cover the Windows service, the data
 * folders and files, the database, registration info from Program.Utm, the update server via ping,
 * and up to two cash registers from RegisterManager.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.NetworkInformation;
using System.ServiceProcess;
using Calnorel.Egaiska.Client.RetailEquipment;
using Calnorel.Egaiska.Client.ServiceUtm;
using Equipment;
using Calnorel.Egaiska.Client.Properties;
using System;

namespace Calnorel.Egaiska.Client.ServiceTest
{
    static class ServiceTest
    {
        /// <summary>
        /// Сообщения для тестирования
        /// </summary>
        private static readonly Dictionary<string, int> Logs = new Dictionary<string, int>();

        /// <summary>
        /// Служба ЕГАИС
        /// </summary>
        private static readonly ServiceController ServiceController = new ServiceController("EgaiskaService.exe");

        /// <summary>
        /// Методы тестирования состояния
        /// </summary>
        /// <returns></returns>
        public static Dictionary<string, int> RunServiceTest()
        {
            // Logs is static, so without this the previous run's entries would remain and
            // re-adding an identical message would throw ArgumentException.
            Logs.Clear();
            ServiceRunningTest();
            ValidInitServiceUtmClientTest();
            // CheckDataBaseConnection, KkmConnectionTest and the Uri parsing in
            // CheckConnectToUpdateServer catch nothing, so an exception there leaves
            // RunServiceTest holding only the entries added so far.
            CheckDataBaseConnection();
            GetUtmRegInfoTest();
            CheckConnectToUpdateServer();
            KkmConnectionTest();

            return Logs;
        }

        /// <summary>
        /// Проверка подключенной службы ЕГАИС
        /// </summary>
        static void ServiceRunningTest()
        {
            try
            {
                // ServiceController caches status and properties, so Refresh is needed to report
                // the current state rather than what a previous run saw.
                ServiceController.Refresh();
                // Reading ServiceHandle throws InvalidOperationException when the service cannot
                // be found, which the filtered catch logs as Fatal. A closed or invalid handle
                // logs nothing at all.
                if (!ServiceController.ServiceHandle.IsClosed && !ServiceController.ServiceHandle.IsInvalid)
                {
                    Logs.Add("Имя службы: " + ServiceController.DisplayName + "(" + ServiceController.ServiceName + ")", (int)LogStatus.Info);
                    Logs.Add("Адрес службы: " + Settings.Default.ServiceAddress, (int)LogStatus.Info);
                    // Only Running, Paused and Stopped add a status entry; pending states such as
                    // StartPending add none.
                    switch (ServiceController.Status)
                    {
                        case ServiceControllerStatus.Running:
                            Logs.Add("Статус службы: Выполняется", (int)LogStatus.Ok);
                            break;
                        case ServiceControllerStatus.Paused:
                            Logs.Add("Статус службы: Приостановлено", (int)LogStatus.Fatal);
                            break;
                        case ServiceControllerStatus.Stopped:
                            Logs.Add("Статус службы: Остановлено", (int)LogStatus.Fatal);
                            break;
                    }
                }
            }
            catch (Exception e) when (e is InvalidOperationException || e is NotImplementedException)
            {
                Logs.Add("Статус службы: " + e.Message, (int)LogStatus.Fatal);
            }
        }

        /// <summary>
        /// Проверка подключения к УТМ
        /// </summary>
        private static void ValidInitServiceUtmClientTest()
        {
            try
            {
                // Each of the four paths logs Ok if it exists and Fatal if not. Directory.Exists
                // and File.Exists return false for null, so an unset path is reported as missing
                // rather than throwing.
                var appdata = Program.Utm.GetDataDirectoryPath();
                if (!Directory.Exists(appdata))
                {
                    Logs.Add("Путь до служебной папки приложения: " + appdata + " не существует", (int)LogStatus.Fatal);
                }
                else
                {
                    Logs.Add("Путь до служебной папки приложения: " + appdata + " существует", (int)LogStatus.Ok);
                }

                // The database is checked with File.Exists because it is a file, while the other
                // three paths are folders.
                var dbPath = Program.Utm.GetDataBasePath();
                if (!File.Exists(dbPath))
                {
                    Logs.Add("Путь до базы данных: " + dbPath + " не существует", (int)LogStatus.Fatal);
                }
                else
                {
                    Logs.Add("Путь до базы данных: " + dbPath + " существует", (int)LogStatus.Ok);
                }

                if (!Directory.Exists(Settings.Default.PathToUpdateDownload))
                {
                    Logs.Add("Путь до папки хранения загруженных обновлений: " + Settings.Default.PathToUpdateDownload + " не существует", (int)LogStatus.Fatal);
                }
                else
                {
                    Logs.Add("Путь до папки хранения загруженных обновлений: " + Settings.Default.PathToUpdateDownload + " существует", (int)LogStatus.Ok);
                }

                if (!Directory.Exists(Settings.Default.PathToUpdateBackup))
                {
                    Logs.Add("Путь до папки хранения резервных копий обновлений: " + Settings.Default.PathToUpdateBackup + " не существует", (int)LogStatus.Fatal);
                }
                else
                {
                    Logs.Add("Путь до папки хранения резервных копий обновлений: " + Settings.Default.PathToUpdateBackup + " существует", (int)LogStatus.Ok);
                }
            }
            catch (NullReferenceException e)
            {
                Logs.Add("ValidInitServiceUtmClientTest: " + e.Message, (int)LogStatus.Fatal);
            }
        }

        /// <summary>
        /// Регистрационная информация УТМ
        /// </summary>
        private static void GetUtmRegInfoTest()
        {
            try
            {
                // Three outcomes: a null result logs nothing, an empty FsrarId logs Fatal, and any
                // exception logs Fatal with its message.
                UtmRegInfoVm reg = null;
                reg = Program.Utm.GetUtmRegInfo();
                if (reg != null)
                {
                    if (!string.IsNullOrEmpty(reg.FsrarId))
                    {
                        Logs.Add("Соединение с УТМ: Установлено - " + reg.CompanyName + " " + reg.FsrarId, (int)LogStatus.Ok);
                    }
                    else
                    {
                        Logs.Add("Соединение с УТМ: Не установлено", (int)LogStatus.Fatal);
                    }
                }
            }
            catch (Exception e)
            {
                Logs.Add("Соединение с УТМ: " + e.Message, (int)LogStatus.Fatal);
            }
        }

        /// <summary>
        /// Наличие подключения к базе данных
        /// </summary>
        private static void CheckDataBaseConnection()
        {
            // The result is either Ok or Fatal; this check has no catch.
            if (Program.Utm.DataBaseConnection()) Logs.Add("Соединение с базой данных: Установлено", (int)LogStatus.Ok);
            else Logs.Add("Соединение с базой данных: Не установлено", (int)LogStatus.Fatal);
        }

        /// <summary>
        /// Наличие подключения к серверу обновления
        /// </summary>
        private static void CheckConnectToUpdateServer()
        {
            // The Uri constructor throws on a null or relative setting; this happens outside the
            // try, so it propagates.
            var uri = new Uri(Settings.Default.UrlUpdateServer);
            var url = uri.Host ?? "";
            var pinger = new Ping();
            try
            {
                // Waits up to 3000 ms. A ping exception, for example an unresolvable host, logs
                // Fatal, while a reply other than Success falls through to the Warning below.
                var reply = pinger.Send(url, 3000);
                if (reply != null && reply.Status == IPStatus.Success)
                {
                    Logs.Add("Соединение с сервером обновлений: Установлено", (int)LogStatus.Ok);
                    return;
                }
            }
            catch (Exception e)
            {
                Logs.Add("Соединение с сервером обновлений: " + e.Message, (int)LogStatus.Fatal);
                return;
            }
            Logs.Add("Соединение с сервером обновлений: Не установлено", (int)LogStatus.Warning);
        }

        /// <summary>
        /// Наличие подключения с ККМ к компьютеру
        /// </summary>
        private static void KkmConnectionTest()
        {
            // A missing register logs nothing, since the -1 fallback is then skipped by the null
            // check. CheckConnection returning 0 means connected. Success messages use
            // RegVM.Number and failure messages use SerialNumber.
            var register = RegisterManager.GetFirstRegister();
            var registerSecond = RegisterManager.GetSecondRegister();
            var i = register?.CheckConnection() ?? -1;
            if (register != null)
            {
                if (i == 0)
                {
                    Logs.Add("Связь с ККМ " + register.RegVM.Number + " - " + register.RegVM.CompanyName + ": Установлена", (int)LogStatus.Ok);
                }
                else
                {
                    Logs.Add("Связь с ККМ " + register.SerialNumber + " - " + register.RegVM.CompanyName + ": Hе установлена", (int)LogStatus.Fatal);
                }
            }

            i = registerSecond?.CheckConnection() ?? -1;
            if (registerSecond != null)
            {
                if (i == 0)
                {
                    Logs.Add("Связь с ККМ " + registerSecond.RegVM.Number + " - " + registerSecond.RegVM.CompanyName + ": Установлена", (int)LogStatus.Ok);
                }
                else
                {
                    // A failure on the second register is only a Warning, while the same failure
                    // on the first is Fatal.
                    Logs.Add("Связь с ККМ " + registerSecond.SerialNumber + " - " + registerSecond.RegVM.CompanyName + ": Не установлена", (int)LogStatus.Warning);
                }
            }
        }
    }
}
