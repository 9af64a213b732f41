/*
 * Starts the UTM data service either as a Windows service or, when given a "-c" argument, as a
 * console app. Each path first sets where the log and the DataDirectory placeholder point, then
 * runs FirstRunCheck, then starts work. Logging depends on Logger.LogPath, so the mode must be set
 * before FirstRunCheck logs or backs up the database. In console mode, the UTM client and router
 * are stored in static App members before the service host and UTM message processing are started.
 */
using System;
using System.Collections.Generic;
using System.Configuration.Install;
using System.Linq;
using System.ServiceModel;
using System.ServiceProcess;
using Calnorel.Egaiska.ServiceUtm.RoterService;
using Calnorel.Egaiska.ServiceUtm.Services;
using Calnorel.Egaiska.ServiceUtm.Utm;
using DataService.Data;
using DataService.Misc;
using DataService.Model;
using Newtonsoft.Json;

namespace Calnorel.Egaiska.ServiceUtm
{
    internal class Program
    {
        /// <summary>
        /// With arguments, at least one must contain "-c" anywhere in it, or the process exits at
        /// once. With no arguments, it runs under the service control manager. After either path
        /// returns, it waits for a key press.
        /// </summary>
        private static void Main(string[] args)
        {
            if (args.Any())
            {
                if (!args.Any(x => x.Contains("-c")))
                    return;

                SetConsoleMode();
                FirstRunCheck();
                RunAsConsoleApp(ParseUtmAddress(args));
            }
            else
            {
                SetServiceMode();
                FirstRunCheck();
                ServiceBase.Run(new ServiceMain());
            }

            Console.ReadKey();
        }

        private static void SetServiceMode()
        {
            // Service mode keeps the database directory and the log together under the
            // machine-wide application data folder.
            AppDomain.CurrentDomain.SetData("DataDirectory", Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Calnorel\Egaiska");
            Logger.LogPath = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\Calnorel\Egaiska\EgaiskaService.log";
        }

        private static void SetConsoleMode()
        {
            // Clearing DataDirectory lets the default resolution apply, and the log sits next to
            // the executable.
            AppDomain.CurrentDomain.SetData("DataDirectory", null);
            Logger.LogPath = AppDomain.CurrentDomain.BaseDirectory + "EgaiskaService.log";
        }

        private static void FirstRunCheck()
        {
            Logger.LogMessage("FirstRunCheck");

            // The settings upgrade and the database backup run only while UpgradeRequired is true.
            // Saving it as false stops them from running at later starts.
            if (!Properties.Settings.Default.UpgradeRequired)
                return;

            Properties.Settings.Default.Upgrade();
            Properties.Settings.Default.UpgradeRequired = false;
            Properties.Settings.Default.Save();

            Logger.LogMessage("FirstRunCheck Бэкап базы");
            // A failed backup is only logged, so startup goes on without it.
            try
            {
                DbService.BackupDb();
                Logger.LogMessage("FirstRunCheck Бэкап базы +");
            }
            catch (Exception exc)
            {
                Logger.LogError(exc);
            }
        }

        /// <summary>
        /// Returns UTM service address. UTM address returned only in a case when DSS was started from console with
        /// "-c" command line argument. Then address must contain "-c:" prefix and look like:
        /// DataServiceUtm.exe -c:127.0.0.1:8080
        /// Instead there might be DNS name like:
        /// DataServiceUtm.exe -c:egais.dnsname.example
        /// All this arguments returns address as:
        /// "http://127.0.0.1:8080"
        /// "http://egais.dnsname.example"
        /// </summary>
        /// <param name="args">Command line arguments</param>
        /// <returns>UTM service address</returns>
        private static string ParseUtmAddress(IEnumerable<string> args)
        {
            // "-c" without a colon, or "-c:" with nothing after it, yields null, so
            // RunAsConsoleApp falls back to the UtmUrl setting.
            var address = args.FirstOrDefault(arg => arg.StartsWith("-c:"))?.Substring(3);
            address = string.IsNullOrWhiteSpace(address) ? null : address.StartsWith(@"http://") ? address : $"http://{address}";
            return address;
        }

        private static void RunAsConsoleApp(string utmAddress)
        {
            // Disposing the UTM client when the using block ends also covers the early return when
            // the host could not be created.
            using (var utmClient = new UtmClient(
                utmAddress ?? Properties.Settings.Default.UtmUrl))
            {
                App.UtmClient = utmClient;
                App.UtmRouter = new RouterApp(Properties.Settings.Default.UtmRouterUrl);
                
                // Создаем хоста сервиса
                var host = Service.InitServiceHost();

                if (host == null)
                {
                    Console.WriteLine("Service could not be started. See log file for details.");
                    return;
                }

                // Запускаем службу обработки сообщений УТМ
                Service.InitServiceUtmAsync();

                Console.WriteLine("Press any key to exit.");
                Console.ReadKey();
                
                // Runs only after the user presses a key, so the router and host live for the
                // whole console session.
                App.UtmRouter.Dispose();
                host.Close();
            }
        }
    }
}
