using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.ServiceProcess;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Banners;
using Calnorel.Egaiska.Client.Controls;
using Calnorel.Egaiska.Client.Forms;
using Calnorel.Egaiska.Client.Handbooks.HandbookProduct;
using Calnorel.Egaiska.Client.Journals.JournalEntriesProductAlc;
using Calnorel.Egaiska.Client.Logger;
using Calnorel.Egaiska.Client.Procedures;
using Calnorel.Egaiska.Client.Products;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Support;
using Calnorel.Egaiska.Client.Utils;
using Calnorel.Egaiska.Client.WayBills;
using Calnorel.Egaiska.Client.WriteOff;
using Calnorel.Egaiska.Report;
using Control = System.Windows.Forms.Control;

namespace Calnorel.Egaiska.Client
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Null until UpdateNavigator first gets a non-null company list.
        /// </summary>
        internal TreeViewSectionsInfo Info => treeViewSectionNavigator.Info;
        internal readonly SectionManager Manager = new SectionManager();
        private BannerManager _bannerManager;
        public UtmRegInfoVm _utmInfo;


        /// <summary>
        /// Manager.Container and the SectionChanged handler are set before any section exists, so
        /// the first section added is already placed and tracked. All section-specific panels start
        /// hidden, and the section views switch on their own panels.
        /// </summary>
        public MainForm()
        {
            InitializeComponent();
            Icon = Resources.Calnorel_logo;
            Manager.Container = splitContainerMain.Panel2;
            treeViewSectionNavigator.Adapter.SectionManager = Manager;
            Manager.SectionChanged += _manager_SectionChanged;
            HideWayBillPanels();
            HideRestsPanel();
            HideMarksPanel();
            HideJournalPanel();
            HideInventoryPanel();
            HideCateringWriteOffPanel();
        }
        /// <summary>
        /// The refresh button stays disabled until loading ends, so that a refresh cannot overlap
        /// the initial load.
        /// </summary>
        private async void MainForm_Load(object sender, EventArgs e)
        {
            UpdateServiceControl();
            Cursor = Cursors.WaitCursor;
            DisableRefreshButton();
            await LoadDataAsync();
            Cursor = Cursors.Default;
            EnableRefreshButton();

            // Banners are started without awaiting, after the data, so they never delay the first
            // display of the tree.
            if (Settings.Default.IsShowBanner)
            {
                LoadBannersAsync();
            }
            // A failed deep-scan request is ignored so that the form still opens when the service
            // is down.
            try
            {
                Program.Utm.RequestDeepScan();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Only an active banner with the exact name "bottom-left-125x125" is shown. Without one
        /// the banner panel stays collapsed.
        /// </summary>
        private async void LoadBannersAsync()
        {
            _bannerManager = new BannerManager();
            await Task.Run(_bannerManager.Init);

            var banner = _bannerManager.Banners?.FirstOrDefault(x => x.IsActive && x.Name == "bottom-left-125x125");
            if (banner == null)
            {
                splitContainerTreeBanner.Panel2Collapsed = true;
                return;
            }
            // The panel is shown before the splitter distance is set.
            splitContainerTreeBanner.Panel2Collapsed = false;
            splitContainerTreeBanner.SplitterDistance = 410;
            pictureBoxBanner.ImageLocation = banner.Img;
        }
        /// <summary>
        /// A closed or invalid handle, or an InvalidOperationException, disables the whole service
        /// panel. For transitional states such as StartPending or Paused, the Start and Stop
        /// buttons keep their last state.
        /// </summary>
        private void UpdateServiceControl()
        {
            try
            {
                // Set here rather than in the designer: Mono has no service controller and throws.
                serviceController.ServiceName = "EgaiskaService.exe";
                serviceController.Refresh();
                if (serviceController.ServiceHandle.IsClosed || serviceController.ServiceHandle.IsInvalid)
                {
                    DisableServiceControl();
                    return;
                }
                EnableServiceControl();
                switch (serviceController.Status)
                {
                    case ServiceControllerStatus.Stopped:
                        EnableStartControl();
                        break;
                    case ServiceControllerStatus.Running:
                        EnableStopControl();
                        break;
                }
            }
            catch (Exception ex) when (ex is InvalidOperationException || ex is NotImplementedException)
            {
                DisableServiceControl();
            }
        }
        private void EnableServiceControl()
        {
            ribbonPanelService.Enabled = true;
        }
        private void DisableServiceControl()
        {
            ribbonPanelService.Enabled = false;
        }
        private void EnableStartControl()
        {
            ribbonButtonStart.Enabled = true;
            ribbonButtonStop.Enabled = false;
        }
        private void EnableStopControl()
        {
            ribbonButtonStart.Enabled = false;
            ribbonButtonStop.Enabled = true;
        }
        /// <summary>
        /// Returns null when the call throws or returns null, and in that case the status labels
        /// are left unchanged. An empty FsrarId marks the state as disconnected, but the info is
        /// still returned.
        /// </summary>
        private async Task<UtmRegInfoVm> LoadRegInfoAsync()
        {
            try
            {
                var info = await Program.Utm.GetUtmRegInfoAsync();
                if (info != null)
                {
                    if (string.IsNullOrEmpty(info.FsrarId))
                    {
                        SetUtmDisconnectedStatus();
                    }
                    else
                    {
                        SetUtmConnectedStatus();
                    }
                    return info;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
        private void SetUtmConnectedStatus()
        {
            toolStripStatusLabelConnected.Visible = true;
            toolStripStatusLabelNotConnected.Visible = false;
        }
        private void SetUtmDisconnectedStatus()
        {
            toolStripStatusLabelConnected.Visible = false;
            toolStripStatusLabelNotConnected.Visible = true;
        }

        #region MainForm events

        private void RibbonButtonExit_Click(object sender, EventArgs e)
        {
            Close();
        }
        private async void RibbonButtonRefresh_Click(object sender, EventArgs e)
        {
            await UpdateData();
        }
        /// <summary>
        /// Order: service buttons, then UTM info and the company tree, then every section's data.
        /// The refresh button is disabled for the whole run.
        /// </summary>
        public async Task UpdateData()
        {
            Cursor = Cursors.WaitCursor;
            DisableRefreshButton();
            UpdateServiceControl();
            await LoadDataAsync();
            await RefreshSectionsAsync();
            Cursor = Cursors.Default;
            EnableRefreshButton();
            try
            {
                Program.Utm.RequestDeepScan();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Sections are reloaded one at a time. Catering write-off and journal sections are not
        /// reloaded here.
        /// </summary>
        private async Task RefreshSectionsAsync()
        {
            foreach (var section in Manager.Sections)
            {
                var control = section.Content;
                if (section.Content is WayBillListView)
                {
                    await ((WayBillListView) control).LoadDataAsync();
                }
                else if (section.Content is DocListView)
                {
                    await ((DocListView) control).LoadDataAsync();
                }
                else if (section.Content is RestsListView)
                {
                    await ((RestsListView) control).LoadDataAsync();
                }
                else if (section.Content is Inventory.InventoryView)
                {
                    await ((Inventory.InventoryView)control).LoadDataAsync();
                }
            }
        }
        /// <summary>
        /// Loads the registration info, then the companies, then checks for orphaned documents, and
        /// rebuilds the navigator from those results.
        /// </summary>
        private async Task LoadDataAsync()
        {
            try
            {
                var info = await LoadRegInfoAsync();

                // _utmInfo is overwritten even with null, so it always reflects the latest
                // attempt.
                _utmInfo = info;

                CompanyInfoVm[] companies = await Program.Utm.GetCompaniesAsync();
                // Any orphaned document at all adds the synthetic company to the tree.
                bool orphansExist = await Program.Utm.GetOrphanedDocumentsCountAsync() > 0;
                UpdateNavigator(companies, orphansExist, info);
            }
            catch (EndpointNotFoundException)
            {
                Notification.ServiceUnavailable();
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
            // The product check runs even when loading above failed. The flag is cleared only
            // after the check completes, so an exception from the check leaves it set for the next
            // load.
            if (Settings.Default.IsCheckFillProduct)
            {
                try
                {
                    await ProductService.CheckFillProductOfDatabaseInvoiceAsync();
                    Settings.Default.IsCheckFillProduct = false;
                    Settings.Default.Save();
                }
                catch (Exception ex)
                {
                    Notification.Error(ex);
                }
            }
        }

        private async Task SendDocsTomarketAsync(CompanyInfoVm[] companies)
        {
            await Task.Run(() =>
            {
                try
                {
                    try { Program.Utm.SendDocsTomarketAsync(companies); } catch { }
                }
                catch { }
            });
        }

        private void UpdateNavigator(ICollection<CompanyInfoVm> companies, bool orphansExist, UtmRegInfoVm utmInfo)
        {
            // A null company list leaves the tree and the current company exactly as they were.
            if (companies == null)
            {
                return;
            }
            if (orphansExist)
            {
                // The companies come in as the array from GetCompaniesAsync, and Add on an array
                // through ICollection<T> throws NotSupportedException, so the list is copied
                // before the extra entry is appended.
                companies = companies.ToList();
                // This synthetic company collects documents that belong to no known company. Its
                // Id 0 is what keeps CreateSections from giving it a sales journal.
                companies.Add(new CompanyInfoVm
                {
                    CompanyName = "Нераспределённые",
                    Id = 0,
                    FsrarId = "0",
                });
            }
            // Info stays null until the first non-null company list arrives. That first call
            // builds the whole tree in one step.
            if (treeViewSectionNavigator.Info == null)
            {
                var info = new TreeViewSectionsInfo
                {
                    Sections = CreateSections(companies),
                };
                treeViewSectionNavigator.Info = info;
            }
            else
            {
                // After the first build the tree is only diffed, never rebuilt. Companies are
                // matched with CompanyInfoComparer: new ones get fresh sections and missing ones
                // lose theirs.
                var newCompanies = companies.Except(treeViewSectionNavigator.Info.Companies, new CompanyInfoComparer()).ToList();
                if (newCompanies.Any())
                {
                    var sections = CreateSections(newCompanies);
                    treeViewSectionNavigator.AddSections(sections);
                }
                var removedCompanies = treeViewSectionNavigator.Info.Companies.Except(companies, new CompanyInfoComparer()).ToList();
                if (removedCompanies.Any())
                {
                    // This must run before RemoveCompanies, because RemoveSections finds the
                    // sections through Info.Sections, which still has to contain the removed
                    // companies.
                    RemoveSections(removedCompanies);
                    treeViewSectionNavigator.RemoveCompanies(removedCompanies);
                }
            }

            // With a blank FsrarId both branches run: the current company is reset first, and then
            // SetCurrentCompany receives the blank id.
            if (string.IsNullOrWhiteSpace(utmInfo?.FsrarId))
            {
                treeViewSectionNavigator.ResetCurrentCompany();
            }

            if (utmInfo != null)
            {
                treeViewSectionNavigator.SetCurrentCompany(utmInfo.FsrarId);
            }
        }
        /// <summary>
        /// Unregisters from Manager every subsection of the removed companies. Companies are
        /// matched here by FsrarId alone, not by CompanyInfoComparer.
        /// </summary>
        private void RemoveSections(IReadOnlyCollection<CompanyInfoVm> removed)
        {
            var removedSections = treeViewSectionNavigator.Info.Sections
                .Where(x => removed.Any(a => a.FsrarId == x.Company.FsrarId))
                .SelectMany(x => x.SubSections)
                .ToList();

            foreach (var section in removedSections)
            {
                Manager.RemoveSection(section);
            }
        }
        private ICollection<TreeViewSectionsInfo.TreeViewSection> CreateSections(IEnumerable<CompanyInfoVm> companies)
        {
            // AddSection runs inside Select, so each call registers a section with Manager. ToList
            // forces exactly one enumeration; enumerating a lazy query twice would register every
            // section again.
            var sections = companies
                .Select(x =>
                {
                    var mainSection = Manager.AddSection(new WayBillListView(x), "Накладные");
                    var cmp = new TreeViewSectionsInfo.TreeViewSection
                    {
                        Company = x,
                        SubSections = new List<Section>
                        {
                            mainSection,
                            Manager.AddSection(new DocListView(x), "Все"),
                            Manager.AddSection(new RestsListView(x), "Остатки"),
                            Manager.AddSection(new Inventory.InventoryView(x), "Инвентаризация"),
                            Manager.AddSection(new CateringWriteOffView(x), "Поштучное списание")
                        },
                        Default = mainSection
                    };
                    // The journal section is added only for real companies. The synthetic Id 0
                    // entry gets five sections and the others get six.
                    if (x.Id != 0)
                    {
                        cmp.SubSections.Add(Manager.AddSection(new JournalListView(x), "Журнал продаж алкогольной продукции"));
                    }
                    return cmp;
                })
                .ToList();
            return sections;
        }

        internal void EnableDuplicateButton()
        {
            ribbonButtonDuplicate.Visible = true;
            ribbonButtonDuplicate.Enabled = true;
        }
        public void EnableImportPosButton()
        {
            ribbonButtonImportPos.Visible = true;
            ribbonButtonImportPos.Enabled = true;
        }
        internal void EnableRibbonButtonResultCheck()
        {
            ribbonButtonResultCheck.Visible = true;
            ribbonButtonResultCheck.Enabled = true;
        }
        public void DisableImportPosButton()
        {
            ribbonButtonImportPos.Visible = false;
            ribbonButtonImportPos.Enabled = false;
        }
        internal void EnableDocActionsButtons()
        {
            ribbonButtonDocCancel.Enabled = true;
            ribbonButtonDocSend.Enabled = true;
        }
        internal void DisableDocActionsButtons()
        {
            ribbonButtonDocCancel.Enabled = false;
            ribbonButtonDocSend.Enabled = false;
        }
        internal void EnableWriteOffButton()
        {
            ribbonButtonWriteOff.Enabled = true;
        }
        internal void EnableWriteOffMarksButton()
        {
            ribbonButtonWriteOffMarks.Enabled = true;
            ribbonButtonWriteOffMarks.Visible = true;
        }
        internal void EnableTransferButton()
        {
            ribbonButtonTransfer.Enabled = true;
            ribbonButtonTransfer.Visible = true;
        }
        internal void EnableTransferfromShopButton()
        {
            ribbonButtonTransffromShop.Enabled = true;
            ribbonButtonTransffromShop.Visible = true;
        }
        internal void DisableTransferfromShopButton()
        {
            ribbonButtonTransffromShop.Enabled = false;
            ribbonButtonTransffromShop.Visible = false;
        }
        internal void EnableribbonButtonRequestBarcodeButton()
        {
            ribbonButtonRequestBarcode.Enabled = true;
            ribbonButtonRequestBarcode.Visible = true;
        }
        internal void EnableribbonButtonMarksViewButton()
        {
            ribbonButtonMarksView.Enabled = true;
            ribbonButtonMarksView.Visible = true;
        }
        internal void EnableribbonButtonRequestAllBarcodeButton()
        {
            ribbonButtonRequestAllBarcode.Enabled = true;
            ribbonButtonRequestAllBarcode.Visible = true;
        }
        internal void EnableribbonPanelMarks()
        {
            ribbonPanelMarks.Enabled = true;
            ribbonPanelMarks.Visible = true;
        }
        /// <summary>
        /// Resets the rests and marks ribbon to a disabled, mostly hidden state before a view
        /// enables the buttons it needs.
        /// </summary>
        internal void DisableRestsControls()
        {
            ribbonButtonTransfer.Enabled = false;
            ribbonButtonTransfer.Visible = false;
            ribbonButtonTransffromShop.Enabled = false;
            ribbonButtonWriteOff.Enabled = false;
            ribbonButtonWriteOffMarks.Enabled = false;
            ribbonButtonWriteOffMarks.Visible = false;
            ribbonButtonDocSend.Enabled = false;
            ribbonButtonDocCancel.Enabled = false;
            ribbonButtonDuplicate.Visible = false;
            ribbonButtonImportPos.Visible = false;
            ribbonButtonDuplicate.Enabled = false;
            ribbonButtonImportPos.Enabled = false;
            ribbonButtonResultCheck.Visible = false;
            ribbonButtonResultCheck.Enabled = false;
            ribbonButtonRequestBarcode.Enabled = false;
            ribbonButtonRequestBarcode.Visible = false;
            ribbonButtonMarksView.Enabled = false;
            ribbonButtonMarksView.Visible = false;
            ribbonButtonRequestAllBarcode.Enabled = false;
            ribbonButtonRequestAllBarcode.Visible = false;
            ribbonPanelMarks.Enabled = false;
            ribbonPanelMarks.Visible = false;

            DisableTransferfromShopButton();
        }
        /// <summary>
        /// Every switch hides the inventory export button. Only the SetInventory*Controls methods
        /// make it visible again. The all-documents view disables export entirely, and any other
        /// view enables it with Save As.
        /// </summary>
        private void _manager_SectionChanged(object sender, SectionChangedEventArgs e)
        {
            if (e.Current?.Content is DocListView)
            {
                ribbonPanelExport.Enabled = false;
                ribbonButtonExportInvData.Visible = false;
            }
            else
            {
                ribbonPanelExport.Enabled = true;
                ribbonButtonSaveAs.Enabled = true;
                ribbonButtonExportInvData.Visible = false;
            }
        }
        internal void HideWayBillPanels()
        {
            ribbonPanelWayBills.Visible = false;
            ribbonPanelDiff.Visible = false;
            ribbonPanelDiff.Enabled = false;
        }
        internal void ActivateWayBillsPanel()
        {
            ribbonPanelWayBills.Visible = true;
            ribbonPanelDiff.Visible = false;
            ribbonPanelWayBills.Enabled = true;
        }
        internal void ActivateJournalPanel()
        {
            ribbonPanelJournal.Visible = true;
            ribbonPanelJournal.Enabled = true;
        }
        internal void HideJournalPanel()
        {
            ribbonPanelJournal.Visible = false;
            ribbonPanelJournal.Enabled = false;
        }
        internal void ActivateRestsPanel()
        {
            ribbonPanelRests.Visible = true;
            ribbonPanelRests.Enabled = true;
        }
        internal void HideRestsPanel()
        {
            ribbonPanelRests.Visible = false;
            ribbonPanelRests.Enabled = false;
        }
        internal void ActivateMarksPanel()
        {
            ribbonPanelMarks.Visible = true;
            ribbonPanelMarks.Enabled = true;
        }
        internal void HideMarksPanel()
        {
            ribbonPanelMarks.Visible = false;
            ribbonPanelMarks.Enabled = false;
        }
        internal void ActivateInventoryPanel()
        {
            ribbonPanelInventory.Visible = true;
            ribbonPanelInventory.Enabled = true;
        }
        internal void HideInventoryPanel()
        {
            ribbonPanelInventory.Visible = false;
            ribbonPanelInventory.Enabled = false;
        }
        internal void ActivateCateringWriteOffPanel()
        {
            ribbonPanelCateringWriteOff.Visible = true;
            ribbonPanelCateringWriteOff.Enabled = true;
            // Export stays disabled only until the next section change re-enables it.
            ribbonPanelExport.Enabled = false;
        }
        internal void HideCateringWriteOffPanel()
        {
            ribbonPanelCateringWriteOff.Visible = false;
            ribbonPanelCateringWriteOff.Enabled = false;
        }
        internal void ActivateDiffPanel()
        {
            ribbonPanelDiff.Visible = true;
            ribbonPanelWayBills.Visible = false;
            ribbonPanelDiff.Enabled = true;
        }
        private void EnableRefreshButton()
        {
            ribbonButtonRefresh.Enabled = true;
        }
        private void DisableRefreshButton()
        {
            ribbonButtonRefresh.Enabled = false;
        }
        public void DisableWayBillChangeStatusButtons()
        {
            ribbonButtonMarkAsNew.Enabled = false;
            ribbonButtonMarkAsAccepted.Enabled = false;
            ribbonButtonMarkAsRejected.Enabled = false;
        }
        public void EnableWayBillChangeStatusButtons()
        {
            ribbonButtonMarkAsNew.Enabled = true;
            ribbonButtonMarkAsAccepted.Enabled = true;
            ribbonButtonMarkAsRejected.Enabled = true;
        }
        public void EnableWayBillAcceptButtons()
        {
            ribbonButtonAccept.Enabled = true;
            ribbonButtonReject.Enabled = true;
            ribbonButtonActDiff.Enabled = true;
            ribbonButtonAdmissionByBrand.Enabled = true;
        }
        public void DisableWayBillAcceptButtons()
        {
            ribbonButtonAccept.Enabled = false;
            ribbonButtonReject.Enabled = false;
            ribbonButtonActDiff.Enabled = false;
            ribbonButtonAdmissionByBrand.Enabled = false;
        }
        public void EnableReturnButton()
        {
            ribbonButtonReturnTTN.Enabled = true;
        }
        public void DisableReturnButton()
        {
            ribbonButtonReturnTTN.Enabled = false;
        }
        public void EnableQueryRestBCode()
        {
            ribbonButtonQueryRestBCode.Enabled = true;
        }
        public void DisableQueryRestBCode()
        {
            ribbonButtonQueryRestBCode.Enabled = false;
        }
        public void DisableConfirmAct()
        {
            ribbonPanelDiff.Enabled = false;
        }
        public void EnableConfirmAct()
        {
            ribbonPanelDiff.Enabled = true;
        }
        public void DisableRepeal()
        {
            ribbonButtonRequestRepealWB.Enabled = false;
        }
        public void EnableRepeal()
        {
            ribbonButtonRequestRepealWB.Enabled = true;
        }
        /// <summary>
        /// Catering write-off running: start is off, and stop and loading are on.
        /// </summary>
        public void SetCateringWaitControls()
        {
            ribbonButtonWriteOffStart.Enabled = false;
            ribbonButtonWriteOffLoadEgais.Enabled = true;
            ribbonButtonWriteOffStop.Enabled = true;
        }
        /// <summary>
        /// Catering write-off idle: stop is off, and start follows the caller's flag.
        /// </summary>
        public void SetCateringReadyControls(bool enableStart)
        {
            ribbonButtonWriteOffStart.Enabled = enableStart;
            ribbonButtonWriteOffLoadEgais.Enabled = true;
            ribbonButtonWriteOffStop.Enabled = false;
        }
        /// <summary>
        /// Inventory ready state: uploads and loading are allowed, and start is allowed only when
        /// the caller permits it. Stop, confirm and Save As are off.
        /// </summary>
        public void SetInventoryReadyControls(bool enableStart)
        {
            ribbonButtonInvStart.Enabled = enableStart;
            ribbonButtonInvUploadAlco.Enabled = true;
            ribbonButtonInvUploadBeer.Enabled = true;
            ribbonButtonInvLoadEgais.Enabled = true;
            ribbonButtonInvStop.Enabled = false;
            ribbonButtonInvConfirmDocs.Enabled = false;
            ribbonButtonSaveAs.Enabled = false;
            ribbonButtonExportInvData.Visible = true;
        }
        /// <summary>
        /// Inventory running: only stop is available.
        /// </summary>
        public void SetInventoryWaitControls()
        {
            ribbonButtonInvStart.Enabled = false;
            ribbonButtonInvUploadAlco.Enabled = false;
            ribbonButtonInvUploadBeer.Enabled = false;
            ribbonButtonInvLoadEgais.Enabled = false;
            ribbonButtonInvStop.Enabled = true;
            ribbonButtonInvConfirmDocs.Enabled = false;
            ribbonButtonSaveAs.Enabled = false;
            ribbonButtonExportInvData.Visible = true;
        }
        /// <summary>
        /// Inventory waiting for confirmation: stop and confirm are available, and everything else
        /// is off.
        /// </summary>
        public void SetInventoryConfirmDocsControls()
        {
            ribbonButtonInvStart.Enabled = false;
            ribbonButtonInvUploadAlco.Enabled = false;
            ribbonButtonInvUploadBeer.Enabled = false;
            ribbonButtonInvLoadEgais.Enabled = false;
            ribbonButtonInvStop.Enabled = true;
            ribbonButtonInvConfirmDocs.Enabled = true;
            ribbonButtonSaveAs.Enabled = false;
            ribbonButtonExportInvData.Visible = true;
        }

        /// <summary>
        /// Accept and admission by marks both call DiffAct(true). The discrepancy act button calls
        /// DiffAct(false).
        /// </summary>
        private void RibbonButtonAccept_Click(object sender, EventArgs e)
        {
            (Manager.Current.Content as WayBillListView)?.DiffAct(true);
        }
        private void RibbonButtonReject_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show("Вы действительно хотите отклонить накладную?\n", "Подтверждение",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            // Only an explicit "No" cancels. "Yes" rejects the waybill.
            if (result == DialogResult.No)
            {
                return;
            }
            (Manager.Current.Content as WayBillListView)?.RejectWayBill();
        }
        private void RibbonButtonActDiff_Click(object sender, EventArgs e)
        {
            (Manager.Current.Content as WayBillListView)?.DiffAct(false);
        }
        private void RibbonButtonAdmissionByBrand_Click(object sender, EventArgs e)
        {
            (Manager.Current.Content as WayBillListView)?.DiffAct(true);
        }
        private void RibbonButtonReturnTTN_Click(object sender, EventArgs e)
        {
            (Manager.Current.Content as WayBillListView)?.ReturnTTNAsync();
        }
        private void PictureBoxEgaiskaBanner_Click(object sender, EventArgs e)
        {
            Browser.Open(Resources.getJacartaUrl);
        }
        /// <summary>
        /// The panel is disabled before Start so that a second click cannot issue another request.
        /// The buttons are re-evaluated only after the service reaches Running. If Start throws,
        /// the panel stays disabled.
        /// </summary>
        private void RibbonButtonStart_Click(object sender, EventArgs e)
        {
            DisableServiceControl();
            try
            {
                serviceController.Start();
                Task.Run(() =>
                {
                    // WaitForStatus without a timeout blocks this pool thread until the state is
                    // reached.
                    serviceController.WaitForStatus(ServiceControllerStatus.Running);
                    BeginInvoke((Action)UpdateServiceControl);
                });

            }
            catch (InvalidOperationException)
            {
            }
        }
        /// <summary>
        /// The status bar shows "not connected" at once, without waiting for the service to report
        /// Stopped.
        /// </summary>
        private void RibbonButtonStop_Click(object sender, EventArgs e)
        {
            DisableServiceControl();
            SetUtmDisconnectedStatus();
            try
            {
                serviceController.Stop();
                Task.Run(() =>
                {
                    serviceController.WaitForStatus(ServiceControllerStatus.Stopped);
                    BeginInvoke((Action)UpdateServiceControl);
                });
            }
            catch (InvalidOperationException)
            {
            }
        }
        /// <summary>
        /// Export depends on the current view type. Other views do nothing on Save As.
        /// </summary>
        private void RibbonButtonSaveAs_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is WayBillListView)
            {
                SaveToExcelWayBills((WayBillListView)Manager.Current.Content);
            }
            else if (Manager.Current?.Content is JournalListView)
            {
                CheckTermsAndExportJournal((JournalListView)Manager.Current.Content);
            }
            else if (Manager.Current?.Content is RestsListView)
            {
                ((RestsListView)Manager.Current.Content).SaveRestsToExcel();
            }
        }
        private static void CheckTermsAndExportJournal(JournalListView journalListView)
        {
            // Acceptance is stored in user settings, so the terms dialog appears only until it is
            // confirmed once. Cancelling skips the report.
            if (Settings.Default.AreTermsAccepted == false)
            {
                using (var at = new AcceptTermsForm())
                {
                    if (at.ShowDialog() != DialogResult.OK)
                    {
                        return;
                    }
                    Settings.Default.AreTermsAccepted = true;
                    Settings.Default.Save();
                }
            }
            journalListView.RequestJournalReport();
        }
        /// <summary>
        /// Does nothing when no waybill is selected or the dialog is cancelled. The template is
        /// prepared before the dialog, so it exists on disk even if the user cancels.
        /// </summary>
        private void SaveToExcelWayBills(WayBillListView wayBillListView)
        {
            var wayBill = wayBillListView.GetSelectedWayBill();
            if (wayBill == null)
            {
                return;
            }

            var templatePath = PrepareTemplate();

            var validatedName = Misc.ValidateFileName(wayBill.Contractor);
            var saveFileDialog = new SaveFileDialog
            {
                FileName = @"ТОРГ12-" + validatedName + @"-" + wayBill.Number,
                Filter = @"(*.xlsx)|*.xlsx"
            };
            if (saveFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }

            Cursor = Cursors.WaitCursor;

            var torg12 = new Torg12(DtoService.MapInvoice(wayBill, null),
                                    templatePath, saveFileDialog.FileName);
            torg12.ExportToExcel();

            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Extracts the embedded Excel template to the per-user local application data folder,
        /// once. An existing file is reused as it is, so an updated embedded template only takes
        /// effect after that file is deleted.
        /// </summary>
        private static string PrepareTemplate()
        {
            var userAppDirectory = $@"{Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)}\Calnorel\Egaiska\Templates";

            if (!Directory.Exists(userAppDirectory))
            {
                Directory.CreateDirectory(userAppDirectory);
            }

            userAppDirectory += @"\TTNTemplate.xlsx";

            if (File.Exists(userAppDirectory))
            {
                return userAppDirectory;
            }

            // File.Create overwrites, but it is reached only when no template file exists yet.
            using (FileStream fileStream = File.Create(userAppDirectory))
            {
                fileStream.Write(Resources.TTNTemplate, 0, Resources.TTNTemplate.Length);
            }
            return userAppDirectory;
        }

        private void RibbonButtonUtm_Click(object sender, EventArgs e)
        {
            Browser.Open(GetUtmAddress());
        }
        private void RibbonButtonOptOut_Click(object sender, EventArgs e)
        {
            Browser.Open(GetUtmAddress()+@"opt/out");
        }
        /// <summary>
        /// Any failure to get or parse the address falls back to the address stored in resources.
        /// </summary>
        private static string GetUtmAddress()
        {
            try
            {
                var addr = Program.Utm.GetUtmAddress();
                addr = new Uri(addr).ToString();
                return addr;
            }
            catch
            {
                return Resources.standardUtmUrl;
            }
        }

        /// <summary>
        /// The banner panel starts collapsed and is expanded only in LoadBannersAsync after
        /// _bannerManager is assigned, so this click follows a successful banner lookup.
        /// </summary>
        private void PictureBoxBanner_Click(object sender, EventArgs e)
        {
            var link = _bannerManager.Banners
                ?.FirstOrDefault(x => x.IsActive && x.Name == "bottom-left-125x125")
                ?.Link;
            if (link == null)
            {
                return;
            }
            Browser.Open(link);
        }
        private void RibbonButtonFindDoc_Click(object sender, EventArgs e)
        {
            Browser.Open(Resources.fsrarCheckUrl);
        }

        #endregion

        private void ToolStripStatusLabelCheckUpdates_Click(object sender, EventArgs e)
        {
            CheckForUpdates();
        }

        private static void CheckForUpdates()
        {
            using (var updateForm = new UpdaterForm())
            {
                updateForm.ShowDialog();
            }
        }

        private void RibbonButtonUtmDelDocs_Click(object sender, EventArgs e)
        {
            using (var cleanForm = new CleanUtmForm())
            {
                cleanForm.ShowDialog();
            }
        }
        private void RibbonButtonUtmDeepScan_Click(object sender, EventArgs e)
        {
            try
            {
                Program.Utm.RequestDeepScan();
                MessageBox.Show(@"Запрошена перезагрузка всех имеющихся на данный момент документов в УТМ. Процесс занимает несколько минут",
                    "Повторная загрузка", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }
        private void ActConfirm_btn_Click(object sender, EventArgs e)
        {
            (Manager.Current.Content as WayBillListView)?.ConfirmAct();
        }
        private void ActReject_btn_Click(object sender, EventArgs e)
        {
            (Manager.Current.Content as WayBillListView)?.RejectAct();
        }
        /// <summary>
        /// KeyPreview is set on the form, so keys reach here first and are forwarded to the current
        /// section when it implements IKeyboardListener.
        /// </summary>
        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (Manager.Current != null)
            {
                (Manager.Current.Content as IKeyboardListener)?.GetKeyDownHandler().Invoke(sender, e);
            }
        }
        private void RibbonButtonCashier_Click(object sender, EventArgs e)
        {
            treeViewSectionNavigator.SelectCashierNode();
        }
        private async void RibbonButtonRequestPendingTTN_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show("Запросить в ЕГАИС все неподтверждённые накладные?\nПроцесс может занять длительное время. Накладные загруженные повтроно будут помечены в списке как дубликаты.\nЕГАИС позволяет выполнять данный запрос не чаще чем раз в 12 часов",
                "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                return;
            }
            try
            {
                await QueryNoAnswerTTNAsync();
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }
        private async Task QueryNoAnswerTTNAsync()
        {
            // The UTM query runs on a pool thread. Its exceptions reach the awaiting click
            // handler, which shows them.
            await Task.Run(() => Program.Utm.QueryNoAnswerTTN());
        }
        private void RibbonButtonRequestTTN_Click(object sender, EventArgs e)
        {
            using (var requestTTN = new QueryResendForm())
            {
                if (requestTTN.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Errors from the resend request are shown, and the dialog is still disposed by
                // the using block.
                try
                {
                    Program.Utm.QueryResendDoc(requestTTN.WbRegId);
                }
                catch (Exception ex)
                {
                    Notification.Error(ex);
                }
            }
        }
        private void RibbonButtonRequestRests_Click(object sender, EventArgs e)
        {
            LoggerService.WriteLogToFile($"....Проверка.... RequestRests", LevelOfLogging.Info);
            if (Manager.Current?.Content is RestsListView)
            {
                ((RestsListView)Manager.Current.Content).RequestRests();
            }
        }
        private void RibbonButtonTransfer_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is RestsListView)
            {
                ((RestsListView)Manager.Current.Content).AddItemsToTransfer();
            }
        }
        private void RibbonButtonDocCancel_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is RestsListView)
            {
                ((RestsListView)Manager.Current.Content).CancelDocument();
            }
        }
        /// <summary>
        /// Tab 0 writes off from the warehouse, and tab 1 adds lines to the shop write-off. Any
        /// other tab does nothing.
        /// </summary>
        private void RibbonButtonWriteOff_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is RestsListView)
            {
                var index = ((RestsListView)Manager.Current.Content).GetCurTabIndex();
                if (index == 0)
                {
                    ((RestsListView)Manager.Current.Content).WriteOffFromStore();
                }
                else if (index == 1)
                {
                    ((RestsListView)Manager.Current.Content).AddItemsToShopWriteOff();
                }
            }
        }
        private void RibbonButtonDocSend_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is RestsListView)
            {
                ((RestsListView)Manager.Current.Content).SendDocument();
            }
        }
        private void RibbonButtonDuplicate_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is RestsListView)
            {
                ((RestsListView)Manager.Current.Content).DuplicateDocument();
            }
        }
        /// <summary>
        /// Turns the selected journal rows into shop write-off lines in the same company's rests
        /// section. For example, two rows with the same AlcCode and quantities 2 and 3 become one
        /// line with Quantity 5.
        /// </summary>
        private async void RibbonButtonJournalWriteOff_Click(object sender, EventArgs e)
        {
            var selected = Manager.Current?.Content as JournalListView;

            if (!(Manager.Current?.Content is JournalListView))
            {
                return;
            }

            var items = selected.GetSelectedItems();
            var byProduct = items.GroupBy(x => x.Product.AlcCode);
            // Looks for the company whose subsections contain the current journal, then takes that
            // company's RestsListView. It must be found before SelectSection changes
            // Manager.Current.
            var section = treeViewSectionNavigator.Info.Sections
                .FirstOrDefault(x => x.SubSections.Any(s => s == Manager.Current))?
                .SubSections
                .FirstOrDefault(x => x.Content is RestsListView);

            treeViewSectionNavigator.SelectSection(section);

            // Section may be null when no rests section is found. In that case the as-cast yields
            // null and nothing is added.
            var cnt = (RestsListView) section?.Content;
            if (cnt != null)
            {
                // The rests data is loaded first, and only then are the write-off items added to
                // it.
                await cnt.LoadDataAsync();
                foreach (var item in byProduct)
                {
                    cnt.AddWriteOffItem(new StockItemVm
                    {
                        AlcCode = item.Key,
                        Capacity = ParseCapacity(item.First().Product.Capacity),
                        FullName = item.First().Product.FullName,
                        Quantity = item.Sum(x => x.Quantity),
                    });
                }

                cnt.ActivateShopTab();
            }
        }
        private static decimal ParseCapacity(string capacity)
        {
            decimal value;
            decimal.TryParse(capacity, NumberStyles.Number, NumberFormatInfo.InvariantInfo, out value);
            return value;
        }
        private void RibbonButtonRouter_Click(object sender, EventArgs e)
        {
            Browser.Open(Resources.utmRouterUrl);
        }
        private void  RibbonButtonInvStart_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is Inventory.InventoryView)
            {
                ((Inventory.InventoryView)Manager.Current.Content).StartInventoryAsync();
            }
        }
        private void RibbonButtonInvUploadBeer_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is Inventory.InventoryView)
            {
                ((Inventory.InventoryView)Manager.Current.Content).UploadBeer();
            }
        }
        private void RibbonButtonInvUploadAlco_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is Inventory.InventoryView)
            {
                ((Inventory.InventoryView)Manager.Current.Content).UploadAlcoMarks();
            }
        }
        private void RibbonButtonLoadEgais_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is Inventory.InventoryView)
            {
                ((Inventory.InventoryView)Manager.Current.Content).LoadProductsFromEgais();
            }
        }
        private void RibbonButtonConfirmDocs_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is Inventory.InventoryView)
            {
                ((Inventory.InventoryView)Manager.Current.Content).ConfirmDocsAsync();
            }
        }
        private void RibbonButtonInvStop_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is Inventory.InventoryView)
            {
                ((Inventory.InventoryView)Manager.Current.Content).CancelInventoryAsync();
            }
        }
        private void RibbonButtonRequestRepealWB_Click(object sender, EventArgs e)
        {
            (Manager.Current.Content as WayBillListView)?.RequestRepealWB();
        }
        private void RibbonButtonLicense_Click(object sender, EventArgs e)
        {
            using (var licenseForm = new Licensing.LicenseForm())
            {
                // When the key cannot be read, the form is still opened with an empty string.
                // Import errors are ignored so the dialog always appears.
                var license = string.Empty;
                try
                {
                    license = Program.Utm.GetLicenseKey();
                    
                }
                catch
                {
                    Notification.ServiceUnavailable();
                }
                try
                {
                    licenseForm.ImportLicense(license);
                }
                catch
                {
                    // ignored
                }
                licenseForm.ShowDialog();
            }
        }
        private void RibbonButtonStartWriteOff_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is CateringWriteOffView)
            {
                ((CateringWriteOffView)Manager.Current.Content).StartWriteOffAsync();
            }
        }
        private void RibbonButtonStopWriteOff_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is CateringWriteOffView)
            {
                ((CateringWriteOffView)Manager.Current.Content).CancelWriteOffAsync();
            }
        }
        private void RibbonButtonLoadFromEgais_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is CateringWriteOffView)
            {
                ((CateringWriteOffView)Manager.Current.Content).LoadProductsFromEgais();
            }
        }
        /// <summary>
        /// This relies on SelectSection changing Manager.Current synchronously to the catering
        /// view. The cast below assumes that the switch has already happened.
        /// </summary>
        public async void ActivateWriteOffSection()
        {
            var section = treeViewSectionNavigator.Info.Sections
                    .FirstOrDefault(x => x.SubSections.Any(s => s == Manager.Current))?
                        .SubSections
                        .FirstOrDefault(x => x.Content is CateringWriteOffView);

            treeViewSectionNavigator.SelectSection(section);
            await ((CateringWriteOffView)Manager.Current.Content).LoadItemsAsync();
            ((CateringWriteOffView)Manager.Current.Content).OnSelected();
        }

        private void RibbonButtonMarkAsNew_Click(object sender, EventArgs e)
        {
            if (Notification.Question("При пометке новой не отправляются данные в ЕГАИС, а ставится визуальное отображение в программе. Для отправки данных в Егаис используйте кнопки - принять, отклонить. Вы уверены что ходите пометить накладную как новую?", "Обработка накладной") == DialogResult.Yes)
            {
                (Manager.Current?.Content as WayBillListView)?.MarkWayBillAsNew();
            }
        }
        private void RibbonButtonMarkAsAccepted_Click(object sender, EventArgs e)
        {
            if (Notification.Question("При пометке принятой не отправляются данные в ЕГАИС, а ставится визуальное отображение в программе. Для отправки данных в Егаис используйте кнопки - принять, отклонить. Вы уверены что ходите пометить накладную как принятую?", "Обработка накладной") == DialogResult.Yes)
            {
                (Manager.Current?.Content as WayBillListView)?.MarkWayBillAsAccepted();
            }
        }
        private void RibbonButtonMarkAsRejected_Click(object sender, EventArgs e)
        {
            if (Notification.Question("При пометке отклонённой не отправляются данные в ЕГАИС, а ставится визуальное отображение в программе. Для отправки данных в Егаис используйте кнопки - принять, отклонить. Вы уверены что ходите пометить накладную как отклонённую?", "Обработка накладной") == DialogResult.Yes)
            {
                (Manager.Current?.Content as WayBillListView)?.MarkWayBillAsRejected();
            }
        }
        private void ribbonButtonSettings_Click(object sender, EventArgs e)
        {
            try
            {
                if (null == Program.SettingsForm)
                {
                    Program.SettingsForm = new SettingsForm();
                    Program.SettingsForm.FormClosing += OnChildDispose;
                }
                // On a later click the stored form is already disposed, so Show throws
                // ObjectDisposedException and the catch builds a fresh form.
                Program.SettingsForm.Show();
                // The main form is hidden while settings are open. OnChildDispose shows it again
                // when settings close. The products form does not hide it.
                Hide();
            }
            catch (ObjectDisposedException)
            {
                Program.SettingsForm = new SettingsForm();
                Program.SettingsForm.FormClosing += OnChildDispose;
                Program.SettingsForm.Show();
            }
        }
        /// <summary>
        /// Closing a child form is cancelled and the form is disposed instead, then the main form
        /// is shown again. The Program field keeps the disposed instance.
        /// </summary>
        private void OnChildDispose(object sender, FormClosingEventArgs e)
        {
            e.Cancel = true;
            ((Form)sender).Dispose();
            Show();
        }
        private void ribbonButtonContacts_Click(object sender, EventArgs e)
        {
            Browser.Open(Resources.contactsUrl);
        }
        private async void ribbonButtonRequestBarcode_Click(object sender, EventArgs e)
        {
            LoggerService.WriteLogToFile($"....Проверка.... QueryBarcode", LevelOfLogging.Info);
            if (Manager.Current?.Content is RestsListView)
            {
                await RequestSelectedBarcodesAsync();

            }
        }
        private async Task RequestSelectedBarcodesAsync()
        {
            await ((RestsListView)Manager.Current.Content).RequestBarcodesAsync(true);
        }
        private void ribbonButtonQueryRestBCode_Click(object sender, EventArgs e)
        {
            LoggerService.WriteLogToFile($"....Проверка.... QueryRestBCode", LevelOfLogging.Info);
            if (Manager.Current?.Content is WayBillListView)
            {
                (Manager.Current?.Content as WayBillListView).RequestQueryRestBCode();
            }
        }

        /// <summary>
        /// Releases the barcode reader only when the catering view is the current section at close.
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Manager.Current?.Content is CateringWriteOffView)
            {
                ((CateringWriteOffView)Manager.Current.Content).DisableBarcodeReader();
            }
        }
        public void CateringWriteOffView_Enable()
        {
            if (Manager.Current?.Content is CateringWriteOffView)
            {
                ((CateringWriteOffView)Manager.Current.Content).OnSelected();
            }
        }
        private async void ribbonButtonRequestAllBarcode_Click(object sender, EventArgs e)
        {
            LoggerService.WriteLogToFile($"....Проверка.... QueryBarcode", LevelOfLogging.Info);
            if (Manager.Current?.Content is RestsListView)
            {
                await RequestAllBarcodesAsync();

            }
        }
        private async Task RequestAllBarcodesAsync()
        {
            await ((RestsListView)Manager.Current.Content).RequestAllBarcodesAsync(true);
        }
        private void ribbonButtonMarksView_Click(object sender, EventArgs e)
        {
            LoggerService.WriteLogToFile($"....Просмотр марок.... ", LevelOfLogging.Info);
            if (Manager.Current?.Content is RestsListView)
            {
                ((RestsListView)Manager.Current.Content).MarksListView();
            }
        }
        private void ribbonButtonProducts_Click(object sender, EventArgs e)
        {
            try
            {
                if (null == Program.ProductsForm)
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
        }
        private void ribbonButtonWriteOffUploadMarks_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is CateringWriteOffView)
            {
                ((CateringWriteOffView)Manager.Current.Content).UploadAlcoMarks();
            }
        }
        private void ribbonButtonSaveInFiles_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is CateringWriteOffView)
            {
                ((CateringWriteOffView)Manager.Current.Content).SaveInFile();
            }
        }
        /// <summary>
        /// Requires the current section to be a CateringWriteOffView. Positions with null Marks are
        /// skipped. Each mark counts once, and a warning also counts it as an error. For example,
        /// 10 marks with 2 warnings report 10 imported, 8 loaded and 2 faulty.
        /// </summary>
        public void ImportPositionsToWriteOffFromRestDocs(IEnumerable<StockItemVm> itemParams)
        {
            Cursor = Cursors.WaitCursor;
            int itemCount = 0;
            int errCount = 0;
            bool warning = false;
            foreach (var it in itemParams)
            {
                if (it.Marks != null)
                {
                    foreach (var br in it.Marks)
                    {
                        ((CateringWriteOffView)Manager.Current.Content).ProcessBarcode(br, false, out warning);
                        itemCount++;
                        if (warning) { errCount++; }
                    }
                }
            }
            MessageBox.Show("Импортированно - " + itemCount.ToString() + " марок. Загружено - " + (itemCount - errCount).ToString() +". Ошибочные - "+ errCount.ToString(), "Результат импорта", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            Cursor = Cursors.Default;
            
        }
        private void ribbonButtonImportPos_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is RestsListView)
            {
                ((RestsListView)Manager.Current.Content).ImportPositionsToWriteOff();
            }
        }
        private void ribbonButtonResultCheck_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is RestsListView)
            {
                ((RestsListView)Manager.Current.Content).RestDocResultCheck();
            }
        }
        private async void ribbonButtonResetUtm_Click(object sender, EventArgs e)
        {
            var result = MessageBox.Show("Перезапустить установленный УТМ?\nПроцесс может занять от 5 до 15 минут. ",
               "Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                return;
            }
            await ResetUtm();
        }
        /// <summary>
        /// Runs the four steps in a fixed order. Each step waits for its process to exit before the
        /// next one starts. An exception in any step shows a message naming that step and skips the
        /// remaining steps. The exit code does not stop the sequence.
        /// </summary>
        public async Task ResetUtm()
        {
            try
            {
                Process process = Process.Start(new ProcessStartInfo
                {
                    FileName = @"C:\\UTM\\transporter\\bin\\daemon.exe",
                    Arguments = "//ES//Transport",
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true
                });

                await Task.Run(() => process.WaitForExit());
                process.StandardOutput.ReadToEnd();
                process.StandardError.ReadToEnd();
                process.ExitCode.ToString();

                process.Close();
            }
            catch (Exception ex)
            {
                // The inner exception's message is preferred because it usually carries the
                // underlying cause.
                Notification.Error(ex.InnerException != null
                    ? "При перезапуске установленного УТМ произошла ошибка (шаг 1): " + ex.InnerException.Message
                    : "При перезапуске установленного УТМ произошла ошибка (шаг 1): " + ex.Message);
                return;
            }
            try
            {
                Process process = Process.Start(new ProcessStartInfo
                {
                    FileName = @"C:\\UTM\\\monitoring\\bin\\daemon.exe",
                    Arguments = "//ES//Transport-Monitoring",
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true
                });

                await Task.Run(() => process.WaitForExit());
                process.StandardOutput.ReadToEnd();
                process.StandardError.ReadToEnd();
                process.ExitCode.ToString();

                process.Close();
            }
            catch (Exception ex)
            {
                Notification.Error(ex.InnerException != null
                    ? "При перезапуске установленного УТМ произошла ошибка (шаг 2): " + ex.InnerException.Message
                    : "При перезапуске установленного УТМ произошла ошибка (шаг 2): " + ex.Message);
                return;
            }
            try
            {
                Process process = Process.Start(new ProcessStartInfo
                {
                    FileName = @"C:\\UTM\\\updater\\bin\\daemon.exe",
                    Arguments = "//ES//Transport-Updater",
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true
                });

                await Task.Run(() => process.WaitForExit());
                process.StandardOutput.ReadToEnd();
                process.StandardError.ReadToEnd();
                process.ExitCode.ToString();

                process.Close();
            }
            catch (Exception ex)
            {
                Notification.Error(ex.InnerException != null
                    ? "При перезапуске установленного УТМ произошла ошибка (шаг 3): " + ex.InnerException.Message
                    : "При перезапуске установленного УТМ произошла ошибка (шаг 3): " + ex.Message);
                return;
            }
            try
            {
                Process process = Process.Start(new ProcessStartInfo
                {
                    FileName = @"C:\\UTM\\\agent\\bin\\agent.bat",
                    CreateNoWindow = true,
                    UseShellExecute = false,
                    RedirectStandardError = true,
                    RedirectStandardOutput = true
                });

                await Task.Run(() => process.WaitForExit());
                process.StandardOutput.ReadToEnd();
                process.StandardError.ReadToEnd();
                process.ExitCode.ToString();

                process.Close();
            }
            catch (Exception ex)
            {
                Notification.Error(ex.InnerException != null
                    ? "При перезапуске установленного УТМ произошла ошибка (шаг 4): " + ex.InnerException.Message
                    : "При перезапуске установленного УТМ произошла ошибка (шаг 4): " + ex.Message);
                return;
            }
        }
        /// <summary>
        /// This and the inventory export button below run the same export.
        /// </summary>
        private void ribbonButtonExportExel_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is Inventory.InventoryView)
            {
                ((Inventory.InventoryView)Manager.Current.Content).SaveInventoryRestsToExcel();
            }
        }
        private void ribbonButtonExportInvData_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is Inventory.InventoryView)
            {
                ((Inventory.InventoryView)Manager.Current.Content).SaveInventoryRestsToExcel();
            }
        }
        private void ribbonButtonTransffromShop_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is RestsListView)
            {
                ((RestsListView)Manager.Current.Content).TransffromShopAsync();
            }
        }
        /// <summary>
        /// Same counting as ImportPositionsToWriteOffFromRestDocs, but every entry is one mark and
        /// none is skipped.
        /// </summary>
        public void ImportMarksToWriteOff(List<MarksItemVm> itemParams)
        {
            Cursor = Cursors.WaitCursor;
            int itemCount = 0;
            int errCount = 0;
            bool warning = false;
            foreach (var it in itemParams)
            {
                ((CateringWriteOffView)Manager.Current.Content).ProcessBarcode(it.MarksCode.ToString(), false, out warning);
                itemCount++;
                if (warning) { errCount++; }
            }
            MessageBox.Show("Импортированно - " + itemCount.ToString() + " марок. Загружено - " + (itemCount - errCount).ToString() + ". Ошибочные - " + errCount.ToString(), "Результат импорта", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            Cursor = Cursors.Default;
        }
        private void ribbonButtonWriteOffMarks_Click(object sender, EventArgs e)
        {
            if (Manager.Current?.Content is RestsListView)
            {
                ((RestsListView)Manager.Current.Content).WriteOffMarksFromStore();
            }
        }
    }
}
