namespace Calnorel.Egaiska.Client
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
            this.ribbonTabMain = new System.Windows.Forms.RibbonTab();
            this.ribbonPanelConnection = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonRefresh = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonResetUtm = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelJournal = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonJournalWriteOff = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelRests = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonRequestRests = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonTransfer = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonTransffromShop = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonWriteOff = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonWriteOffMarks = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonDocSend = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonDocCancel = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonDuplicate = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonImportPos = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonResultCheck = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelMarks = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonRequestAllBarcode = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonRequestBarcode = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonMarksView = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelInventory = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonInvStart = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonInvStop = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonInvUploadAlco = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonInvUploadBeer = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonInvLoadEgais = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonInvConfirmDocs = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonExportExel = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelCateringWriteOff = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonWriteOffStart = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonWriteOffStop = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonWriteOffLoadEgais = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonWriteOffUploadMarks = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonSaveInFiles = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelWayBills = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonAccept = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonReject = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonActDiff = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonAdmissionByBrand = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonReturnTTN = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonTTNTools = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonRequestRepealWB = new System.Windows.Forms.RibbonButton();
            this.ribbonSeparator1 = new System.Windows.Forms.RibbonSeparator();
            this.ribbonButtonRequestPendingTTN = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonRequestTTN = new System.Windows.Forms.RibbonButton();
            this.ribbonSeparator2 = new System.Windows.Forms.RibbonSeparator();
            this.ribbonButtonMarkAsNew = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonMarkAsAccepted = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonMarkAsRejected = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonQueryRestBCode = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelDiff = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonActConfirm = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonActReject = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelSettings = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonSettings = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonProducts = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelExport = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonSaveAs = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonExportInvData = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelLinks = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonEgaiskaGetKey = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonContacts = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonAbonent = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonPaidSupport = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonRemoteAccess = new System.Windows.Forms.RibbonButton();
            this.ribbonTabService = new System.Windows.Forms.RibbonTab();
            this.ribbonPanelService = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonStart = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonStop = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelUtm = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonUtmDelDocs = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonUtmDeepScan = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelRouter = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonRouter = new System.Windows.Forms.RibbonButton();
            this.ribbonPanelLicense = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonLicense = new System.Windows.Forms.RibbonButton();
            this.splitContainerMain = new System.Windows.Forms.SplitContainer();
            this.splitContainerTreeBanner = new System.Windows.Forms.SplitContainer();
            this.pictureBoxBanner = new System.Windows.Forms.PictureBox();
            this.serviceController = new System.ServiceProcess.ServiceController();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelConnected = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelNotConnected = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabelCheckUpdates = new System.Windows.Forms.ToolStripStatusLabel();
            this.ribbon = new System.Windows.Forms.Ribbon();
            this.ribbonTabDiag = new System.Windows.Forms.RibbonTab();
            this.ribbonPanelUtmLinks = new System.Windows.Forms.RibbonPanel();
            this.ribbonButtonUtm = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonOptOut = new System.Windows.Forms.RibbonButton();
            this.ribbonButtonFindDoc = new System.Windows.Forms.RibbonButton();
            this.treeViewSectionNavigator = new Calnorel.Egaiska.Client.Controls.TreeViewSectionNavigator();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).BeginInit();
            this.splitContainerMain.Panel1.SuspendLayout();
            this.splitContainerMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTreeBanner)).BeginInit();
            this.splitContainerTreeBanner.Panel1.SuspendLayout();
            this.splitContainerTreeBanner.Panel2.SuspendLayout();
            this.splitContainerTreeBanner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBanner)).BeginInit();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbonTabMain
            // 
            this.ribbonTabMain.Panels.Add(this.ribbonPanelConnection);
            this.ribbonTabMain.Panels.Add(this.ribbonPanelJournal);
            this.ribbonTabMain.Panels.Add(this.ribbonPanelRests);
            this.ribbonTabMain.Panels.Add(this.ribbonPanelMarks);
            this.ribbonTabMain.Panels.Add(this.ribbonPanelInventory);
            this.ribbonTabMain.Panels.Add(this.ribbonPanelCateringWriteOff);
            this.ribbonTabMain.Panels.Add(this.ribbonPanelWayBills);
            this.ribbonTabMain.Panels.Add(this.ribbonPanelDiff);
            this.ribbonTabMain.Panels.Add(this.ribbonPanelSettings);
            this.ribbonTabMain.Panels.Add(this.ribbonPanelExport);
            this.ribbonTabMain.Panels.Add(this.ribbonPanelLinks);
            this.ribbonTabMain.Text = "Главная";
            // 
            // ribbonPanelConnection
            // 
            this.ribbonPanelConnection.ButtonMoreVisible = false;
            this.ribbonPanelConnection.Items.Add(this.ribbonButtonRefresh);
            this.ribbonPanelConnection.Items.Add(this.ribbonButtonResetUtm);
            this.ribbonPanelConnection.Text = "Связь с УТМ";
            // 
            // ribbonButtonRefresh
            // 
            this.ribbonButtonRefresh.Image = global::Calnorel.Egaiska.Client.Properties.Resources.arrow_refresh;
            this.ribbonButtonRefresh.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.arrow_refresh1;
            this.ribbonButtonRefresh.Text = "Получить";
            this.ribbonButtonRefresh.ToolTip = "Обновить данные из УТМ";
            this.ribbonButtonRefresh.Click += new System.EventHandler(this.RibbonButtonRefresh_Click);
            // 
            // ribbonButtonResetUtm
            // 
            this.ribbonButtonResetUtm.Image = global::Calnorel.Egaiska.Client.Properties.Resources.Reset;
            this.ribbonButtonResetUtm.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.Reset;
            this.ribbonButtonResetUtm.Text = "Перезапустить УТМ";
            this.ribbonButtonResetUtm.ToolTip = "Перезапустить УТМ";
            this.ribbonButtonResetUtm.Click += new System.EventHandler(this.ribbonButtonResetUtm_Click);
            // 
            // ribbonPanelJournal
            // 
            this.ribbonPanelJournal.ButtonMoreEnabled = false;
            this.ribbonPanelJournal.ButtonMoreVisible = false;
            this.ribbonPanelJournal.Items.Add(this.ribbonButtonJournalWriteOff);
            this.ribbonPanelJournal.Text = "Журнал";
            // 
            // ribbonButtonJournalWriteOff
            // 
            this.ribbonButtonJournalWriteOff.Image = global::Calnorel.Egaiska.Client.Properties.Resources.mail_trash1;
            this.ribbonButtonJournalWriteOff.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.mail_trash;
            this.ribbonButtonJournalWriteOff.Text = "Списать";
            this.ribbonButtonJournalWriteOff.ToolTip = "Списать выбранные элементы из торгового зала";
            this.ribbonButtonJournalWriteOff.Click += new System.EventHandler(this.RibbonButtonJournalWriteOff_Click);
            // 
            // ribbonPanelRests
            // 
            this.ribbonPanelRests.ButtonMoreEnabled = false;
            this.ribbonPanelRests.ButtonMoreVisible = false;
            this.ribbonPanelRests.Items.Add(this.ribbonButtonRequestRests);
            this.ribbonPanelRests.Items.Add(this.ribbonButtonTransfer);
            this.ribbonPanelRests.Items.Add(this.ribbonButtonTransffromShop);
            this.ribbonPanelRests.Items.Add(this.ribbonButtonWriteOff);
            this.ribbonPanelRests.Items.Add(this.ribbonButtonWriteOffMarks);
            this.ribbonPanelRests.Items.Add(this.ribbonButtonDocSend);
            this.ribbonPanelRests.Items.Add(this.ribbonButtonDocCancel);
            this.ribbonPanelRests.Items.Add(this.ribbonButtonDuplicate);
            this.ribbonPanelRests.Items.Add(this.ribbonButtonImportPos);
            this.ribbonPanelRests.Items.Add(this.ribbonButtonResultCheck);
            this.ribbonPanelRests.Text = "Остатки";
            // 
            // ribbonButtonRequestRests
            // 
            this.ribbonButtonRequestRests.Image = global::Calnorel.Egaiska.Client.Properties.Resources.box_down;
            this.ribbonButtonRequestRests.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.box_down1;
            this.ribbonButtonRequestRests.Text = "Запросить остатки";
            this.ribbonButtonRequestRests.ToolTip = "Запросить остатки по 1 и 2 регистрам";
            this.ribbonButtonRequestRests.Click += new System.EventHandler(this.RibbonButtonRequestRests_Click);
            // 
            // ribbonButtonTransfer
            // 
            this.ribbonButtonTransfer.Image = global::Calnorel.Egaiska.Client.Properties.Resources.forklift;
            this.ribbonButtonTransfer.MinimumSize = new System.Drawing.Size(80, 0);
            this.ribbonButtonTransfer.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.forklift1;
            this.ribbonButtonTransfer.Text = "Перенести в ТЗ со склада";
            this.ribbonButtonTransfer.ToolTip = "Перенести в другой регистр ЕГАИС";
            this.ribbonButtonTransfer.Click += new System.EventHandler(this.RibbonButtonTransfer_Click);
            // 
            // ribbonButtonTransffromShop
            // 
            this.ribbonButtonTransffromShop.Image = global::Calnorel.Egaiska.Client.Properties.Resources.forklift;
            this.ribbonButtonTransffromShop.MinimumSize = new System.Drawing.Size(83, 0);
            this.ribbonButtonTransffromShop.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.forklift;
            this.ribbonButtonTransffromShop.Text = "Перенести на склад из ТЗ";
            this.ribbonButtonTransffromShop.ToolTip = "Перенести в другой регистр ЕГАИС";
            this.ribbonButtonTransffromShop.Visible = false;
            this.ribbonButtonTransffromShop.Click += new System.EventHandler(this.ribbonButtonTransffromShop_Click);
            // 
            // ribbonButtonWriteOff
            // 
            this.ribbonButtonWriteOff.Image = global::Calnorel.Egaiska.Client.Properties.Resources.mail_trash1;
            this.ribbonButtonWriteOff.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.mail_trash;
            this.ribbonButtonWriteOff.Text = "Списать (старые)";
            this.ribbonButtonWriteOff.ToolTip = "Сформировать акт списания по старым маркам";
            this.ribbonButtonWriteOff.Click += new System.EventHandler(this.RibbonButtonWriteOff_Click);
            // 
            // ribbonButtonWriteOffMarks
            // 
            this.ribbonButtonWriteOffMarks.Image = global::Calnorel.Egaiska.Client.Properties.Resources.mail_trash1;
            this.ribbonButtonWriteOffMarks.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.mail_trash;
            this.ribbonButtonWriteOffMarks.Text = "Списать (новые)";
            this.ribbonButtonWriteOffMarks.ToolTip = "Сформировать акт списания по новым маркам";
            this.ribbonButtonWriteOffMarks.Click += new System.EventHandler(this.ribbonButtonWriteOffMarks_Click);
            // 
            // ribbonButtonDocSend
            // 
            this.ribbonButtonDocSend.Image = global::Calnorel.Egaiska.Client.Properties.Resources.paper_airplane;
            this.ribbonButtonDocSend.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.paper_airplane1;
            this.ribbonButtonDocSend.Text = "Отправить";
            this.ribbonButtonDocSend.ToolTip = "Отправить в ЕГАИС";
            this.ribbonButtonDocSend.Click += new System.EventHandler(this.RibbonButtonDocSend_Click);
            // 
            // ribbonButtonDocCancel
            // 
            this.ribbonButtonDocCancel.Image = global::Calnorel.Egaiska.Client.Properties.Resources.cancel;
            this.ribbonButtonDocCancel.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.cancel1;
            this.ribbonButtonDocCancel.Text = "Отменить";
            this.ribbonButtonDocCancel.ToolTip = "Отменить создание документа";
            this.ribbonButtonDocCancel.Click += new System.EventHandler(this.RibbonButtonDocCancel_Click);
            // 
            // ribbonButtonDuplicate
            // 
            this.ribbonButtonDuplicate.Image = global::Calnorel.Egaiska.Client.Properties.Resources.arrow_rotate_clockwise;
            this.ribbonButtonDuplicate.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.arrow_rotate_clockwise1;
            this.ribbonButtonDuplicate.Text = "Повторить";
            this.ribbonButtonDuplicate.ToolTip = "Создать новый документ на основании выбранного";
            this.ribbonButtonDuplicate.Click += new System.EventHandler(this.RibbonButtonDuplicate_Click);
            // 
            // ribbonButtonImportPos
            // 
            this.ribbonButtonImportPos.Image = global::Calnorel.Egaiska.Client.Properties.Resources.wine_pairings;
            this.ribbonButtonImportPos.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.wine_pairings1;
            this.ribbonButtonImportPos.Text = "Добавить позиции к списанию";
            this.ribbonButtonImportPos.ToolTip = "Добавить позиции к документу списания";
            this.ribbonButtonImportPos.Visible = false;
            this.ribbonButtonImportPos.Click += new System.EventHandler(this.ribbonButtonImportPos_Click);
            // 
            // ribbonButtonResultCheck
            // 
            this.ribbonButtonResultCheck.Image = global::Calnorel.Egaiska.Client.Properties.Resources.tick1;
            this.ribbonButtonResultCheck.MinimumSize = new System.Drawing.Size(98, 0);
            this.ribbonButtonResultCheck.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.tick1;
            this.ribbonButtonResultCheck.Text = "Проверить ответ на документ";
            this.ribbonButtonResultCheck.ToolTip = "Проверить ответ на документ";
            this.ribbonButtonResultCheck.Click += new System.EventHandler(this.ribbonButtonResultCheck_Click);
            // 
            // ribbonPanelMarks
            // 
            this.ribbonPanelMarks.ButtonMoreEnabled = false;
            this.ribbonPanelMarks.ButtonMoreVisible = false;
            this.ribbonPanelMarks.Items.Add(this.ribbonButtonRequestAllBarcode);
            this.ribbonPanelMarks.Items.Add(this.ribbonButtonRequestBarcode);
            this.ribbonPanelMarks.Items.Add(this.ribbonButtonMarksView);
            this.ribbonPanelMarks.Text = "Марки";
            // 
            // ribbonButtonRequestAllBarcode
            // 
            this.ribbonButtonRequestAllBarcode.Image = global::Calnorel.Egaiska.Client.Properties.Resources.wine_pairings;
            this.ribbonButtonRequestAllBarcode.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.wine_pairings1;
            this.ribbonButtonRequestAllBarcode.Text = "Запросить все марки";
            this.ribbonButtonRequestAllBarcode.Click += new System.EventHandler(this.ribbonButtonRequestAllBarcode_Click);
            // 
            // ribbonButtonRequestBarcode
            // 
            this.ribbonButtonRequestBarcode.Image = global::Calnorel.Egaiska.Client.Properties.Resources.box_down;
            this.ribbonButtonRequestBarcode.MinimumSize = new System.Drawing.Size(100, 0);
            this.ribbonButtonRequestBarcode.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.box_down1;
            this.ribbonButtonRequestBarcode.Text = "Запросить выбранные";
            this.ribbonButtonRequestBarcode.Click += new System.EventHandler(this.ribbonButtonRequestBarcode_Click);
            // 
            // ribbonButtonMarksView
            // 
            this.ribbonButtonMarksView.Image = global::Calnorel.Egaiska.Client.Properties.Resources.aclProduct1;
            this.ribbonButtonMarksView.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.aclProduct1;
            this.ribbonButtonMarksView.Text = "Просмотр марок";
            this.ribbonButtonMarksView.Click += new System.EventHandler(this.ribbonButtonMarksView_Click);
            // 
            // ribbonPanelInventory
            // 
            this.ribbonPanelInventory.ButtonMoreEnabled = false;
            this.ribbonPanelInventory.ButtonMoreVisible = false;
            this.ribbonPanelInventory.Items.Add(this.ribbonButtonInvStart);
            this.ribbonPanelInventory.Items.Add(this.ribbonButtonInvStop);
            this.ribbonPanelInventory.Items.Add(this.ribbonButtonInvUploadAlco);
            this.ribbonPanelInventory.Items.Add(this.ribbonButtonInvUploadBeer);
            this.ribbonPanelInventory.Items.Add(this.ribbonButtonInvLoadEgais);
            this.ribbonPanelInventory.Items.Add(this.ribbonButtonInvConfirmDocs);
            this.ribbonPanelInventory.Items.Add(this.ribbonButtonExportExel);
            this.ribbonPanelInventory.Text = "Инвентаризация";
            // 
            // ribbonButtonInvStart
            // 
            this.ribbonButtonInvStart.Image = global::Calnorel.Egaiska.Client.Properties.Resources.control_play;
            this.ribbonButtonInvStart.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.control_play1;
            this.ribbonButtonInvStart.Text = "Начать";
            this.ribbonButtonInvStart.ToolTip = "Начать инвентаризацию";
            this.ribbonButtonInvStart.Click += new System.EventHandler(this.RibbonButtonInvStart_Click);
            // 
            // ribbonButtonInvStop
            // 
            this.ribbonButtonInvStop.Image = global::Calnorel.Egaiska.Client.Properties.Resources.control_stop;
            this.ribbonButtonInvStop.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.control_stop1;
            this.ribbonButtonInvStop.Text = "Прервать";
            this.ribbonButtonInvStop.ToolTip = "Прервать инвентаризацию";
            this.ribbonButtonInvStop.Click += new System.EventHandler(this.RibbonButtonInvStop_Click);
            // 
            // ribbonButtonInvUploadAlco
            // 
            this.ribbonButtonInvUploadAlco.Image = global::Calnorel.Egaiska.Client.Properties.Resources.wine_pairings;
            this.ribbonButtonInvUploadAlco.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.wine_pairings1;
            this.ribbonButtonInvUploadAlco.Text = "Загрузить марки";
            this.ribbonButtonInvUploadAlco.ToolTip = "Загрузить файл с остатками маркированной продукции";
            this.ribbonButtonInvUploadAlco.Click += new System.EventHandler(this.RibbonButtonInvUploadAlco_Click);
            // 
            // ribbonButtonInvUploadBeer
            // 
            this.ribbonButtonInvUploadBeer.Image = global::Calnorel.Egaiska.Client.Properties.Resources.beer;
            this.ribbonButtonInvUploadBeer.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.beer1;
            this.ribbonButtonInvUploadBeer.Text = "Загрузить алкокоды";
            this.ribbonButtonInvUploadBeer.ToolTip = "Загрузить файл с остатками по алкокодам";
            this.ribbonButtonInvUploadBeer.Click += new System.EventHandler(this.RibbonButtonInvUploadBeer_Click);
            // 
            // ribbonButtonInvLoadEgais
            // 
            this.ribbonButtonInvLoadEgais.Image = global::Calnorel.Egaiska.Client.Properties.Resources.box_down;
            this.ribbonButtonInvLoadEgais.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.box_down1;
            this.ribbonButtonInvLoadEgais.Text = "Загрузить из ЕГАИС";
            this.ribbonButtonInvLoadEgais.ToolTip = "Загрузка данных о товарах, необходимых для инвентаризации";
            this.ribbonButtonInvLoadEgais.Click += new System.EventHandler(this.RibbonButtonLoadEgais_Click);
            // 
            // ribbonButtonInvConfirmDocs
            // 
            this.ribbonButtonInvConfirmDocs.Image = global::Calnorel.Egaiska.Client.Properties.Resources.tick1;
            this.ribbonButtonInvConfirmDocs.MinSizeMode = System.Windows.Forms.RibbonElementSizeMode.Overflow;
            this.ribbonButtonInvConfirmDocs.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.tick;
            this.ribbonButtonInvConfirmDocs.Text = "Подтвердить план";
            this.ribbonButtonInvConfirmDocs.ToolTip = "Подтвердить сформированные документы и продолжить инвентаризацию";
            this.ribbonButtonInvConfirmDocs.Click += new System.EventHandler(this.RibbonButtonConfirmDocs_Click);
            // 
            // ribbonButtonExportExel
            // 
            this.ribbonButtonExportExel.Image = global::Calnorel.Egaiska.Client.Properties.Resources.export_excel;
            this.ribbonButtonExportExel.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.export_excel;
            this.ribbonButtonExportExel.Text = "Экспорт остатков в xls";
            this.ribbonButtonExportExel.ToolTip = "Выгрузить остатки в XLS-файл";
            this.ribbonButtonExportExel.Visible = false;
            this.ribbonButtonExportExel.Click += new System.EventHandler(this.ribbonButtonExportExel_Click);
            // 
            // ribbonPanelCateringWriteOff
            // 
            this.ribbonPanelCateringWriteOff.ButtonMoreEnabled = false;
            this.ribbonPanelCateringWriteOff.ButtonMoreVisible = false;
            this.ribbonPanelCateringWriteOff.Items.Add(this.ribbonButtonWriteOffStart);
            this.ribbonPanelCateringWriteOff.Items.Add(this.ribbonButtonWriteOffStop);
            this.ribbonPanelCateringWriteOff.Items.Add(this.ribbonButtonWriteOffLoadEgais);
            this.ribbonPanelCateringWriteOff.Items.Add(this.ribbonButtonWriteOffUploadMarks);
            this.ribbonPanelCateringWriteOff.Items.Add(this.ribbonButtonSaveInFiles);
            this.ribbonPanelCateringWriteOff.Text = "Списание";
            // 
            // ribbonButtonWriteOffStart
            // 
            this.ribbonButtonWriteOffStart.Image = global::Calnorel.Egaiska.Client.Properties.Resources.control_play;
            this.ribbonButtonWriteOffStart.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.control_play1;
            this.ribbonButtonWriteOffStart.Text = "Начать";
            this.ribbonButtonWriteOffStart.ToolTip = "Загрузить файл с маркированной продукций";
            this.ribbonButtonWriteOffStart.Click += new System.EventHandler(this.RibbonButtonStartWriteOff_Click);
            // 
            // ribbonButtonWriteOffStop
            // 
            this.ribbonButtonWriteOffStop.Image = global::Calnorel.Egaiska.Client.Properties.Resources.control_stop;
            this.ribbonButtonWriteOffStop.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.control_stop1;
            this.ribbonButtonWriteOffStop.Text = "Прервать";
            this.ribbonButtonWriteOffStop.Click += new System.EventHandler(this.RibbonButtonStopWriteOff_Click);
            // 
            // ribbonButtonWriteOffLoadEgais
            // 
            this.ribbonButtonWriteOffLoadEgais.Image = global::Calnorel.Egaiska.Client.Properties.Resources.box_down;
            this.ribbonButtonWriteOffLoadEgais.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.box_down1;
            this.ribbonButtonWriteOffLoadEgais.Text = "Загрузить из ЕГАИС";
            this.ribbonButtonWriteOffLoadEgais.Click += new System.EventHandler(this.RibbonButtonLoadFromEgais_Click);
            // 
            // ribbonButtonWriteOffUploadMarks
            // 
            this.ribbonButtonWriteOffUploadMarks.Image = global::Calnorel.Egaiska.Client.Properties.Resources.wine_pairings;
            this.ribbonButtonWriteOffUploadMarks.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.wine_pairings;
            this.ribbonButtonWriteOffUploadMarks.Text = "Загрузить марки";
            this.ribbonButtonWriteOffUploadMarks.Click += new System.EventHandler(this.ribbonButtonWriteOffUploadMarks_Click);
            // 
            // ribbonButtonSaveInFiles
            // 
            this.ribbonButtonSaveInFiles.Image = global::Calnorel.Egaiska.Client.Properties.Resources.export_excel;
            this.ribbonButtonSaveInFiles.MinimumSize = new System.Drawing.Size(83, 0);
            this.ribbonButtonSaveInFiles.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.export_excel;
            this.ribbonButtonSaveInFiles.Text = "Сохранить марки в файл";
            this.ribbonButtonSaveInFiles.Click += new System.EventHandler(this.ribbonButtonSaveInFiles_Click);
            // 
            // ribbonPanelWayBills
            // 
            this.ribbonPanelWayBills.ButtonMoreVisible = false;
            this.ribbonPanelWayBills.Items.Add(this.ribbonButtonAccept);
            this.ribbonPanelWayBills.Items.Add(this.ribbonButtonReject);
            this.ribbonPanelWayBills.Items.Add(this.ribbonButtonActDiff);
            this.ribbonPanelWayBills.Items.Add(this.ribbonButtonAdmissionByBrand);
            this.ribbonPanelWayBills.Items.Add(this.ribbonButtonReturnTTN);
            this.ribbonPanelWayBills.Items.Add(this.ribbonButtonTTNTools);
            this.ribbonPanelWayBills.Items.Add(this.ribbonButtonQueryRestBCode);
            this.ribbonPanelWayBills.Text = "Накладные";
            // 
            // ribbonButtonAccept
            // 
            this.ribbonButtonAccept.Image = global::Calnorel.Egaiska.Client.Properties.Resources.tick1;
            this.ribbonButtonAccept.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.tick;
            this.ribbonButtonAccept.Text = "Принять";
            this.ribbonButtonAccept.ToolTip = "Принять полностью накладную или с Актом Расхождения";
            this.ribbonButtonAccept.Click += new System.EventHandler(this.RibbonButtonAccept_Click);
            // 
            // ribbonButtonReject
            // 
            this.ribbonButtonReject.Image = global::Calnorel.Egaiska.Client.Properties.Resources.cross;
            this.ribbonButtonReject.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.cross1;
            this.ribbonButtonReject.Text = "Отклонить";
            this.ribbonButtonReject.ToolTip = "Полностью отклонить накладную";
            this.ribbonButtonReject.Click += new System.EventHandler(this.RibbonButtonReject_Click);
            // 
            // ribbonButtonActDiff
            // 
            this.ribbonButtonActDiff.Image = global::Calnorel.Egaiska.Client.Properties.Resources.document_prepare;
            this.ribbonButtonActDiff.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.document_prepare1;
            this.ribbonButtonActDiff.Text = "Акт\u2004расхождений";
            this.ribbonButtonActDiff.ToolTip = "Составить акт расхождения по накладной";
            this.ribbonButtonActDiff.Visible = false;
            this.ribbonButtonActDiff.Click += new System.EventHandler(this.RibbonButtonActDiff_Click);
            // 
            // ribbonButtonAdmissionByBrand
            // 
            this.ribbonButtonAdmissionByBrand.Image = global::Calnorel.Egaiska.Client.Properties.Resources.wine_pairings;
            this.ribbonButtonAdmissionByBrand.MinimumSize = new System.Drawing.Size(90, 0);
            this.ribbonButtonAdmissionByBrand.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.wine_pairings1;
            this.ribbonButtonAdmissionByBrand.Text = "Прием по маркам  ";
            this.ribbonButtonAdmissionByBrand.ToolTip = "Принять продукция по маркам";
            this.ribbonButtonAdmissionByBrand.Visible = false;
            this.ribbonButtonAdmissionByBrand.Click += new System.EventHandler(this.RibbonButtonAdmissionByBrand_Click);
            // 
            // ribbonButtonReturnTTN
            // 
            this.ribbonButtonReturnTTN.Image = global::Calnorel.Egaiska.Client.Properties.Resources.document_back;
            this.ribbonButtonReturnTTN.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.document_back1;
            this.ribbonButtonReturnTTN.Text = "Возврат";
            this.ribbonButtonReturnTTN.Click += new System.EventHandler(this.RibbonButtonReturnTTN_Click);
            // 
            // ribbonButtonTTNTools
            // 
            this.ribbonButtonTTNTools.DropDownItems.Add(this.ribbonButtonRequestRepealWB);
            this.ribbonButtonTTNTools.DropDownItems.Add(this.ribbonSeparator1);
            this.ribbonButtonTTNTools.DropDownItems.Add(this.ribbonButtonRequestPendingTTN);
            this.ribbonButtonTTNTools.DropDownItems.Add(this.ribbonButtonRequestTTN);
            this.ribbonButtonTTNTools.DropDownItems.Add(this.ribbonSeparator2);
            this.ribbonButtonTTNTools.DropDownItems.Add(this.ribbonButtonMarkAsNew);
            this.ribbonButtonTTNTools.DropDownItems.Add(this.ribbonButtonMarkAsAccepted);
            this.ribbonButtonTTNTools.DropDownItems.Add(this.ribbonButtonMarkAsRejected);
            this.ribbonButtonTTNTools.Image = global::Calnorel.Egaiska.Client.Properties.Resources.toolbox;
            this.ribbonButtonTTNTools.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.toolbox1;
            this.ribbonButtonTTNTools.Style = System.Windows.Forms.RibbonButtonStyle.DropDown;
            this.ribbonButtonTTNTools.Text = "Прочее";
            this.ribbonButtonTTNTools.ToolTip = "Дополнительные действия";
            // 
            // ribbonButtonRequestRepealWB
            // 
            this.ribbonButtonRequestRepealWB.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonButtonRequestRepealWB.Image = global::Calnorel.Egaiska.Client.Properties.Resources.arrow_undo;
            this.ribbonButtonRequestRepealWB.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.arrow_undo1;
            this.ribbonButtonRequestRepealWB.Text = "Отмена проведения ТТН...";
            this.ribbonButtonRequestRepealWB.Click += new System.EventHandler(this.RibbonButtonRequestRepealWB_Click);
            // 
            // ribbonButtonRequestPendingTTN
            // 
            this.ribbonButtonRequestPendingTTN.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonButtonRequestPendingTTN.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonRequestPendingTTN.Image")));
            this.ribbonButtonRequestPendingTTN.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonRequestPendingTTN.SmallImage")));
            this.ribbonButtonRequestPendingTTN.Text = "Запросить неподтверждённые накладные...";
            this.ribbonButtonRequestPendingTTN.Click += new System.EventHandler(this.RibbonButtonRequestPendingTTN_Click);
            // 
            // ribbonButtonRequestTTN
            // 
            this.ribbonButtonRequestTTN.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonButtonRequestTTN.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonRequestTTN.Image")));
            this.ribbonButtonRequestTTN.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonRequestTTN.SmallImage")));
            this.ribbonButtonRequestTTN.Text = "Запросить накладную...";
            this.ribbonButtonRequestTTN.Click += new System.EventHandler(this.RibbonButtonRequestTTN_Click);
            // 
            // ribbonButtonMarkAsNew
            // 
            this.ribbonButtonMarkAsNew.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonButtonMarkAsNew.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonMarkAsNew.Image")));
            this.ribbonButtonMarkAsNew.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonMarkAsNew.SmallImage")));
            this.ribbonButtonMarkAsNew.Text = "Пометить новой";
            this.ribbonButtonMarkAsNew.Click += new System.EventHandler(this.RibbonButtonMarkAsNew_Click);
            // 
            // ribbonButtonMarkAsAccepted
            // 
            this.ribbonButtonMarkAsAccepted.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonButtonMarkAsAccepted.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonMarkAsAccepted.Image")));
            this.ribbonButtonMarkAsAccepted.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonMarkAsAccepted.SmallImage")));
            this.ribbonButtonMarkAsAccepted.Text = "Пометить принятой";
            this.ribbonButtonMarkAsAccepted.Click += new System.EventHandler(this.RibbonButtonMarkAsAccepted_Click);
            // 
            // ribbonButtonMarkAsRejected
            // 
            this.ribbonButtonMarkAsRejected.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonButtonMarkAsRejected.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonMarkAsRejected.Image")));
            this.ribbonButtonMarkAsRejected.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonMarkAsRejected.SmallImage")));
            this.ribbonButtonMarkAsRejected.Text = "Пометить отклонённой";
            this.ribbonButtonMarkAsRejected.Click += new System.EventHandler(this.RibbonButtonMarkAsRejected_Click);
            // 
            // ribbonButtonQueryRestBCode
            // 
            this.ribbonButtonQueryRestBCode.Image = global::Calnorel.Egaiska.Client.Properties.Resources.box_down;
            this.ribbonButtonQueryRestBCode.MinimumSize = new System.Drawing.Size(115, 0);
            this.ribbonButtonQueryRestBCode.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.box_down;
            this.ribbonButtonQueryRestBCode.Text = "Запрос остатков на 3-м регистре";
            this.ribbonButtonQueryRestBCode.ToolTip = "Запрос остатков штрихкодов на 3-м регистре";
            this.ribbonButtonQueryRestBCode.Click += new System.EventHandler(this.ribbonButtonQueryRestBCode_Click);
            // 
            // ribbonPanelDiff
            // 
            this.ribbonPanelDiff.ButtonMoreEnabled = false;
            this.ribbonPanelDiff.ButtonMoreVisible = false;
            this.ribbonPanelDiff.Items.Add(this.ribbonButtonActConfirm);
            this.ribbonPanelDiff.Items.Add(this.ribbonButtonActReject);
            this.ribbonPanelDiff.Text = "Расхождение";
            // 
            // ribbonButtonActConfirm
            // 
            this.ribbonButtonActConfirm.Image = global::Calnorel.Egaiska.Client.Properties.Resources.page_go;
            this.ribbonButtonActConfirm.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.page_go1;
            this.ribbonButtonActConfirm.Text = "Подтвердить акт";
            this.ribbonButtonActConfirm.Click += new System.EventHandler(this.ActConfirm_btn_Click);
            // 
            // ribbonButtonActReject
            // 
            this.ribbonButtonActReject.Image = global::Calnorel.Egaiska.Client.Properties.Resources.page_delete;
            this.ribbonButtonActReject.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.page_delete1;
            this.ribbonButtonActReject.Text = "Отклонить акт";
            this.ribbonButtonActReject.Click += new System.EventHandler(this.ActReject_btn_Click);
            // 
            // ribbonPanelSettings
            // 
            this.ribbonPanelSettings.ButtonMoreVisible = false;
            this.ribbonPanelSettings.Items.Add(this.ribbonButtonSettings);
            this.ribbonPanelSettings.Items.Add(this.ribbonButtonProducts);
            this.ribbonPanelSettings.Text = "ЕГАИС";
            // 
            // ribbonButtonSettings
            // 
            this.ribbonButtonSettings.Image = global::Calnorel.Egaiska.Client.Properties.Resources.Settings2;
            this.ribbonButtonSettings.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.Settings2;
            this.ribbonButtonSettings.Text = "Настройки";
            this.ribbonButtonSettings.ToolTip = "Редактировать настройки программы";
            this.ribbonButtonSettings.Click += new System.EventHandler(this.ribbonButtonSettings_Click);
            // 
            // ribbonButtonProducts
            // 
            this.ribbonButtonProducts.Image = global::Calnorel.Egaiska.Client.Properties.Resources.aclProduct2;
            this.ribbonButtonProducts.MaximumSize = new System.Drawing.Size(150, 100);
            this.ribbonButtonProducts.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.aclProduct;
            this.ribbonButtonProducts.Text = "Товары";
            this.ribbonButtonProducts.Click += new System.EventHandler(this.ribbonButtonProducts_Click);
            // 
            // ribbonPanelExport
            // 
            this.ribbonPanelExport.ButtonMoreVisible = false;
            this.ribbonPanelExport.Items.Add(this.ribbonButtonSaveAs);
            this.ribbonPanelExport.Items.Add(this.ribbonButtonExportInvData);
            this.ribbonPanelExport.Text = "Экспорт";
            // 
            // ribbonButtonSaveAs
            // 
            this.ribbonButtonSaveAs.Image = global::Calnorel.Egaiska.Client.Properties.Resources.export_excel;
            this.ribbonButtonSaveAs.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.export_excel1;
            this.ribbonButtonSaveAs.Text = "Сохранить\u2004как";
            this.ribbonButtonSaveAs.ToolTip = "Сохранить в формате .xlsx";
            this.ribbonButtonSaveAs.Click += new System.EventHandler(this.RibbonButtonSaveAs_Click);
            // 
            // ribbonButtonExportInvData
            // 
            this.ribbonButtonExportInvData.Image = global::Calnorel.Egaiska.Client.Properties.Resources.export_excel;
            this.ribbonButtonExportInvData.MinimumSize = new System.Drawing.Size(100, 0);
            this.ribbonButtonExportInvData.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.export_excel;
            this.ribbonButtonExportInvData.Text = "Экспорт остатков в xls";
            this.ribbonButtonExportInvData.ToolTip = "Сохранить в формате .xlsx данные остатков инвентаризации";
            this.ribbonButtonExportInvData.Visible = false;
            this.ribbonButtonExportInvData.Click += new System.EventHandler(this.ribbonButtonExportInvData_Click);
            // 
            // ribbonPanelLinks
            // 
            this.ribbonPanelLinks.ButtonMoreVisible = false;
            this.ribbonPanelLinks.Items.Add(this.ribbonButtonEgaiskaGetKey);
            this.ribbonPanelLinks.Items.Add(this.ribbonButtonContacts);
            this.ribbonPanelLinks.Text = "Ссылки";
            // 
            // ribbonButtonEgaiskaGetKey
            // 
            this.ribbonButtonEgaiskaGetKey.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonEgaiskaGetKey.Image")));
            this.ribbonButtonEgaiskaGetKey.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonEgaiskaGetKey.SmallImage")));
            this.ribbonButtonEgaiskaGetKey.Text = "Получить\u2004ключ";
            this.ribbonButtonEgaiskaGetKey.ToolTip = "Получение ключа для ЕГАИС";
            this.ribbonButtonEgaiskaGetKey.Click += new System.EventHandler(this.PictureBoxEgaiskaBanner_Click);
            // 
            // ribbonButtonContacts
            // 
            this.ribbonButtonContacts.Image = global::Calnorel.Egaiska.Client.Properties.Resources.Contacts;
            this.ribbonButtonContacts.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonContacts.SmallImage")));
            this.ribbonButtonContacts.Text = "Контакты";
            this.ribbonButtonContacts.ToolTip = "Просмотреть контакты на сайте";
            this.ribbonButtonContacts.Click += new System.EventHandler(this.ribbonButtonContacts_Click);
            // 
            // ribbonButtonAbonent
            // 
            this.ribbonButtonAbonent.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonButtonAbonent.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonAbonent.Image")));
            this.ribbonButtonAbonent.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.premium_support;
            this.ribbonButtonAbonent.Text = "Абонентское сопровождение";
            // 
            // ribbonButtonPaidSupport
            // 
            this.ribbonButtonPaidSupport.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonButtonPaidSupport.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonPaidSupport.Image")));
            this.ribbonButtonPaidSupport.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonPaidSupport.SmallImage")));
            this.ribbonButtonPaidSupport.Text = "Платная поддержка";
            // 
            // ribbonButtonRemoteAccess
            // 
            this.ribbonButtonRemoteAccess.DropDownArrowDirection = System.Windows.Forms.RibbonArrowDirection.Left;
            this.ribbonButtonRemoteAccess.Image = ((System.Drawing.Image)(resources.GetObject("ribbonButtonRemoteAccess.Image")));
            this.ribbonButtonRemoteAccess.SmallImage = ((System.Drawing.Image)(resources.GetObject("ribbonButtonRemoteAccess.SmallImage")));
            this.ribbonButtonRemoteAccess.Text = "Предоставить удалённый доступ";
            // 
            // ribbonTabService
            // 
            this.ribbonTabService.Panels.Add(this.ribbonPanelService);
            this.ribbonTabService.Panels.Add(this.ribbonPanelUtm);
            this.ribbonTabService.Panels.Add(this.ribbonPanelRouter);
            this.ribbonTabService.Panels.Add(this.ribbonPanelLicense);
            this.ribbonTabService.Text = "Обслуживание";
            // 
            // ribbonPanelService
            // 
            this.ribbonPanelService.ButtonMoreVisible = false;
            this.ribbonPanelService.Items.Add(this.ribbonButtonStart);
            this.ribbonPanelService.Items.Add(this.ribbonButtonStop);
            this.ribbonPanelService.Text = "Служба";
            // 
            // ribbonButtonStart
            // 
            this.ribbonButtonStart.Image = global::Calnorel.Egaiska.Client.Properties.Resources.control_play_blue;
            this.ribbonButtonStart.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.control_play_blue1;
            this.ribbonButtonStart.Text = "Запуск";
            this.ribbonButtonStart.ToolTip = "Запуск службы Егаиски";
            this.ribbonButtonStart.Click += new System.EventHandler(this.RibbonButtonStart_Click);
            // 
            // ribbonButtonStop
            // 
            this.ribbonButtonStop.Image = global::Calnorel.Egaiska.Client.Properties.Resources.control_stop_blue;
            this.ribbonButtonStop.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.control_stop_blue1;
            this.ribbonButtonStop.Text = "Остановка";
            this.ribbonButtonStop.ToolTip = "Остановка службы Егаиски";
            this.ribbonButtonStop.Click += new System.EventHandler(this.RibbonButtonStop_Click);
            // 
            // ribbonPanelUtm
            // 
            this.ribbonPanelUtm.ButtonMoreEnabled = false;
            this.ribbonPanelUtm.ButtonMoreVisible = false;
            this.ribbonPanelUtm.Items.Add(this.ribbonButtonUtmDelDocs);
            this.ribbonPanelUtm.Items.Add(this.ribbonButtonUtmDeepScan);
            this.ribbonPanelUtm.Text = "УТМ";
            // 
            // ribbonButtonUtmDelDocs
            // 
            this.ribbonButtonUtmDelDocs.Image = global::Calnorel.Egaiska.Client.Properties.Resources.broom;
            this.ribbonButtonUtmDelDocs.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
            this.ribbonButtonUtmDelDocs.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.broom1;
            this.ribbonButtonUtmDelDocs.Text = "Очистка";
            this.ribbonButtonUtmDelDocs.ToolTip = "Удаление документов из УТМ";
            this.ribbonButtonUtmDelDocs.Click += new System.EventHandler(this.RibbonButtonUtmDelDocs_Click);
            // 
            // ribbonButtonUtmDeepScan
            // 
            this.ribbonButtonUtmDeepScan.Image = global::Calnorel.Egaiska.Client.Properties.Resources.showel;
            this.ribbonButtonUtmDeepScan.MaxSizeMode = System.Windows.Forms.RibbonElementSizeMode.Medium;
            this.ribbonButtonUtmDeepScan.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.showel1;
            this.ribbonButtonUtmDeepScan.Text = "Загрузить заново";
            this.ribbonButtonUtmDeepScan.ToolTip = "Принудительная повторная загрузка всех документов из УТМ";
            this.ribbonButtonUtmDeepScan.Click += new System.EventHandler(this.RibbonButtonUtmDeepScan_Click);
            // 
            // ribbonPanelRouter
            // 
            this.ribbonPanelRouter.ButtonMoreEnabled = false;
            this.ribbonPanelRouter.ButtonMoreVisible = false;
            this.ribbonPanelRouter.Items.Add(this.ribbonButtonRouter);
            this.ribbonPanelRouter.Text = "Удалённый доступ";
            // 
            // ribbonButtonRouter
            // 
            this.ribbonButtonRouter.Image = global::Calnorel.Egaiska.Client.Properties.Resources.network_hub;
            this.ribbonButtonRouter.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.network_hub1;
            this.ribbonButtonRouter.Text = "ЕГАИС роутер";
            this.ribbonButtonRouter.ToolTip = "Открыть интерфейс УТМ-роутера";
            this.ribbonButtonRouter.Click += new System.EventHandler(this.RibbonButtonRouter_Click);
            // 
            // ribbonPanelLicense
            // 
            this.ribbonPanelLicense.ButtonMoreEnabled = false;
            this.ribbonPanelLicense.ButtonMoreVisible = false;
            this.ribbonPanelLicense.Items.Add(this.ribbonButtonLicense);
            this.ribbonPanelLicense.Text = "Лицензия";
            // 
            // ribbonButtonLicense
            // 
            this.ribbonButtonLicense.Image = global::Calnorel.Egaiska.Client.Properties.Resources.key;
            this.ribbonButtonLicense.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.key1;
            this.ribbonButtonLicense.Text = "Ключ";
            this.ribbonButtonLicense.ToolTip = "Управление лицензионным ключом Егаиски";
            this.ribbonButtonLicense.Click += new System.EventHandler(this.RibbonButtonLicense_Click);
            // 
            // splitContainerMain
            // 
            this.splitContainerMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerMain.Location = new System.Drawing.Point(0, 146);
            this.splitContainerMain.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.splitContainerMain.Name = "splitContainerMain";
            // 
            // splitContainerMain.Panel1
            // 
            this.splitContainerMain.Panel1.Controls.Add(this.splitContainerTreeBanner);
            this.splitContainerMain.Panel1MinSize = 126;
            this.splitContainerMain.Size = new System.Drawing.Size(1662, 523);
            this.splitContainerMain.SplitterDistance = 237;
            this.splitContainerMain.TabIndex = 1;
            // 
            // splitContainerTreeBanner
            // 
            this.splitContainerTreeBanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerTreeBanner.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainerTreeBanner.IsSplitterFixed = true;
            this.splitContainerTreeBanner.Location = new System.Drawing.Point(0, 0);
            this.splitContainerTreeBanner.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.splitContainerTreeBanner.Name = "splitContainerTreeBanner";
            this.splitContainerTreeBanner.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainerTreeBanner.Panel1
            // 
            this.splitContainerTreeBanner.Panel1.Controls.Add(this.treeViewSectionNavigator);
            // 
            // splitContainerTreeBanner.Panel2
            // 
            this.splitContainerTreeBanner.Panel2.Controls.Add(this.pictureBoxBanner);
            this.splitContainerTreeBanner.Panel2Collapsed = true;
            this.splitContainerTreeBanner.Panel2MinSize = 126;
            this.splitContainerTreeBanner.Size = new System.Drawing.Size(237, 523);
            this.splitContainerTreeBanner.SplitterDistance = 25;
            this.splitContainerTreeBanner.TabIndex = 2;
            // 
            // pictureBoxBanner
            // 
            this.pictureBoxBanner.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBoxBanner.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxBanner.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxBanner.ErrorImage = ((System.Drawing.Image)(resources.GetObject("pictureBoxBanner.ErrorImage")));
            this.pictureBoxBanner.ImageLocation = "";
            this.pictureBoxBanner.InitialImage = null;
            this.pictureBoxBanner.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxBanner.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.pictureBoxBanner.Name = "pictureBoxBanner";
            this.pictureBoxBanner.Size = new System.Drawing.Size(150, 46);
            this.pictureBoxBanner.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBoxBanner.TabIndex = 1;
            this.pictureBoxBanner.TabStop = false;
            this.pictureBoxBanner.Click += new System.EventHandler(this.PictureBoxBanner_Click);
            // 
            // serviceController
            // 
            // 
            // statusStrip
            // 
            this.statusStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelConnected,
            this.toolStripStatusLabelNotConnected,
            this.toolStripStatusLabelCheckUpdates});
            this.statusStrip.Location = new System.Drawing.Point(0, 669);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Padding = new System.Windows.Forms.Padding(1, 0, 11, 0);
            this.statusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusStrip.Size = new System.Drawing.Size(1662, 25);
            this.statusStrip.TabIndex = 5;
            this.statusStrip.Text = "statusStrip1";
            // 
            // toolStripStatusLabelConnected
            // 
            this.toolStripStatusLabelConnected.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabelConnected.Image")));
            this.toolStripStatusLabelConnected.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabelConnected.Name = "toolStripStatusLabelConnected";
            this.toolStripStatusLabelConnected.Size = new System.Drawing.Size(159, 20);
            this.toolStripStatusLabelConnected.Text = "Подключено к УТМ";
            this.toolStripStatusLabelConnected.Visible = false;
            // 
            // toolStripStatusLabelNotConnected
            // 
            this.toolStripStatusLabelNotConnected.Image = ((System.Drawing.Image)(resources.GetObject("toolStripStatusLabelNotConnected.Image")));
            this.toolStripStatusLabelNotConnected.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabelNotConnected.Name = "toolStripStatusLabelNotConnected";
            this.toolStripStatusLabelNotConnected.Size = new System.Drawing.Size(194, 20);
            this.toolStripStatusLabelNotConnected.Text = "Нет подключения к УТМ";
            // 
            // toolStripStatusLabelCheckUpdates
            // 
            this.toolStripStatusLabelCheckUpdates.Image = global::Calnorel.Egaiska.Client.Properties.Resources.new_upd;
            this.toolStripStatusLabelCheckUpdates.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripStatusLabelCheckUpdates.Margin = new System.Windows.Forms.Padding(5, 3, 0, 2);
            this.toolStripStatusLabelCheckUpdates.Name = "toolStripStatusLabelCheckUpdates";
            this.toolStripStatusLabelCheckUpdates.Size = new System.Drawing.Size(268, 20);
            this.toolStripStatusLabelCheckUpdates.Text = "Доступно обновление программы";
            this.toolStripStatusLabelCheckUpdates.Visible = false;
            this.toolStripStatusLabelCheckUpdates.Click += new System.EventHandler(this.ToolStripStatusLabelCheckUpdates_Click);
            // 
            // ribbon
            // 
            this.ribbon.CaptionBarVisible = false;
            this.ribbon.Font = new System.Drawing.Font("Segoe UI", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.Margin = new System.Windows.Forms.Padding(0);
            this.ribbon.Minimized = false;
            this.ribbon.Name = "ribbon";
            // 
            // 
            // 
            this.ribbon.OrbDropDown.BorderRoundness = 8;
            this.ribbon.OrbDropDown.Location = new System.Drawing.Point(0, 0);
            this.ribbon.OrbDropDown.Name = "";
            this.ribbon.OrbDropDown.Size = new System.Drawing.Size(527, 447);
            this.ribbon.OrbDropDown.TabIndex = 0;
            this.ribbon.OrbImage = null;
            this.ribbon.OrbStyle = System.Windows.Forms.RibbonOrbStyle.Office_2010;
            this.ribbon.OrbText = "";
            this.ribbon.OrbVisible = false;
            // 
            // 
            // 
            this.ribbon.QuickAcessToolbar.Text = "";
            this.ribbon.RibbonTabFont = new System.Drawing.Font("Trebuchet MS", 8F);
            this.ribbon.Size = new System.Drawing.Size(1662, 146);
            this.ribbon.TabIndex = 6;
            this.ribbon.Tabs.Add(this.ribbonTabMain);
            this.ribbon.Tabs.Add(this.ribbonTabService);
            this.ribbon.Tabs.Add(this.ribbonTabDiag);
            this.ribbon.TabsMargin = new System.Windows.Forms.Padding(12, 2, 20, 0);
            this.ribbon.Text = "ribbon1";
            this.ribbon.ThemeColor = System.Windows.Forms.RibbonTheme.Blue;
            // 
            // ribbonTabDiag
            // 
            this.ribbonTabDiag.Panels.Add(this.ribbonPanelUtmLinks);
            this.ribbonTabDiag.Text = "Диагностика";
            // 
            // ribbonPanelUtmLinks
            // 
            this.ribbonPanelUtmLinks.ButtonMoreEnabled = false;
            this.ribbonPanelUtmLinks.ButtonMoreVisible = false;
            this.ribbonPanelUtmLinks.Items.Add(this.ribbonButtonUtm);
            this.ribbonPanelUtmLinks.Items.Add(this.ribbonButtonOptOut);
            this.ribbonPanelUtmLinks.Items.Add(this.ribbonButtonFindDoc);
            this.ribbonPanelUtmLinks.Text = "Ссылки";
            // 
            // ribbonButtonUtm
            // 
            this.ribbonButtonUtm.Image = global::Calnorel.Egaiska.Client.Properties.Resources.link_go;
            this.ribbonButtonUtm.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.link_go1;
            this.ribbonButtonUtm.Text = "УТМ";
            this.ribbonButtonUtm.ToolTip = "Открыть главную страницу УТМ";
            this.ribbonButtonUtm.Click += new System.EventHandler(this.RibbonButtonUtm_Click);
            // 
            // ribbonButtonOptOut
            // 
            this.ribbonButtonOptOut.Image = global::Calnorel.Egaiska.Client.Properties.Resources.link_go;
            this.ribbonButtonOptOut.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.link_go1;
            this.ribbonButtonOptOut.Text = "Входящие";
            this.ribbonButtonOptOut.ToolTip = "Открыть список входящих документов УТМ";
            this.ribbonButtonOptOut.Click += new System.EventHandler(this.RibbonButtonOptOut_Click);
            // 
            // ribbonButtonFindDoc
            // 
            this.ribbonButtonFindDoc.Image = global::Calnorel.Egaiska.Client.Properties.Resources.link_go;
            this.ribbonButtonFindDoc.SmallImage = global::Calnorel.Egaiska.Client.Properties.Resources.link_go1;
            this.ribbonButtonFindDoc.Text = "Поиск\u2004в\u2004ЕГАИС";
            this.ribbonButtonFindDoc.ToolTip = "Сервис поиска документов в ЕГАИС";
            this.ribbonButtonFindDoc.Click += new System.EventHandler(this.RibbonButtonFindDoc_Click);
            // 
            // treeViewSectionNavigator
            // 
            this.treeViewSectionNavigator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeViewSectionNavigator.HideSelection = false;
            this.treeViewSectionNavigator.Info = null;
            this.treeViewSectionNavigator.Location = new System.Drawing.Point(0, 0);
            this.treeViewSectionNavigator.Margin = new System.Windows.Forms.Padding(0);
            this.treeViewSectionNavigator.Name = "treeViewSectionNavigator";
            this.treeViewSectionNavigator.Size = new System.Drawing.Size(237, 523);
            this.treeViewSectionNavigator.TabIndex = 1;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1662, 694);
            this.Controls.Add(this.splitContainerMain);
            this.Controls.Add(this.ribbon);
            this.Controls.Add(this.statusStrip);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.Name = "MainForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ЕГАИСКА";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainForm_FormClosing);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MainForm_KeyDown);
            this.splitContainerMain.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerMain)).EndInit();
            this.splitContainerMain.ResumeLayout(false);
            this.splitContainerTreeBanner.Panel1.ResumeLayout(false);
            this.splitContainerTreeBanner.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerTreeBanner)).EndInit();
            this.splitContainerTreeBanner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxBanner)).EndInit();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.RibbonTab ribbonTabMain;
        private System.Windows.Forms.RibbonPanel ribbonPanelConnection;
        private System.Windows.Forms.RibbonButton ribbonButtonRefresh;
        private System.Windows.Forms.RibbonPanel ribbonPanelWayBills;
        private System.Windows.Forms.RibbonButton ribbonButtonAccept;
        private System.Windows.Forms.RibbonButton ribbonButtonReject;
        private System.Windows.Forms.SplitContainer splitContainerMain;
        private System.Windows.Forms.RibbonTab ribbonTabService;
        private System.Windows.Forms.RibbonPanel ribbonPanelService;
        private System.Windows.Forms.RibbonButton ribbonButtonStart;
        private System.Windows.Forms.RibbonButton ribbonButtonStop;
        private System.ServiceProcess.ServiceController serviceController;
        private System.Windows.Forms.RibbonPanel ribbonPanelLinks;
        private System.Windows.Forms.RibbonButton ribbonButtonEgaiskaGetKey;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelConnected;
        private System.Windows.Forms.Ribbon ribbon;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelNotConnected;
        private System.Windows.Forms.RibbonButton ribbonButtonActDiff;
        private System.Windows.Forms.RibbonPanel ribbonPanelExport;
        private System.Windows.Forms.RibbonButton ribbonButtonSaveAs;
        private System.Windows.Forms.RibbonTab ribbonTabDiag;
        private System.Windows.Forms.RibbonPanel ribbonPanelUtmLinks;
        private System.Windows.Forms.RibbonButton ribbonButtonUtm;
        private System.Windows.Forms.RibbonButton ribbonButtonOptOut;
        private System.Windows.Forms.PictureBox pictureBoxBanner;
        private System.Windows.Forms.SplitContainer splitContainerTreeBanner;
        private System.Windows.Forms.RibbonButton ribbonButtonFindDoc;
        private System.Windows.Forms.RibbonButton ribbonButtonAbonent;
        private System.Windows.Forms.RibbonButton ribbonButtonPaidSupport;
        private System.Windows.Forms.RibbonButton ribbonButtonRemoteAccess;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelCheckUpdates;
        private Calnorel.Egaiska.Client.Controls.TreeViewSectionNavigator treeViewSectionNavigator;
        private System.Windows.Forms.RibbonPanel ribbonPanelUtm;
        private System.Windows.Forms.RibbonButton ribbonButtonUtmDelDocs;
        private System.Windows.Forms.RibbonButton ribbonButtonUtmDeepScan;
        private System.Windows.Forms.RibbonButton ribbonButtonReturnTTN;
        private System.Windows.Forms.RibbonButton ribbonButtonActConfirm;
        private System.Windows.Forms.RibbonButton ribbonButtonActReject;
        private System.Windows.Forms.RibbonPanel ribbonPanelDiff;
        private System.Windows.Forms.RibbonButton ribbonButtonTTNTools;
        private System.Windows.Forms.RibbonButton ribbonButtonRequestPendingTTN;
        private System.Windows.Forms.RibbonButton ribbonButtonRequestTTN;
        private System.Windows.Forms.RibbonPanel ribbonPanelRouter;
        private System.Windows.Forms.RibbonButton ribbonButtonRouter;
        private System.Windows.Forms.RibbonPanel ribbonPanelRests;
        private System.Windows.Forms.RibbonButton ribbonButtonTransfer;
        private System.Windows.Forms.RibbonButton ribbonButtonWriteOff;
        private System.Windows.Forms.RibbonButton ribbonButtonDocSend;
        private System.Windows.Forms.RibbonButton ribbonButtonDocCancel;
        private System.Windows.Forms.RibbonButton ribbonButtonRequestRests;
        private System.Windows.Forms.RibbonButton ribbonButtonDuplicate;
        private System.Windows.Forms.RibbonPanel ribbonPanelJournal;
        private System.Windows.Forms.RibbonButton ribbonButtonJournalWriteOff;
        private System.Windows.Forms.RibbonPanel ribbonPanelInventory;
        private System.Windows.Forms.RibbonButton ribbonButtonInvStart;
        private System.Windows.Forms.RibbonButton ribbonButtonInvStop;
        private System.Windows.Forms.RibbonButton ribbonButtonInvUploadAlco;
        private System.Windows.Forms.RibbonButton ribbonButtonInvUploadBeer;
        private System.Windows.Forms.RibbonButton ribbonButtonInvLoadEgais;
        private System.Windows.Forms.RibbonButton ribbonButtonInvConfirmDocs;
        private System.Windows.Forms.RibbonButton ribbonButtonRequestRepealWB;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator1;
        private System.Windows.Forms.RibbonPanel ribbonPanelLicense;
        private System.Windows.Forms.RibbonButton ribbonButtonLicense;
        private System.Windows.Forms.RibbonPanel ribbonPanelCateringWriteOff;
        private System.Windows.Forms.RibbonButton ribbonButtonWriteOffStart;
        private System.Windows.Forms.RibbonButton ribbonButtonWriteOffStop;
        private System.Windows.Forms.RibbonButton ribbonButtonWriteOffLoadEgais;
        private System.Windows.Forms.RibbonSeparator ribbonSeparator2;
        private System.Windows.Forms.RibbonButton ribbonButtonMarkAsNew;
        private System.Windows.Forms.RibbonButton ribbonButtonMarkAsAccepted;
        private System.Windows.Forms.RibbonButton ribbonButtonMarkAsRejected;
        private System.Windows.Forms.RibbonButton ribbonButtonAdmissionByBrand;
        private System.Windows.Forms.RibbonPanel ribbonPanelSettings;
        private System.Windows.Forms.RibbonButton ribbonButtonSettings;
        private System.Windows.Forms.RibbonButton ribbonButtonContacts;
        private System.Windows.Forms.RibbonButton ribbonButtonQueryRestBCode;
        private System.Windows.Forms.RibbonPanel ribbonPanelMarks;
        private System.Windows.Forms.RibbonButton ribbonButtonRequestAllBarcode;
        private System.Windows.Forms.RibbonButton ribbonButtonRequestBarcode;
        private System.Windows.Forms.RibbonButton ribbonButtonMarksView;
        private System.Windows.Forms.RibbonButton ribbonButtonProducts;
        private System.Windows.Forms.RibbonButton ribbonButtonWriteOffUploadMarks;
        private System.Windows.Forms.RibbonButton ribbonButtonSaveInFiles;
        private System.Windows.Forms.RibbonButton ribbonButtonImportPos;
        private System.Windows.Forms.RibbonButton ribbonButtonResultCheck;
        private System.Windows.Forms.RibbonButton ribbonButtonResetUtm;
        private System.Windows.Forms.RibbonButton ribbonButtonExportExel;
        private System.Windows.Forms.RibbonButton ribbonButtonExportInvData;
        private System.Windows.Forms.RibbonButton ribbonButtonTransffromShop;
        private System.Windows.Forms.RibbonButton ribbonButtonWriteOffMarks;
    }
}
