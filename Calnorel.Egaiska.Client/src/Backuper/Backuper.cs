/*
 * Copies the database file, whose path comes from Program.Utm, into the folder named by the
 * PathToBackup setting, and removes old .sdf copies from that folder. The copy's name carries the
 * date in yy-MM-dd form, so repeated runs on one day overwrite a single file. TypeBackup decides
 * whether every call copies, or only when the newest copy in the folder is too old. Failures are
 * logged; copy and delete errors also show a message box and do not throw.
 */
namespace Calnorel.Egaiska.Client.Backuper
{
    using System;
    using System.IO;
    using System.Linq;
    using Calnorel.Egaiska.Client.Logger;
    using Properties;

    /// <summary>
    /// Работа с базой
    /// </summary>
    public static class Backuper
    {
        /// <summary>
        /// Путь к файлу бд
        /// </summary>
        private static string _pathToDataBase
        {
            // Each read calls GetDataBasePath again, so BackUpDataBase may trigger it twice or
            // more.
            get
            {
                try
                {
                    return Program.Utm.GetDataBasePath();
                }
                catch
                {
                    LoggerService.WriteLog("Ошибка получения пути базы", LevelOfLogging.Error);
                }

                // An empty result makes BackUpDataBase stop at its second guard.
                return "";
            }
        }

        /// <summary>
        /// Путь к бэкапу
        /// </summary>
        private static readonly string _pathToNewBackUp = Settings.Default.PathToBackup +
                                                          "\\ServiceUtm.Data.Repository_" +
                                                          DateTime.Today.ToString("yy-MM-dd") + ".sdf";

        /// <summary>
        /// Очистка старых копий
        /// </summary>
        public static void CleaningBackUpDataBase()
        {
            // Without a backup folder there is nothing to clean, so the method only logs.
            if (string.IsNullOrWhiteSpace(Settings.Default.PathToBackup))
            {
                LoggerService.WriteLog("Ошибка очистки копий базы", LevelOfLogging.Error);
                return;
            }

            // Creating the folder lets GetFiles below run even on a first start.
            if (!Directory.Exists(Settings.Default.PathToBackup))
            {
                Directory.CreateDirectory(Settings.Default.PathToBackup);
            }

            var dirBackUp = new DirectoryInfo(Settings.Default.PathToBackup);
            // Keeps .sdf files created more than StorageTimeBackup days ago; with 7, a file
            // created 8 days ago is deleted and one from 6 days ago stays.
            var tmp = dirBackUp.GetFiles().Where(file => file.Extension == ".sdf" && File.GetCreationTime(file.FullName) < DateTime.Now.AddDays(((-1) * Settings.Default.StorageTimeBackup)))
                .ToList();
            // A failed delete is reported, and the loop moves on to the next file.
            foreach (var item in tmp)
            {
                try
                {
                    item.Delete();
                }
                catch (Exception ex)
                {
                    System.Windows.Forms.MessageBox.Show(
                        "При удалении резервной копировании базы данных возникла ошибка", "Ошибка",
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    LoggerService.WriteLog("Ошибка при удалении файла резервной копировании: " + ex.Message,
                        LevelOfLogging.Error);
                }
            }
        }

        /// <summary>
        /// Копирование фалйа бд в папку резервного копирования
        /// </summary>
        public static void BackUpDataBase()
        {
            if (string.IsNullOrWhiteSpace(Settings.Default.PathToBackup))
            {
                LoggerService.WriteLog("0. Ошибка создания копии базы", LevelOfLogging.Error);
                return;
            }

            // Reads the path property, so a failed path lookup ends the backup here.
            if (string.IsNullOrWhiteSpace(_pathToDataBase))
            {
                LoggerService.WriteLog("2. Ошибка создания копии базы", LevelOfLogging.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(_pathToNewBackUp))
            {
                LoggerService.WriteLog("3. Ошибка создания копии базы", LevelOfLogging.Error);
                return;
            }

            // Values other than 0 and 1 make no copy.
            switch (Settings.Default.TypeBackup)
            {
                //При выборе типа Только при запуске приложения
                case 0:
                    CopyFile(_pathToDataBase, _pathToNewBackUp);
                    break;
                //При выборе типа Запуск раз в несколько дней
                case 1:
                    var dirBackUp = new DirectoryInfo(Settings.Default.PathToBackup);
                    // Every .sdf file in the folder counts as a backup here, whatever its name.
                    var tmp = (from x in dirBackUp.GetFiles() where x.Extension == ".sdf" select x).ToList();
                    //если есть файлы бекапов подходящие по критерию
                    var maxDate = new[] { DateTime.MinValue };
                    if (tmp.Count > 0)
                    {
                        // Where reads maxDate lazily on each item, so the loop keeps the latest
                        // creation time: with files made on the 1st, 3rd and 2nd, the max goes to
                        // the 1st, then the 3rd, and the 2nd is skipped.
                        foreach (var file in tmp.Where(file => File.GetCreationTime(file.FullName) > maxDate[0]))
                        {
                            maxDate[0] = File.GetCreationTime(file.FullName);
                        }

                        // With TimerToBackup 3, a newest copy from 4 days ago triggers a new copy;
                        // one from 2 days ago does not.
                        if (maxDate[0] < DateTime.Now.AddDays(((-1) * Settings.Default.TimerToBackup)))
                        {
                            CopyFile(_pathToDataBase, _pathToNewBackUp);
                        }
                    }
                    else //Отсутсвуют файлы бекапов
                    {
                        // With no earlier copies, the first one is made at once.
                        CopyFile(_pathToDataBase, _pathToNewBackUp);
                    }

                    break;
            }
        }

        /// <summary>
        /// Копирование файла
        /// </summary>
        /// <param name="srcPath">Путь файла</param>
        /// <param name="destPath">Путь куда нужно скопировать</param>
        private static void CopyFile(string srcPath, string destPath)
        {
            try
            {
                // Overwrite is on, so a same-day copy replaces the earlier one instead of failing.
                File.Copy(srcPath, destPath, true);
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(
                    "При резервном копировании базы данных возникла ошибка", "Ошибка",
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                LoggerService.WriteLog("Ошибка резервного копирования: " + ex.Message, LevelOfLogging.Error);
            }
        }
    }
}
