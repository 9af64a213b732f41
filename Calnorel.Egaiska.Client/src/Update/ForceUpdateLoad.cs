/*
 * Downloads an update package in a borderless window and, on success, hands off to UpdateService
 * to install it. Loading the form starts an asynchronous download from the server URL plus the
 * package name into the configured download directory, and a progress bar follows it. On
 * completion, a cancel removes the partial file and ends the process, an error removes it and
 * closes the form, and success copies the server release, version and database version settings
 * into the client settings, saves them, then calls UpdateApplication.
 */
#region

using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Logger;
using Calnorel.Egaiska.Client.Properties;

#endregion

namespace Calnorel.Egaiska.Client.Update
{
    public class ForceUpdateLoad : Form
    {
        /// <summary>
        /// One WebClient is shared by the load, cancel and cleanup code, so cancelling and
        /// unsubscribing act on the same download that was started.
        /// </summary>
        private readonly WebClient _client = new WebClient();
        private Button cancelButton;
        private IContainer components;
        private Label label1;
        private ProgressBar progressBar;

        public ForceUpdateLoad()
        {
            InitializeComponent();
        }

        //Загрузка обновления приложения
        private void ForceUpdateLoad_Load(object sender, EventArgs e)
        {
            try
            {
                // A null package name becomes empty, so both the URL and the local path end in
                // "/". Server URL U and name N give the source U + "/" + N, and N is reused as the
                // local file name.
                var packName = Settings.Default.PackageName ?? "";
                _client.DownloadProgressChanged += download_ProgressChanged;
                _client.DownloadFileCompleted += download_Completed;
                // The download starts only if the directory already exists. Otherwise an error box
                // is shown and the form stays open with no download running.
                if (Directory.Exists(Settings.Default.PathToUpdateDownload))
                {
                    _client.DownloadFileAsync(
                        new Uri(Settings.Default.UrlUpdateServer + "/" + packName),
                        Settings.Default.PathToUpdateDownload + "/" +
                        packName);
                }
                else
                {
                    MessageBox.Show("Директории " + Settings.Default.PathToUpdateDownload + " не существует",
                        "Ошибка загрузки обновления", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка: " + ex.Message, "Ошибка агрузки обновления", MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
        }

        //Обработка окончания загрузки обновления
        private void download_Completed(object sender, AsyncCompletedEventArgs e)
        {
            try
            {
                // Cancelled is set after cancelButton_Click calls CancelAsync, which routes here
                // into CleanUp.
                if (e.Cancelled)
                {
                    CleanUp();
                    return;
                }

                if (e.Error != null)
                {
                    MessageBox.Show("Ошибка: " + e.Error.Message, "Ошибка загрузки обновления",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The partially written file is deleted before the form closes.
                    File.Delete(Settings.Default.PathToUpdateDownload + "/" + Settings.Default.PackageName);
                    Close();
                    return;
                }

                var updateService = new UpdateService();
                //Копирование серверной версии в клиент
                Settings.Default.ReleaseDataClient = Settings.Default.ReleaseDataServer;
                Settings.Default.VersionClient = Settings.Default.VersionServer;
                Settings.Default.DataBaseVersionClient = Settings.Default.DataBaseVersionServer;
                // The copied values are saved before UpdateApplication runs, so they are already
                // stored when the install begins.
                Settings.Default.Save();
                updateService.UpdateApplication();
            }
            catch (Exception exception)
            {
                // Failures here are only logged at Fatal level. No message is shown.
                LoggerService.WriteLog(exception.Message, LevelOfLogging.Fatal, null, 1);
            }
        }

        //Обработка изменения загруженной части
        private void download_ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            try
            {
                // ProgressPercentage runs from 0 to 100, which matches the bar's default range.
                // Any exception is swallowed so the UI update never interrupts the download.
                progressBar.Value = e.ProgressPercentage;
            }
            catch (Exception)
            {
                // ignored
            }
        }

        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Cancelling does not stop anything directly. It makes the completed event fire with
            // Cancelled set.
            _client.CancelAsync();
        }

        //Если загрузка была отменена
        private void CleanUp()
        {
            // The handlers are detached and the client disposed before the file is deleted.
            // Killing the current process then ends the whole application.
            _client.DownloadProgressChanged -= download_ProgressChanged;
            _client.DownloadFileCompleted -= download_Completed;
            _client.Dispose();
            File.Delete(Settings.Default.PathToUpdateDownload + "/" + Settings.Default.PackageName);
            Process.GetCurrentProcess().Kill();
        }


        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            // components is null unless designer code adds container-managed components.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        private void InitializeComponent()
        {
            label1 = new Label();
            progressBar = new ProgressBar();
            cancelButton = new Button();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(10, 10);
            label1.Margin = new Padding(3);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(298, 26);
            label1.TabIndex = 0;
            label1.Text =
                "Загрузка обновлений может занять некоторое время. \r\nПриносим свои извинения за доставленные неудобства.";
            // 
            // progressBar
            // 
            progressBar.Location = new System.Drawing.Point(10, 42);
            progressBar.Name = "progressBar";
            progressBar.Size = new System.Drawing.Size(295, 23);
            progressBar.Style = ProgressBarStyle.Continuous;
            progressBar.TabIndex = 1;
            // 
            // cancelButton
            // 
            cancelButton.Location = new System.Drawing.Point(120, 71);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(75, 23);
            cancelButton.TabIndex = 2;
            cancelButton.Text = "Отмена";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += cancelButton_Click;
            // 
            // ForceUpdateLoad
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(315, 101);
            Controls.Add(cancelButton);
            Controls.Add(progressBar);
            Controls.Add(label1);
            FormBorderStyle = FormBorderStyle.None;
            Name = "ForceUpdateLoad";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "ForceUpdateLoad";
            Load += ForceUpdateLoad_Load;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
