using System;
using System.Drawing;
using System.Linq;
using System.ServiceProcess;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.Archive;
using Calnorel.Egaiska.Client.BonusCard;
using Calnorel.Egaiska.Client.Cashier;
using Calnorel.Egaiska.Client.Logger;
using Calnorel.Egaiska.Client.Products;
using Calnorel.Egaiska.Client.Registration;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;
using System.Net.NetworkInformation;
using System.Management;
using Calnorel.Egaiska.Client.Update;

namespace Calnorel.Egaiska.Client.Forms
{
    public partial class StartForm : Form
    {
        private CompanyInfoVm _company;
        private readonly UpdateService _updateService = new UpdateService();

        public StartForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Closing is cancelled so the child instance survives for reuse. It is only hidden, and
        /// this form comes back. A form wired here is never disposed, so reopening it needs no
        /// rebuild.
        /// </summary>
        private void OnChildHide(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            ((Form)sender).Hide();
            Show();
        }

        /// <summary>
        /// The child is disposed, but its Program field still holds the instance; the click handlers
        /// build a fresh form when they find it disposed (Mono's ShowDialog on a disposed form
        /// disables the other windows and leaves it as the thread's main form before it throws). A
        /// dialog closes first and is disposed once its modal loop has ended: Mono keeps a dialog
        /// disposed while closing on its modal stack, and no other window then takes input.
        /// </summary>
        private void OnChildDispose(object sender, FormClosingEventArgs e)
        {
            var form = (Form)sender;
            e.Cancel = !form.Modal;
            if (form.Modal)
            {
                var timer = new Timer { Interval = 1, Enabled = true };
                timer.Tick += (s, a) => { timer.Dispose(); form.Dispose(); };
            }
            else
                form.Dispose();
            Show();
        }

        /// <summary>
        /// Decides which dialog, if any, runs at start-up. Unset start date, or a non-demo install
        /// without an email: stamp today and show the first-start form. Demo younger than 30 days:
        /// nothing. Otherwise: registration if no email.
        /// </summary>
        private static void FirstStart()
        {
            if ((Settings.Default.FirstStart == DateTime.MinValue
                 || (!Settings.Default.IsDemo && string.IsNullOrEmpty(Settings.Default.UserEmail))))
            {
                // Saved before the dialog opens, so the date persists however the dialog ends.
                Settings.Default.FirstStart = DateTime.Today;
                Settings.Default.Save();
                using (var firstStartForm = new FirstStartForm())
                {
                    firstStartForm.ShowDialog();
                }
            }
            else if (DateTime.Now.Subtract(Settings.Default.FirstStart).Days < 30 && Settings.Default.IsDemo)
            {
                // ничего не делаем если не вышел срок демо версии
            }
            else
            {
                // Only an expired demo without an email gets here with the dialog shown. For
                // example, a demo first started on day 0 is left alone through day 29 (Days = 29)
                // and asked to register from day 30.
                if (string.IsNullOrEmpty(Settings.Default.UserEmail))
                {
                    using var registrationForm = new RegistrationForm();
                    registrationForm.ShowDialog();
                }
            }
        }

        // Btn Click
        private void bTill_Click(object sender, EventArgs e)
        {
            // A cached till form left disposed by an earlier close is built anew.
            try
            {
                if (Program.CashierForm == null || Program.CashierForm.IsDisposed)
                {
                    try
                    {
                        Program.CashierForm = new CashierView
                        {
                            WindowState = (Settings.Default.CashierFormMaximize)
                                ? FormWindowState.Maximized
                                : FormWindowState.Normal
                        };
                    }
                    catch (Exception ex)
                    {
                        // The field stays null, so the next click tries to create the till again.
                        Notification.Error(ex.Message);
                        return;
                    }

                    // нужно сделать после создания окна кассы
                    Program.CashierForm.FormClosing += OnChildDispose;
                }

                // This form is hidden only after Show succeeds. A disposed till throws before Hide
                // runs.
                Program.CashierForm.Show();
                Hide();
            }
            catch (ObjectDisposedException)
            {
                try
                {
                    Program.CashierForm = new CashierView
                    {
                        WindowState = (Settings.Default.CashierFormMaximize)
                            ? FormWindowState.Maximized
                            : FormWindowState.Normal
                    };

                    Program.CashierForm.FormClosing += OnChildDispose;

                    Program.CashierForm.Show();
                }
                catch (Exception ex)
                {
                    Notification.Error(ex.Message);
                    return;
                }
            }


        }

        private void bAlko_Click(object sender, EventArgs e)
        {
            // The stock form closes through OnChildHide and is never disposed, so unlike the other
            // buttons there is no ObjectDisposedException path.
            if (Program.MainForm == null)
            {
                Program.MainForm = new MainForm();
                // нужно сделать после создания окна склада
                Program.MainForm.FormClosing += OnChildHide;
            }
            else
            {
                Program.MainForm.CateringWriteOffView_Enable(); // включаем в тестовом режиме кнопку КУБ ФСМ
            }

            Program.MainForm.Show();

            Hide();

        }

        private void bSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.SettingsForm == null || Program.SettingsForm.IsDisposed)
                {
                    Program.SettingsForm = new SettingsForm();
                    Program.SettingsForm.FormClosing += OnChildDispose;
                }

                Program.SettingsForm.Show();
                Hide();
            }
            catch (ObjectDisposedException)
            {
                Program.SettingsForm = new SettingsForm();

                Program.SettingsForm.FormClosing += OnChildDispose;

                Program.SettingsForm.Show();
            }
            
        }

        private void bExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void bLog_Click(object sender, EventArgs e)
        {
            // Sets _company: taken directly when there is exactly one company, otherwise chosen in
            // a dialog.
            CheckCompany();

            // A null company means nothing was chosen or found, and the log is not opened.
            if (_company == null)
                return;

            try
            {
                if (Program.LoggerForm == null || Program.LoggerForm.IsDisposed)
                {
                    Program.LoggerForm = new LoggerForm();
                    // The company id is loaded only when the form is created. Closing disposes it,
                    // so each later opening goes through the catch and loads the company picked
                    // this time.
                    Program.LoggerForm.LoggerForm_Load(_company.Id);
                    Program.LoggerForm.FormClosing += OnChildDispose;
                }

                Program.LoggerForm.ShowDialog();
            }
            catch (ObjectDisposedException)
            {
                Program.LoggerForm = new LoggerForm();
                Program.LoggerForm.LoggerForm_Load(_company.Id);
                Program.LoggerForm.FormClosing += OnChildDispose;
                Program.LoggerForm.ShowDialog();
            }

        }

        private void bBonusCard_Click(object sender, EventArgs e)
        {
            CheckCompany();

            if (_company == null)
                return;

            try
            {
                if (Program.BonusCardForm == null || Program.BonusCardForm.IsDisposed)
                {
                    Program.BonusCardForm = new BonusCardForm();
                    Program.BonusCardForm.BonusCardForm_Load(_company.Id);
                    Program.BonusCardForm.FormClosing += OnChildDispose;
                }
                Program.BonusCardForm.ShowDialog();
            }
            catch (ObjectDisposedException)
            {
                Program.BonusCardForm = new BonusCardForm();
                Program.BonusCardForm.BonusCardForm_Load(_company.Id);
                Program.BonusCardForm.FormClosing += OnChildDispose;
                Program.BonusCardForm.ShowDialog();
            }

        }

        private void bUpdate_Click(object sender, EventArgs e)
        {

            try
            {
                if (Program.UpdateForm == null || Program.UpdateForm.IsDisposed)
                {
                    Program.UpdateForm = new UpdateForm();
                    Program.UpdateForm.FormClosing += OnChildDispose;
                }
                Program.UpdateForm.ShowDialog();
            }
            catch (ObjectDisposedException)
            {
                Program.UpdateForm = new UpdateForm();
                Program.UpdateForm.FormClosing += OnChildDispose;
                Program.UpdateForm.ShowDialog();
            }
        }

        private void bProducts_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.ProductsForm == null || Program.ProductsForm.IsDisposed)
                {
                    Program.ProductsForm = new ProductsForm();
                    Program.ProductsForm.FormClosing += OnChildDispose;
                }
                Program.ProductsForm.Show();
            }
            catch (ObjectDisposedException)
            {
                Program.ProductsForm = new ProductsForm();
                Program.ProductsForm.FormClosing += OnChildDispose;
                Program.ProductsForm.Show();
            }
            // Runs on both the normal and the rebuilt path.
            Hide();
        }

        private void bArchive_Click(object sender, EventArgs e)
        {
            try
            {
                if (Program.ArchiveForm == null || Program.ArchiveForm.IsDisposed)
                {
                    Program.ArchiveForm = new ArchiveForm();
                    Program.ArchiveForm.FormClosing += OnChildDispose;
                }
                Program.ArchiveForm.ShowDialog();
            }
            catch (ObjectDisposedException)
            {
                Program.ArchiveForm = new ArchiveForm();
                Program.ArchiveForm.FormClosing += OnChildDispose;
                Program.ArchiveForm.ShowDialog();
            }
        }
        // Metods

        private void Button_MouseEnter(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            btn.BackColor = Color.RoyalBlue;
        }

        private void Button_MouseLeave(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            btn.BackColor = Color.CornflowerBlue;
        }

        private void ButtonExit_MouseEnter(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            btn.BackColor = Color.DarkRed;
        }

        private void ButtonExit_MouseLeave(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            btn.BackColor = Color.Red;
        }

        private void Button_MouseLeaveA(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            btn.BackColor = Color.FromArgb(22, 188, 22);
        }

        private void Button_MouseEnterA(object sender, EventArgs e)
        {
            var btn = (Button)sender;
            btn.BackColor = Color.FromArgb(22, 140, 22);
        }

        /// <summary>
        /// Clips the badge to an ellipse of its current size. With the designer's 32×30 it is 32
        /// wide and 30 high. A later resize needs a new region.
        /// </summary>
        private void MakeLabelRounded()
        {
            var gp = new System.Drawing.Drawing2D.GraphicsPath();
            gp.AddEllipse(0, 0, possibleUpdateLabel.Width, possibleUpdateLabel.Height);
            possibleUpdateLabel.Region = new Region(gp);
            possibleUpdateLabel.Invalidate();
        }

        #region Btns Click

        private void bhLKALSION_Click(object sender, EventArgs e)
        {
            Browser.Open(Resources.userProfileUrl);
        }

        private void bhInstructions_Click(object sender, EventArgs e)
        {
            Browser.Open(Resources.usersGuideUrl);
        }

        private void bhForum_Click(object sender, EventArgs e)
        {
            Browser.Open(Resources.supportForumUrl);
        }

        private void bhForumEgais_Click(object sender, EventArgs e)
        {
            Browser.Open(Resources.egaisInfoForumUrl);
        }

        private void bhFSRAR_Click(object sender, EventArgs e)
        {
            Browser.Open(Resources.fsrarFaqUrl);
        }

        private void bhSiteEgais_Click(object sender, EventArgs e)
        {
            Browser.Open(Resources.egaisUrl);
        }

        private void bhSiteFSRAR_Click(object sender, EventArgs e)
        {
            Browser.Open(Resources.fsrarUrl);
        }

        private void bhLKEgais_Click(object sender, EventArgs e)
        {
            Browser.OpenInExplorer("https://service.egais.ru/checksystem/check");
        }

        private void bhAmmyy_Click(object sender, EventArgs e)
        {
        }

        private void bhgetKey_Click(object sender, EventArgs e)
        {
            Browser.Open(Resources.getJacartaUrl);
        }

        #endregion

        /// <summary>
        /// Both buttons stay disabled until the background wait sees Running. WaitForStatus has no
        /// timeout here, so a service that never reaches Running keeps them disabled. If Start
        /// throws, the catch leaves them disabled too.
        /// </summary>
        private void bService_Click(object sender, EventArgs e)
        {
            DisableServiceControl();
            try
            {
                serviceControllerEgais.Start();
                Task.Run(() =>
                {
                    serviceControllerEgais.WaitForStatus(ServiceControllerStatus.Running);
                    BeginInvoke(new Action(UpdateServiceControl));
                });
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// Same pattern as start, waiting for Stopped.
        /// </summary>
        private void bServiceStop_Click(object sender, EventArgs e)
        {
            DisableServiceControl();
            try
            {
                serviceControllerEgais.Stop();

                Task.Run(() =>
                {
                    serviceControllerEgais.WaitForStatus(ServiceControllerStatus.Stopped);
                    BeginInvoke(new Action(UpdateServiceControl));
                });
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void UpdateServiceControl()
        {
            try
            {
                // Set here rather than in the designer: Mono has no service controller and throws.
                serviceControllerEgais.ServiceName = "EgaiskaService.exe";
                // Reading ServiceHandle throws InvalidOperationException when the service is not
                // installed, which the catch below turns into a message.
                if (serviceControllerEgais.ServiceHandle.IsClosed || serviceControllerEgais.ServiceHandle.IsInvalid)
                {
                    DisableServiceControl();
                    return;
                }

                // Both buttons are enabled first. Pending or paused states hit no case below and
                // leave both enabled.
                EnableServiceControl();
                switch (serviceControllerEgais.Status)
                {
                    case ServiceControllerStatus.Running:
                        EnableStopControl();
                        break;
                    case ServiceControllerStatus.Stopped:
                        EnableStartControl();
                        break;
                }
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is NotImplementedException)
            {
                DisableServiceControl();
                // The exception text is shown both in the group label and as the tooltip of the
                // failure badge.
                bServiceLabel.Text = $"{ex.Message}";
                failStatusLabel.Visible = true;
                failStatusLabel.ToolTipText = $"{ex.Message}";
            }
        }

        private void EnableServiceControl()
        {
            bService.Enabled = true;
            bServiceStop.Enabled = true;
        }

        private void DisableServiceControl()
        {
            bService.Enabled = false;
            bServiceStop.Enabled = false;
        }

        /// <summary>
        /// The strip shows only one of the two status labels at a time. Stopped counts as
        /// unavailable.
        /// </summary>
        private void EnableStartControl()
        {
            bService.Enabled = true;
            bServiceStop.Enabled = false;
            failStatusLabel.Visible = true;
            workStatusLabel.Visible = false;         
        }

        private void EnableStopControl()
        {
            bService.Enabled = false;
            bServiceStop.Enabled = true;
            workStatusLabel.Visible = true;
            failStatusLabel.Visible = false;      
        }

        /// <summary>
        /// Runs on the UI thread before the form appears. First-start dialogs come first. The
        /// service check, the statistics query and the update check follow, and each delays the
        /// first paint.
        /// </summary>
        private void StartForm_Load(object sender, EventArgs e)
        {
            FirstStart();
            UpdateServiceControl();
            SendStartStatistics();
            CheckUpdate();
        }

        private void bRouter_Click(object sender, EventArgs e)
        {
            Browser.Open(Resources.utmRouterUrl);
        }

        private void bAbout_Click(object sender, EventArgs e)
        {
            using var aboutBox = new AboutBox();
            aboutBox.ShowDialog();
        }

        /// <summary>
        /// Sends a single client id and the local time, only with the user's permission. Any
        /// failure, including a null WMI property, is swallowed and nothing is sent.
        /// </summary>
        private void SendStartStatistics()
        {
            // сбор и обработка аппаратных данных 
            if (Settings.Default.PermissionToCollectStatistics)
            {
                try
                {
                    var macAddr = String.Empty;

                    // Only interfaces that are up count. The first one found supplies the first
                    // part of the id.
                    var nics = NetworkInterface.GetAllNetworkInterfaces().
                        Where(nic => nic.OperationalStatus == OperationalStatus.Up).
                        Select(nic => nic.GetPhysicalAddress().ToString());
                    // With no interface up, FirstOrDefault gives null and this part is just "-".
                    macAddr = nics.FirstOrDefault() + "-";

                    var query = new ManagementObjectSearcher("root\\CIMV2",
                        "SELECT Name,ProcessorId FROM Win32_Processor");
                    // The id has the form "<address>-<processor id>-<disk serial>", each taken
                    // from the first item found.
                    macAddr += query.Get().Cast<ManagementObject>().Select(queryObj => queryObj["ProcessorId"].ToString()).FirstOrDefault() + "-";

                    // This searcher uses WMI's default namespace, unlike the one above.
                    query = new ManagementObjectSearcher("SELECT * FROM Win32_DiskDrive");
                    macAddr += query.Get().Cast<ManagementObject>().Select(queryObj => queryObj["SerialNumber"].ToString()).FirstOrDefault();

                    // DateTime.Now is formatted with the current culture, so the date text differs
                    // between machines.
                    string jsonContent = "{\"idClient\" : \"" + macAddr + "\", \"Date\" : \"" + DateTime.Now + "\"}";
                    _updateService.StatisticsSend(jsonContent);
                }
                catch
                {
                    // ignored
                }

            }

        }

        /// <summary>
        /// The periodicity setting is compared with enum names as strings, and an unknown value
        /// means no check. For example, with EachDay and a last check on Monday at 09:00, a start
        /// on Tuesday at 09:00 gives exactly 24 hours, which is not more than 24, so no check runs.
        /// </summary>
        private void CheckUpdate()
        {
            try
            {
                if (Settings.Default.CheckForUpdate)
                {
                    if (Settings.Default.PeriadicityCheckUpdate == PeriodicityCheckUpdate.Entrance.ToString())
                    {
                        CheckPossibleUpdate();
                    }
                    else if (Settings.Default.PeriadicityCheckUpdate == PeriodicityCheckUpdate.EachDay.ToString() && (DateTime.Now - Settings.Default.LastCheckUpdate).TotalHours > 24)
                    {
                        CheckPossibleUpdate();
                    }
                    else if (Settings.Default.PeriadicityCheckUpdate == PeriodicityCheckUpdate.EachWeek.ToString() && (DateTime.Now - Settings.Default.LastCheckUpdate).TotalDays > 7)
                    {
                        CheckPossibleUpdate();
                    }
                    else if (Settings.Default.PeriadicityCheckUpdate == PeriodicityCheckUpdate.EachMonth.ToString() && (DateTime.Now - Settings.Default.LastCheckUpdate).TotalDays > 30)
                    {
                        CheckPossibleUpdate();
                    }
                }
            }
            catch (Exception e)
            {
                // CheckPossibleUpdate is async void, so only exceptions thrown before its first
                // await reach this handler.
                Logger.LoggerService.WriteLog(e.Message, Logger.LevelOfLogging.Warn);
            }
        }

        private async void CheckPossibleUpdate()
        {
            // The continuation resumes on the UI thread, so the label can be touched directly.
            await _updateService.PossibleUpdate();
            // The badge appears only when both settings flags are true after the call, and is
            // hidden otherwise.
            if (Settings.Default.IsPossibleUpdate && Settings.Default.Notify)
            {
                possibleUpdateLabel.Visible = true;
                MakeLabelRounded();
            }
            else
            {
                possibleUpdateLabel.Visible = false;
            }
        }

        private void CheckCompany()
        {
            // With exactly one company no dialog is shown. Zero or several open the selection
            // form.
            if (Program.Utm.GetCompaniesCount() == 1)
            {
                _company = Program.Utm.GetCompanies()[0];
            }
            else
            {
                using var companySelectedForm = new CompanySelectedForm();
                companySelectedForm.ShowDialog();
                _company = Program.Utm.GetCompanyInfo(companySelectedForm.CompanyId);
            }
        }

        private void button1_Click(object sender, EventArgs e)
        {

            using var barcodeReaderTest = new BarcodeReaderTest();
            barcodeReaderTest.ShowDialog();
        }

        private void newsButton_Click(object sender, EventArgs e)
        {
            using var noticeForm = new Notice.NoticeForm {IsOpenByUser = true};
            noticeForm.ShowDialog();
        }

        /// <summary>
        /// The notice dialog opens on every start, once the form is visible. The news button opens
        /// the same form marked as opened by the user.
        /// </summary>
        private void StartForm_Shown(object sender, EventArgs e)
        {
            using var noticeForm = new Notice.NoticeForm();
            noticeForm.ShowDialog();
        }

        private void button3_Click(object sender, EventArgs e)
        {
            Browser.Open(Resources.contactsUrl);
        }

        private void bhSiteDownload_Click(object sender, EventArgs e)
        {
            Browser.Open(Resources.egaiskaUrl);
        }
    }
}
