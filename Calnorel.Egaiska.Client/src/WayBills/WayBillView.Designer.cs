namespace Calnorel.Egaiska.Client.WayBills
{
    partial class WayBillView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.textBoxContractor = new System.Windows.Forms.TextBox();
            this.invoiceVmBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.labelContractor = new System.Windows.Forms.Label();
            this.labelWbDate = new System.Windows.Forms.Label();
            this.labelWbNum = new System.Windows.Forms.Label();
            this.textBoxWbNum = new System.Windows.Forms.TextBox();
            this.dateTimePickerWbDate = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerShippingDate = new System.Windows.Forms.DateTimePicker();
            this.labelShippingDate = new System.Windows.Forms.Label();
            this.actStatusControl = new ActStatusControl();
            this.textBoxErrorFront = new System.Windows.Forms.TextBox();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeaderNumber = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderCapacity = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPrice = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderQnty = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSumm = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderUnits = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAlcVolume = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDiff = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDiffSumm = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderMarksQnty = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRegA = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderRegB = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBClOutRegId = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderAlcCode = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderProdName = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderProdInn = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderProdKpp = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderProdAddr = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderBottlingDate = new System.Windows.Forms.ColumnHeader();
            this.ShowMarksbutton = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.labelActDate = new System.Windows.Forms.Label();
            this.textBoxActNum = new System.Windows.Forms.TextBox();
            this.labelAct = new System.Windows.Forms.Label();
            this.dateTimePickerActDate = new System.Windows.Forms.DateTimePicker();
            this.labelComment = new System.Windows.Forms.Label();
            this.textBoxComment = new System.Windows.Forms.TextBox();
            this.labelWbRegId = new System.Windows.Forms.Label();
            this.textBoxWbRegId = new System.Windows.Forms.TextBox();
            this.labelError = new System.Windows.Forms.Label();
            this.textBoxError = new System.Windows.Forms.TextBox();
            this.labelFsrarId = new System.Windows.Forms.Label();
            this.textBoxFsrarId = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceVmBindingSource)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tabPage.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 7;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 92F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 171F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 171F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 17F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 109F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Controls.Add(this.textBoxContractor, 1, 1);
            this.tableLayoutPanel.Controls.Add(this.labelContractor, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.labelWbDate, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.labelWbNum, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.textBoxWbNum, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.dateTimePickerWbDate, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.dateTimePickerShippingDate, 1, 2);
            this.tableLayoutPanel.Controls.Add(this.labelShippingDate, 0, 2);
            this.tableLayoutPanel.Controls.Add(this.actStatusControl, 5, 0);
            this.tableLayoutPanel.Controls.Add(this.textBoxErrorFront, 5, 1);
            this.tableLayoutPanel.Controls.Add(this.listView1, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.ShowMarksbutton, 3, 2);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 4;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 11F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 39F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(854, 645);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // textBoxContractor
            // 
            this.textBoxContractor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.SetColumnSpan(this.textBoxContractor, 3);
            this.textBoxContractor.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.invoiceVmBindingSource, "Contractor", true));
            this.textBoxContractor.Location = new System.Drawing.Point(95, 34);
            this.textBoxContractor.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxContractor.Name = "textBoxContractor";
            this.textBoxContractor.ReadOnly = true;
            this.textBoxContractor.Size = new System.Drawing.Size(376, 22);
            this.textBoxContractor.TabIndex = 5;
            // 
            // invoiceVmBindingSource
            // 
            this.invoiceVmBindingSource.DataSource = typeof(Calnorel.Egaiska.Client.ServiceUtm.InvoiceVm);
            // 
            // labelContractor
            // 
            this.labelContractor.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelContractor.AutoSize = true;
            this.labelContractor.Location = new System.Drawing.Point(3, 36);
            this.labelContractor.Name = "labelContractor";
            this.labelContractor.Size = new System.Drawing.Size(84, 17);
            this.labelContractor.TabIndex = 4;
            this.labelContractor.Text = "Контрагент";
            // 
            // labelWbDate
            // 
            this.labelWbDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWbDate.AutoSize = true;
            this.labelWbDate.Location = new System.Drawing.Point(266, 6);
            this.labelWbDate.Name = "labelWbDate";
            this.labelWbDate.Size = new System.Drawing.Size(23, 17);
            this.labelWbDate.TabIndex = 2;
            this.labelWbDate.Text = "от";
            // 
            // labelWbNum
            // 
            this.labelWbNum.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWbNum.AutoSize = true;
            this.labelWbNum.Location = new System.Drawing.Point(3, 6);
            this.labelWbNum.Name = "labelWbNum";
            this.labelWbNum.Size = new System.Drawing.Size(51, 17);
            this.labelWbNum.TabIndex = 0;
            this.labelWbNum.Text = "Номер";
            // 
            // textBoxWbNum
            // 
            this.textBoxWbNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxWbNum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.invoiceVmBindingSource, "Number", true));
            this.textBoxWbNum.Location = new System.Drawing.Point(95, 4);
            this.textBoxWbNum.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxWbNum.Name = "textBoxWbNum";
            this.textBoxWbNum.ReadOnly = true;
            this.textBoxWbNum.Size = new System.Drawing.Size(165, 22);
            this.textBoxWbNum.TabIndex = 1;
            // 
            // dateTimePickerWbDate
            // 
            this.dateTimePickerWbDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerWbDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.invoiceVmBindingSource, "CreatedOn", true));
            this.dateTimePickerWbDate.Enabled = false;
            this.dateTimePickerWbDate.Location = new System.Drawing.Point(306, 4);
            this.dateTimePickerWbDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dateTimePickerWbDate.Name = "dateTimePickerWbDate";
            this.dateTimePickerWbDate.Size = new System.Drawing.Size(165, 22);
            this.dateTimePickerWbDate.TabIndex = 3;
            // 
            // dateTimePickerShippingDate
            // 
            this.dateTimePickerShippingDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerShippingDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.invoiceVmBindingSource, "ShippedOn", true));
            this.dateTimePickerShippingDate.Enabled = false;
            this.dateTimePickerShippingDate.Location = new System.Drawing.Point(95, 64);
            this.dateTimePickerShippingDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dateTimePickerShippingDate.Name = "dateTimePickerShippingDate";
            this.dateTimePickerShippingDate.Size = new System.Drawing.Size(165, 22);
            this.dateTimePickerShippingDate.TabIndex = 7;
            // 
            // labelShippingDate
            // 
            this.labelShippingDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelShippingDate.AutoSize = true;
            this.labelShippingDate.Location = new System.Drawing.Point(3, 66);
            this.labelShippingDate.Name = "labelShippingDate";
            this.labelShippingDate.Size = new System.Drawing.Size(68, 17);
            this.labelShippingDate.TabIndex = 6;
            this.labelShippingDate.Text = "Отгрузка";
            // 
            // actStatusControl
            // 
            this.actStatusControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel.SetColumnSpan(this.actStatusControl, 2);
            this.actStatusControl.ErrorMsg = "Текст ошибки";
            this.actStatusControl.IsAccepted = false;
            this.actStatusControl.IsActRejected = false;
            this.actStatusControl.IsConfirmed = false;
            this.actStatusControl.IsDiffAccepted = false;
            this.actStatusControl.IsDiffRejected = false;
            this.actStatusControl.IsFaulty = false;
            this.actStatusControl.IsMarkedAsAccepted = false;
            this.actStatusControl.IsMarkedAsNew = false;
            this.actStatusControl.IsMarkedAsRejected = false;
            this.actStatusControl.IsRejected = false;
            this.actStatusControl.IsRepealed = false;
            this.actStatusControl.Location = new System.Drawing.Point(491, 0);
            this.actStatusControl.Margin = new System.Windows.Forms.Padding(0);
            this.actStatusControl.Name = "actStatusControl";
            this.actStatusControl.Padding = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.actStatusControl.Size = new System.Drawing.Size(363, 30);
            this.actStatusControl.TabIndex = 16;
            this.actStatusControl.Visible = false;
            // 
            // textBoxErrorFront
            // 
            this.textBoxErrorFront.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxErrorFront.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.textBoxErrorFront.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.tableLayoutPanel.SetColumnSpan(this.textBoxErrorFront, 2);
            this.textBoxErrorFront.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.invoiceVmBindingSource, "Error", true));
            this.textBoxErrorFront.Location = new System.Drawing.Point(494, 33);
            this.textBoxErrorFront.Multiline = true;
            this.textBoxErrorFront.Name = "textBoxErrorFront";
            this.textBoxErrorFront.ReadOnly = true;
            this.tableLayoutPanel.SetRowSpan(this.textBoxErrorFront, 2);
            this.textBoxErrorFront.Size = new System.Drawing.Size(357, 54);
            this.textBoxErrorFront.TabIndex = 17;
            // 
            // listView1
            // 
            this.listView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderNumber,
            this.columnHeaderName,
            this.columnHeaderCapacity,
            this.columnHeaderPrice,
            this.columnHeaderQnty,
            this.columnHeaderSumm,
            this.columnHeaderUnits,
            this.columnHeaderAlcVolume,
            this.columnHeaderDiff,
            this.columnHeaderDiffSumm,
            this.columnHeaderMarksQnty,
            this.columnHeaderRegA,
            this.columnHeaderRegB,
            this.columnHeaderBClOutRegId,
            this.columnHeaderAlcCode,
            this.columnHeaderProdName,
            this.columnHeaderProdInn,
            this.columnHeaderProdKpp,
            this.columnHeaderProdAddr,
            this.columnHeaderBottlingDate});
            this.tableLayoutPanel.SetColumnSpan(this.listView1, 7);
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(3, 103);
            this.listView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.listView1.Name = "listView1";
            this.listView1.ShowItemToolTips = true;
            this.listView1.Size = new System.Drawing.Size(848, 540);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            // 
            // columnHeaderNumber
            // 
            this.columnHeaderNumber.Text = "№";
            this.columnHeaderNumber.Width = 40;
            // 
            // columnHeaderName
            // 
            this.columnHeaderName.Text = "Наименование";
            this.columnHeaderName.Width = 381;
            // 
            // columnHeaderCapacity
            // 
            this.columnHeaderCapacity.Text = "Объём";
            // 
            // columnHeaderPrice
            // 
            this.columnHeaderPrice.Text = "Цена";
            this.columnHeaderPrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderPrice.Width = 85;
            // 
            // columnHeaderQnty
            // 
            this.columnHeaderQnty.Text = "Количество";
            this.columnHeaderQnty.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderQnty.Width = 88;
            // 
            // columnHeaderSumm
            // 
            this.columnHeaderSumm.Text = "Сумма";
            this.columnHeaderSumm.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderSumm.Width = 85;
            // 
            // columnHeaderUnits
            // 
            this.columnHeaderUnits.Text = "Единицы изм-я";
            this.columnHeaderUnits.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderUnits.Width = 90;
            // 
            // columnHeaderAlcVolume
            // 
            this.columnHeaderAlcVolume.Text = "Спирт, %";
            this.columnHeaderAlcVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderAlcVolume.Width = 57;
            // 
            // columnHeaderDiff
            // 
            this.columnHeaderDiff.Text = "Кол-во по акту";
            this.columnHeaderDiff.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeaderDiff.Width = 88;
            // 
            // columnHeaderDiffSumm
            // 
            this.columnHeaderDiffSumm.Text = "Сумма по акту";
            this.columnHeaderDiffSumm.Width = 88;
            // 
            // columnHeaderMarksQnty
            // 
            this.columnHeaderMarksQnty.Text = "Кол-во марок";
            this.columnHeaderMarksQnty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.columnHeaderMarksQnty.Width = 85;
            // 
            // columnHeaderRegA
            // 
            this.columnHeaderRegA.Text = "Справка А";
            this.columnHeaderRegA.Width = 148;
            // 
            // columnHeaderRegB
            // 
            this.columnHeaderRegB.Text = "Справка Б (поставщика)";
            this.columnHeaderRegB.Width = 158;
            // 
            // columnHeaderBClOutRegId
            // 
            this.columnHeaderBClOutRegId.Text = "Справка Б (исходящая)";
            this.columnHeaderBClOutRegId.Width = 148;
            // 
            // columnHeaderAlcCode
            // 
            this.columnHeaderAlcCode.Text = "Алкокод";
            this.columnHeaderAlcCode.Width = 140;
            // 
            // columnHeaderProdName
            // 
            this.columnHeaderProdName.Text = "Производитель";
            this.columnHeaderProdName.Width = 200;
            // 
            // columnHeaderProdInn
            // 
            this.columnHeaderProdInn.Text = "ИНН производителя";
            this.columnHeaderProdInn.Width = 100;
            // 
            // columnHeaderProdKpp
            // 
            this.columnHeaderProdKpp.Text = "КПП производителя";
            this.columnHeaderProdKpp.Width = 100;
            // 
            // columnHeaderProdAddr
            // 
            this.columnHeaderProdAddr.Text = "Адрес производителя";
            this.columnHeaderProdAddr.Width = 400;
            // 
            // columnHeaderBottlingDate
            // 
            this.columnHeaderBottlingDate.Text = "Дата розлива";
            this.columnHeaderBottlingDate.Width = 85;
            // 
            // ShowMarksbutton
            // 
            this.ShowMarksbutton.ImageAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ShowMarksbutton.Location = new System.Drawing.Point(306, 63);
            this.ShowMarksbutton.Name = "ShowMarksbutton";
            this.ShowMarksbutton.Size = new System.Drawing.Size(165, 24);
            this.ShowMarksbutton.TabIndex = 18;
            this.ShowMarksbutton.Text = "Показать марки";
            this.ShowMarksbutton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.ShowMarksbutton.UseVisualStyleBackColor = true;
            this.ShowMarksbutton.Click += new System.EventHandler(this.ShowMarksbutton_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(862, 674);
            this.tabControl.TabIndex = 1;
            // 
            // tabPage
            // 
            this.tabPage.Controls.Add(this.tableLayoutPanel);
            this.tabPage.Location = new System.Drawing.Point(4, 25);
            this.tabPage.Name = "tabPage";
            this.tabPage.Size = new System.Drawing.Size(854, 645);
            this.tabPage.TabIndex = 0;
            this.tabPage.Text = "Накладная";
            this.tabPage.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.tableLayoutPanel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(854, 645);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Дополнительно";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 5;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 117F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 43F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 188F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 372F));
            this.tableLayoutPanel2.Controls.Add(this.labelActDate, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.textBoxActNum, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelAct, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.dateTimePickerActDate, 3, 0);
            this.tableLayoutPanel2.Controls.Add(this.labelComment, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.textBoxComment, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.labelWbRegId, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.textBoxWbRegId, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.labelError, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.textBoxError, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.labelFsrarId, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.textBoxFsrarId, 1, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 6;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(854, 645);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // labelActDate
            // 
            this.labelActDate.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelActDate.AutoSize = true;
            this.labelActDate.Location = new System.Drawing.Point(315, 4);
            this.labelActDate.Name = "labelActDate";
            this.labelActDate.Size = new System.Drawing.Size(23, 17);
            this.labelActDate.TabIndex = 11;
            this.labelActDate.Text = "от";
            // 
            // textBoxActNum
            // 
            this.textBoxActNum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.textBoxActNum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.invoiceVmBindingSource, "ActNumber", true));
            this.textBoxActNum.Location = new System.Drawing.Point(198, 2);
            this.textBoxActNum.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxActNum.Name = "textBoxActNum";
            this.textBoxActNum.ReadOnly = true;
            this.textBoxActNum.Size = new System.Drawing.Size(111, 22);
            this.textBoxActNum.TabIndex = 10;
            // 
            // labelAct
            // 
            this.labelAct.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelAct.AutoSize = true;
            this.labelAct.Location = new System.Drawing.Point(3, 4);
            this.labelAct.Name = "labelAct";
            this.labelAct.Size = new System.Drawing.Size(49, 17);
            this.labelAct.TabIndex = 9;
            this.labelAct.Text = "Акт №";
            // 
            // dateTimePickerActDate
            // 
            this.dateTimePickerActDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.dateTimePickerActDate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.invoiceVmBindingSource, "ActCreatedOn", true));
            this.dateTimePickerActDate.Enabled = false;
            this.dateTimePickerActDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerActDate.Location = new System.Drawing.Point(358, 2);
            this.dateTimePickerActDate.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.dateTimePickerActDate.Name = "dateTimePickerActDate";
            this.dateTimePickerActDate.Size = new System.Drawing.Size(182, 22);
            this.dateTimePickerActDate.TabIndex = 12;
            // 
            // labelComment
            // 
            this.labelComment.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelComment.AutoSize = true;
            this.labelComment.Location = new System.Drawing.Point(3, 30);
            this.labelComment.Name = "labelComment";
            this.labelComment.Size = new System.Drawing.Size(98, 17);
            this.labelComment.TabIndex = 15;
            this.labelComment.Text = "Комментарий";
            // 
            // textBoxComment
            // 
            this.textBoxComment.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.textBoxComment, 3);
            this.textBoxComment.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.invoiceVmBindingSource, "ActNote", true));
            this.textBoxComment.Location = new System.Drawing.Point(198, 28);
            this.textBoxComment.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.textBoxComment.Name = "textBoxComment";
            this.textBoxComment.ReadOnly = true;
            this.textBoxComment.Size = new System.Drawing.Size(342, 22);
            this.textBoxComment.TabIndex = 16;
            // 
            // labelWbRegId
            // 
            this.labelWbRegId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelWbRegId.AutoSize = true;
            this.labelWbRegId.Location = new System.Drawing.Point(3, 85);
            this.labelWbRegId.Name = "labelWbRegId";
            this.labelWbRegId.Size = new System.Drawing.Size(189, 17);
            this.labelWbRegId.TabIndex = 17;
            this.labelWbRegId.Text = "Идентификатор накладной";
            // 
            // textBoxWbRegId
            // 
            this.textBoxWbRegId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.textBoxWbRegId, 3);
            this.textBoxWbRegId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.invoiceVmBindingSource, "WbRegId", true));
            this.textBoxWbRegId.Location = new System.Drawing.Point(198, 83);
            this.textBoxWbRegId.Name = "textBoxWbRegId";
            this.textBoxWbRegId.ReadOnly = true;
            this.textBoxWbRegId.Size = new System.Drawing.Size(342, 22);
            this.textBoxWbRegId.TabIndex = 18;
            // 
            // labelError
            // 
            this.labelError.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelError.AutoSize = true;
            this.labelError.Location = new System.Drawing.Point(3, 166);
            this.labelError.Name = "labelError";
            this.labelError.Size = new System.Drawing.Size(168, 17);
            this.labelError.TabIndex = 19;
            this.labelError.Text = "Информация об ошибке";
            // 
            // textBoxError
            // 
            this.textBoxError.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.textBoxError, 3);
            this.textBoxError.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.invoiceVmBindingSource, "Error", true));
            this.textBoxError.Location = new System.Drawing.Point(198, 111);
            this.textBoxError.Multiline = true;
            this.textBoxError.Name = "textBoxError";
            this.textBoxError.ReadOnly = true;
            this.textBoxError.Size = new System.Drawing.Size(342, 128);
            this.textBoxError.TabIndex = 20;
            // 
            // labelFsrarId
            // 
            this.labelFsrarId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.labelFsrarId.AutoSize = true;
            this.labelFsrarId.Location = new System.Drawing.Point(3, 57);
            this.labelFsrarId.Name = "labelFsrarId";
            this.labelFsrarId.Size = new System.Drawing.Size(171, 17);
            this.labelFsrarId.TabIndex = 21;
            this.labelFsrarId.Text = "ФСРАР ИД отправителя";
            // 
            // textBoxFsrarId
            // 
            this.textBoxFsrarId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel2.SetColumnSpan(this.textBoxFsrarId, 3);
            this.textBoxFsrarId.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.invoiceVmBindingSource, "ShipperFsrarId", true));
            this.textBoxFsrarId.Location = new System.Drawing.Point(198, 55);
            this.textBoxFsrarId.Name = "textBoxFsrarId";
            this.textBoxFsrarId.ReadOnly = true;
            this.textBoxFsrarId.Size = new System.Drawing.Size(342, 22);
            this.textBoxFsrarId.TabIndex = 22;
            // 
            // WayBillView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabControl);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "WayBillView";
            this.Size = new System.Drawing.Size(862, 674);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.invoiceVmBindingSource)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tabPage.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Label labelContractor;
        private System.Windows.Forms.Label labelWbDate;
        private System.Windows.Forms.Label labelWbNum;
        private System.Windows.Forms.TextBox textBoxWbNum;
        private System.Windows.Forms.DateTimePicker dateTimePickerWbDate;
        private System.Windows.Forms.TextBox textBoxContractor;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeaderNumber;
        private System.Windows.Forms.ColumnHeader columnHeaderName;
        private System.Windows.Forms.ColumnHeader columnHeaderQnty;
        private System.Windows.Forms.ColumnHeader columnHeaderSumm;
        private System.Windows.Forms.ColumnHeader columnHeaderRegA;
        private System.Windows.Forms.ColumnHeader columnHeaderRegB;
        private System.Windows.Forms.Label labelShippingDate;
        private System.Windows.Forms.DateTimePicker dateTimePickerShippingDate;
        private System.Windows.Forms.ColumnHeader columnHeaderPrice;
        private System.Windows.Forms.BindingSource invoiceVmBindingSource;
        private System.Windows.Forms.ColumnHeader columnHeaderCapacity;
        private ActStatusControl actStatusControl;
        private System.Windows.Forms.ColumnHeader columnHeaderDiff;
        private System.Windows.Forms.ColumnHeader columnHeaderDiffSumm;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPage;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label labelActDate;
        private System.Windows.Forms.TextBox textBoxActNum;
        private System.Windows.Forms.Label labelAct;
        private System.Windows.Forms.DateTimePicker dateTimePickerActDate;
        private System.Windows.Forms.Label labelComment;
        private System.Windows.Forms.TextBox textBoxComment;
        private System.Windows.Forms.Label labelWbRegId;
        private System.Windows.Forms.TextBox textBoxWbRegId;
        private System.Windows.Forms.Label labelError;
        private System.Windows.Forms.TextBox textBoxError;
        private System.Windows.Forms.Label labelFsrarId;
        private System.Windows.Forms.TextBox textBoxFsrarId;
        private System.Windows.Forms.TextBox textBoxErrorFront;
        private System.Windows.Forms.ColumnHeader columnHeaderAlcCode;
        private System.Windows.Forms.ColumnHeader columnHeaderProdName;
        private System.Windows.Forms.ColumnHeader columnHeaderProdInn;
        private System.Windows.Forms.ColumnHeader columnHeaderProdKpp;
        private System.Windows.Forms.ColumnHeader columnHeaderProdAddr;
        private System.Windows.Forms.ColumnHeader columnHeaderBClOutRegId;
        private System.Windows.Forms.ColumnHeader columnHeaderMarksQnty;
        private System.Windows.Forms.ColumnHeader columnHeaderUnits;
        private System.Windows.Forms.ColumnHeader columnHeaderAlcVolume;
        private System.Windows.Forms.ColumnHeader columnHeaderBottlingDate;
        private System.Windows.Forms.Button ShowMarksbutton;
    }
}
