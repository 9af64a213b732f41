namespace Calnorel.Egaiska.Client.Cashier
{
    partial class CashierView
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CashierView));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.bDelete = new System.Windows.Forms.Button();
            this.bCancelReceipt = new System.Windows.Forms.Button();
            this.bShift = new System.Windows.Forms.Button();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.bExit = new System.Windows.Forms.Button();
            this.panelCurProd = new System.Windows.Forms.Panel();
            this.tableLayoutPanelCurProd = new System.Windows.Forms.TableLayoutPanel();
            this.labelCurProdName = new System.Windows.Forms.Label();
            this.labelCurSumm = new System.Windows.Forms.Label();
            this.panelTotal = new System.Windows.Forms.Panel();
            this.tableLayoutPanelTotal = new System.Windows.Forms.TableLayoutPanel();
            this.labelTotal = new System.Windows.Forms.Label();
            this.labelTotalSumm = new System.Windows.Forms.Label();
            this.buttonEditQuantity = new System.Windows.Forms.Button();
            this.buttonEditPrice = new System.Windows.Forms.Button();
            this.buttonPayment = new System.Windows.Forms.Button();
            this.buttonService = new System.Windows.Forms.Button();
            this.cashierGridView = new System.Windows.Forms.DataGridView();
            this.Number = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.capacityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pDF417MarkDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RowTotal = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cashierGridItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.statusKkmStrip = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripFirstCompanyNonConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripFirstCompanyConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSecondCompanyNonConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripSecondCompanyConnection = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_KKM = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_Shift = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripStatusLabel_draft = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.miniToolStrip = new System.Windows.Forms.StatusStrip();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel.SuspendLayout();
            this.panelCurProd.SuspendLayout();
            this.tableLayoutPanelCurProd.SuspendLayout();
            this.panelTotal.SuspendLayout();
            this.tableLayoutPanelTotal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cashierGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashierGridItemBindingSource)).BeginInit();
            this.panel1.SuspendLayout();
            this.statusKkmStrip.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            this.tableLayoutPanel.ColumnCount = 9;
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.1111F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 11.11111F));
            this.tableLayoutPanel.Controls.Add(this.bDelete, 6, 3);
            this.tableLayoutPanel.Controls.Add(this.bCancelReceipt, 0, 3);
            this.tableLayoutPanel.Controls.Add(this.bShift, 8, 3);
            this.tableLayoutPanel.Controls.Add(this.buttonSearch, 5, 3);
            this.tableLayoutPanel.Controls.Add(this.bExit, 7, 3);
            this.tableLayoutPanel.Controls.Add(this.panelCurProd, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.panelTotal, 7, 1);
            this.tableLayoutPanel.Controls.Add(this.buttonEditQuantity, 1, 3);
            this.tableLayoutPanel.Controls.Add(this.buttonEditPrice, 2, 3);
            this.tableLayoutPanel.Controls.Add(this.buttonPayment, 4, 3);
            this.tableLayoutPanel.Controls.Add(this.buttonService, 3, 3);
            this.tableLayoutPanel.Controls.Add(this.cashierGridView, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.panel1, 0, 4);
            this.tableLayoutPanel.Controls.Add(this.statusStrip1, 0, 4);
            this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            this.tableLayoutPanel.RowCount = 5;
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 60F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel.Size = new System.Drawing.Size(761, 414);
            this.tableLayoutPanel.TabIndex = 0;
            // 
            // bDelete
            // 
            this.bDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bDelete.AutoSize = true;
            this.bDelete.Enabled = false;
            this.bDelete.Location = new System.Drawing.Point(506, 329);
            this.bDelete.Margin = new System.Windows.Forms.Padding(2);
            this.bDelete.Name = "bDelete";
            this.bDelete.Size = new System.Drawing.Size(80, 56);
            this.bDelete.TabIndex = 17;
            this.bDelete.Text = "F9 Удалить";
            this.bDelete.UseVisualStyleBackColor = true;
            this.bDelete.Click += new System.EventHandler(this.bDelete_Click);
            // 
            // bCancelReceipt
            // 
            this.bCancelReceipt.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bCancelReceipt.AutoSize = true;
            this.bCancelReceipt.Location = new System.Drawing.Point(2, 329);
            this.bCancelReceipt.Margin = new System.Windows.Forms.Padding(2);
            this.bCancelReceipt.Name = "bCancelReceipt";
            this.bCancelReceipt.Size = new System.Drawing.Size(80, 56);
            this.bCancelReceipt.TabIndex = 16;
            this.bCancelReceipt.Text = "ESC Отмена чека";
            this.bCancelReceipt.UseVisualStyleBackColor = true;
            this.bCancelReceipt.Click += new System.EventHandler(this.bCancelReceipt_Click);
            // 
            // bShift
            // 
            this.bShift.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bShift.AutoSize = true;
            this.bShift.Location = new System.Drawing.Point(674, 329);
            this.bShift.Margin = new System.Windows.Forms.Padding(2);
            this.bShift.Name = "bShift";
            this.bShift.Size = new System.Drawing.Size(85, 56);
            this.bShift.TabIndex = 15;
            this.bShift.Text = "F12 Смена";
            this.bShift.UseVisualStyleBackColor = true;
            this.bShift.Click += new System.EventHandler(this.bShift_Click);
            // 
            // buttonSearch
            // 
            this.buttonSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSearch.AutoSize = true;
            this.buttonSearch.Location = new System.Drawing.Point(422, 329);
            this.buttonSearch.Margin = new System.Windows.Forms.Padding(2);
            this.buttonSearch.Name = "buttonSearch";
            this.buttonSearch.Size = new System.Drawing.Size(80, 56);
            this.buttonSearch.TabIndex = 14;
            this.buttonSearch.Text = "F8 Поиск";
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.buttonSearch_Click);
            // 
            // bExit
            // 
            this.bExit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.bExit.AutoSize = true;
            this.bExit.Location = new System.Drawing.Point(590, 329);
            this.bExit.Margin = new System.Windows.Forms.Padding(2);
            this.bExit.Name = "bExit";
            this.bExit.Size = new System.Drawing.Size(80, 56);
            this.bExit.TabIndex = 13;
            this.bExit.Text = "F11 Выход";
            this.bExit.UseVisualStyleBackColor = true;
            this.bExit.Click += new System.EventHandler(this.bExit_Click);
            // 
            // panelCurProd
            // 
            this.panelCurProd.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelCurProd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel.SetColumnSpan(this.panelCurProd, 7);
            this.panelCurProd.Controls.Add(this.tableLayoutPanelCurProd);
            this.panelCurProd.Location = new System.Drawing.Point(2, 199);
            this.panelCurProd.Margin = new System.Windows.Forms.Padding(2);
            this.panelCurProd.Name = "panelCurProd";
            this.tableLayoutPanel.SetRowSpan(this.panelCurProd, 2);
            this.panelCurProd.Size = new System.Drawing.Size(584, 126);
            this.panelCurProd.TabIndex = 0;
            // 
            // tableLayoutPanelCurProd
            // 
            this.tableLayoutPanelCurProd.ColumnCount = 1;
            this.tableLayoutPanelCurProd.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanelCurProd.Controls.Add(this.labelCurProdName, 0, 0);
            this.tableLayoutPanelCurProd.Controls.Add(this.labelCurSumm, 0, 1);
            this.tableLayoutPanelCurProd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelCurProd.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelCurProd.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanelCurProd.Name = "tableLayoutPanelCurProd";
            this.tableLayoutPanelCurProd.RowCount = 2;
            this.tableLayoutPanelCurProd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 63.60294F));
            this.tableLayoutPanelCurProd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 36.39706F));
            this.tableLayoutPanelCurProd.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanelCurProd.Size = new System.Drawing.Size(582, 124);
            this.tableLayoutPanelCurProd.TabIndex = 0;
            // 
            // labelCurProdName
            // 
            this.labelCurProdName.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCurProdName.AutoSize = true;
            this.labelCurProdName.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelCurProdName.Location = new System.Drawing.Point(2, 0);
            this.labelCurProdName.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCurProdName.Name = "labelCurProdName";
            this.labelCurProdName.Size = new System.Drawing.Size(578, 78);
            this.labelCurProdName.TabIndex = 0;
            // 
            // labelCurSumm
            // 
            this.labelCurSumm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelCurSumm.AutoSize = true;
            this.labelCurSumm.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelCurSumm.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelCurSumm.Location = new System.Drawing.Point(2, 78);
            this.labelCurSumm.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelCurSumm.Name = "labelCurSumm";
            this.labelCurSumm.Size = new System.Drawing.Size(578, 46);
            this.labelCurSumm.TabIndex = 1;
            this.labelCurSumm.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // panelTotal
            // 
            this.panelTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tableLayoutPanel.SetColumnSpan(this.panelTotal, 2);
            this.panelTotal.Controls.Add(this.tableLayoutPanelTotal);
            this.panelTotal.Location = new System.Drawing.Point(590, 199);
            this.panelTotal.Margin = new System.Windows.Forms.Padding(2);
            this.panelTotal.Name = "panelTotal";
            this.tableLayoutPanel.SetRowSpan(this.panelTotal, 2);
            this.panelTotal.Size = new System.Drawing.Size(169, 126);
            this.panelTotal.TabIndex = 2;
            // 
            // tableLayoutPanelTotal
            // 
            this.tableLayoutPanelTotal.ColumnCount = 1;
            this.tableLayoutPanelTotal.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTotal.Controls.Add(this.labelTotal, 0, 0);
            this.tableLayoutPanelTotal.Controls.Add(this.labelTotalSumm, 0, 1);
            this.tableLayoutPanelTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanelTotal.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanelTotal.Margin = new System.Windows.Forms.Padding(2);
            this.tableLayoutPanelTotal.Name = "tableLayoutPanelTotal";
            this.tableLayoutPanelTotal.RowCount = 2;
            this.tableLayoutPanelTotal.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanelTotal.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanelTotal.Size = new System.Drawing.Size(167, 124);
            this.tableLayoutPanelTotal.TabIndex = 1;
            // 
            // labelTotal
            // 
            this.labelTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTotal.AutoSize = true;
            this.labelTotal.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTotal.Location = new System.Drawing.Point(2, 0);
            this.labelTotal.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTotal.Name = "labelTotal";
            this.labelTotal.Size = new System.Drawing.Size(163, 20);
            this.labelTotal.TabIndex = 0;
            this.labelTotal.Text = "К оплате";
            // 
            // labelTotalSumm
            // 
            this.labelTotalSumm.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelTotalSumm.AutoSize = true;
            this.labelTotalSumm.Font = new System.Drawing.Font("Microsoft Sans Serif", 22F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelTotalSumm.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.labelTotalSumm.Location = new System.Drawing.Point(2, 20);
            this.labelTotalSumm.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.labelTotalSumm.Name = "labelTotalSumm";
            this.labelTotalSumm.Size = new System.Drawing.Size(163, 104);
            this.labelTotalSumm.TabIndex = 1;
            this.labelTotalSumm.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // buttonEditQuantity
            // 
            this.buttonEditQuantity.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditQuantity.AutoSize = true;
            this.buttonEditQuantity.Enabled = false;
            this.buttonEditQuantity.Location = new System.Drawing.Point(86, 329);
            this.buttonEditQuantity.Margin = new System.Windows.Forms.Padding(2);
            this.buttonEditQuantity.Name = "buttonEditQuantity";
            this.buttonEditQuantity.Size = new System.Drawing.Size(80, 56);
            this.buttonEditQuantity.TabIndex = 5;
            this.buttonEditQuantity.Text = "F2 Изменить количество";
            this.buttonEditQuantity.UseVisualStyleBackColor = true;
            this.buttonEditQuantity.Click += new System.EventHandler(this.buttonEditQuantity_Click);
            // 
            // buttonEditPrice
            // 
            this.buttonEditPrice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditPrice.AutoSize = true;
            this.buttonEditPrice.Enabled = false;
            this.buttonEditPrice.Location = new System.Drawing.Point(170, 329);
            this.buttonEditPrice.Margin = new System.Windows.Forms.Padding(2);
            this.buttonEditPrice.Name = "buttonEditPrice";
            this.buttonEditPrice.Size = new System.Drawing.Size(80, 56);
            this.buttonEditPrice.TabIndex = 6;
            this.buttonEditPrice.Text = "Crtl + F2 Изменить цену";
            this.buttonEditPrice.UseVisualStyleBackColor = true;
            this.buttonEditPrice.Click += new System.EventHandler(this.buttonEditPrice_Click);
            // 
            // buttonPayment
            // 
            this.buttonPayment.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonPayment.AutoSize = true;
            this.buttonPayment.Location = new System.Drawing.Point(338, 329);
            this.buttonPayment.Margin = new System.Windows.Forms.Padding(2);
            this.buttonPayment.Name = "buttonPayment";
            this.buttonPayment.Size = new System.Drawing.Size(80, 56);
            this.buttonPayment.TabIndex = 5;
            this.buttonPayment.Text = "F6 Оплата";
            this.buttonPayment.UseVisualStyleBackColor = true;
            this.buttonPayment.Click += new System.EventHandler(this.buttonPayment_Click);
            // 
            // buttonService
            // 
            this.buttonService.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonService.AutoSize = true;
            this.buttonService.Location = new System.Drawing.Point(254, 329);
            this.buttonService.Margin = new System.Windows.Forms.Padding(2);
            this.buttonService.Name = "buttonService";
            this.buttonService.Size = new System.Drawing.Size(80, 56);
            this.buttonService.TabIndex = 6;
            this.buttonService.Text = "F5 Сервис";
            this.buttonService.UseMnemonic = false;
            this.buttonService.UseVisualStyleBackColor = true;
            this.buttonService.Click += new System.EventHandler(this.buttonService_Click);
            // 
            // cashierGridView
            // 
            this.cashierGridView.AllowUserToAddRows = false;
            this.cashierGridView.AllowUserToDeleteRows = false;
            this.cashierGridView.AllowUserToResizeRows = false;
            this.cashierGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cashierGridView.AutoGenerateColumns = false;
            this.cashierGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.cashierGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Number,
            this.productNameDataGridViewTextBoxColumn,
            this.capacityDataGridViewTextBoxColumn,
            this.quantityDataGridViewTextBoxColumn,
            this.priceDataGridViewTextBoxColumn,
            this.productIdDataGridViewTextBoxColumn,
            this.pDF417MarkDataGridViewTextBoxColumn,
            this.RowTotal});
            this.tableLayoutPanel.SetColumnSpan(this.cashierGridView, 9);
            this.cashierGridView.Cursor = System.Windows.Forms.Cursors.Default;
            this.cashierGridView.DataSource = this.cashierGridItemBindingSource;
            this.cashierGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.cashierGridView.GridColor = System.Drawing.SystemColors.Control;
            this.cashierGridView.Location = new System.Drawing.Point(2, 2);
            this.cashierGridView.Margin = new System.Windows.Forms.Padding(2);
            this.cashierGridView.Name = "cashierGridView";
            this.cashierGridView.RowHeadersVisible = false;
            this.cashierGridView.RowTemplate.Height = 24;
            this.cashierGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.cashierGridView.Size = new System.Drawing.Size(757, 193);
            this.cashierGridView.TabIndex = 10;
            this.cashierGridView.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.cashierGridView_CellBeginEdit);
            this.cashierGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.cashierGridView_CellEndEdit);
            this.cashierGridView.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.cashierGridView_CellFormatting);
            this.cashierGridView.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.cashierGridView_CellValueChanged);
            this.cashierGridView.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.cashierGridView_EditingControlShowing);
            this.cashierGridView.SelectionChanged += new System.EventHandler(this.cashierGridView_SelectionChanged);
            // 
            // Number
            // 
            this.Number.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.LightGray;
            this.Number.DefaultCellStyle = dataGridViewCellStyle1;
            this.Number.FillWeight = 5F;
            this.Number.Name = "Number";
            this.Number.ReadOnly = true;
            // 
            // productNameDataGridViewTextBoxColumn
            // 
            this.productNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.productNameDataGridViewTextBoxColumn.DataPropertyName = "ProductName";
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightGray;
            this.productNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
            this.productNameDataGridViewTextBoxColumn.FillWeight = 90F;
            this.productNameDataGridViewTextBoxColumn.HeaderText = "Наменование";
            this.productNameDataGridViewTextBoxColumn.Name = "productNameDataGridViewTextBoxColumn";
            this.productNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // capacityDataGridViewTextBoxColumn
            // 
            this.capacityDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.capacityDataGridViewTextBoxColumn.DataPropertyName = "Capacity";
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.LightGray;
            this.capacityDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
            this.capacityDataGridViewTextBoxColumn.FillWeight = 20F;
            this.capacityDataGridViewTextBoxColumn.HeaderText = "Объём";
            this.capacityDataGridViewTextBoxColumn.Name = "capacityDataGridViewTextBoxColumn";
            this.capacityDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // quantityDataGridViewTextBoxColumn
            // 
            this.quantityDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quantityDataGridViewTextBoxColumn.DataPropertyName = "Quantity";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle4.Format = "N2";
            dataGridViewCellStyle4.NullValue = null;
            this.quantityDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
            this.quantityDataGridViewTextBoxColumn.FillWeight = 20F;
            this.quantityDataGridViewTextBoxColumn.HeaderText = "Количество";
            this.quantityDataGridViewTextBoxColumn.Name = "quantityDataGridViewTextBoxColumn";
            // 
            // priceDataGridViewTextBoxColumn
            // 
            this.priceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.priceDataGridViewTextBoxColumn.DataPropertyName = "Price";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.Format = "N2";
            this.priceDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.priceDataGridViewTextBoxColumn.FillWeight = 20F;
            this.priceDataGridViewTextBoxColumn.HeaderText = "Цена";
            this.priceDataGridViewTextBoxColumn.Name = "priceDataGridViewTextBoxColumn";
            // 
            // productIdDataGridViewTextBoxColumn
            // 
            this.productIdDataGridViewTextBoxColumn.DataPropertyName = "ProductId";
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.LightGray;
            this.productIdDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle6;
            this.productIdDataGridViewTextBoxColumn.HeaderText = "ProductId";
            this.productIdDataGridViewTextBoxColumn.Name = "productIdDataGridViewTextBoxColumn";
            this.productIdDataGridViewTextBoxColumn.Visible = false;
            // 
            // pDF417MarkDataGridViewTextBoxColumn
            // 
            this.pDF417MarkDataGridViewTextBoxColumn.DataPropertyName = "PDF417Mark";
            this.pDF417MarkDataGridViewTextBoxColumn.HeaderText = "PDF417Mark";
            this.pDF417MarkDataGridViewTextBoxColumn.Name = "pDF417MarkDataGridViewTextBoxColumn";
            this.pDF417MarkDataGridViewTextBoxColumn.Visible = false;
            // 
            // RowTotal
            // 
            this.RowTotal.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle7.Format = "N2";
            this.RowTotal.DefaultCellStyle = dataGridViewCellStyle7;
            this.RowTotal.FillWeight = 20F;
            this.RowTotal.HeaderText = "Сумма";
            this.RowTotal.Name = "RowTotal";
            this.RowTotal.ReadOnly = true;
            // 
            // cashierGridItemBindingSource
            // 
            this.cashierGridItemBindingSource.DataSource = typeof(CashierGridItem);
            // 
            // panel1
            // 
            this.tableLayoutPanel.SetColumnSpan(this.panel1, 9);
            this.panel1.Controls.Add(this.statusKkmStrip);
            this.panel1.Location = new System.Drawing.Point(3, 390);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(755, 21);
            this.panel1.TabIndex = 18;
            // 
            // statusKkmStrip
            // 
            this.statusKkmStrip.BackColor = System.Drawing.SystemColors.Control;
            this.statusKkmStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1,
            this.toolStripFirstCompanyNonConnection,
            this.toolStripFirstCompanyConnection,
            this.toolStripSecondCompanyNonConnection,
            this.toolStripSecondCompanyConnection});
            this.statusKkmStrip.Location = new System.Drawing.Point(0, -1);
            this.statusKkmStrip.Name = "statusKkmStrip";
            this.statusKkmStrip.Padding = new System.Windows.Forms.Padding(1, 0, 8, 0);
            this.statusKkmStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            this.statusKkmStrip.Size = new System.Drawing.Size(755, 22);
            this.statusKkmStrip.TabIndex = 1;
            this.statusKkmStrip.Text = "statusStrip2";
            this.statusKkmStrip.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(93, 17);
            this.toolStripStatusLabel1.Text = "Печать на ККМ:";
            this.toolStripStatusLabel1.Visible = false;
            // 
            // toolStripFirstCompanyNonConnection
            // 
            this.toolStripFirstCompanyNonConnection.Image = ((System.Drawing.Image)(resources.GetObject("toolStripFirstCompanyNonConnection.Image")));
            this.toolStripFirstCompanyNonConnection.Name = "toolStripFirstCompanyNonConnection";
            this.toolStripFirstCompanyNonConnection.Size = new System.Drawing.Size(88, 17);
            this.toolStripFirstCompanyNonConnection.Text = "Компания 1";
            this.toolStripFirstCompanyNonConnection.Visible = false;
            // 
            // toolStripFirstCompanyConnection
            // 
            this.toolStripFirstCompanyConnection.Image = ((System.Drawing.Image)(resources.GetObject("toolStripFirstCompanyConnection.Image")));
            this.toolStripFirstCompanyConnection.Name = "toolStripFirstCompanyConnection";
            this.toolStripFirstCompanyConnection.Size = new System.Drawing.Size(88, 17);
            this.toolStripFirstCompanyConnection.Text = "Компания 1";
            this.toolStripFirstCompanyConnection.Visible = false;
            // 
            // toolStripSecondCompanyNonConnection
            // 
            this.toolStripSecondCompanyNonConnection.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSecondCompanyNonConnection.Image")));
            this.toolStripSecondCompanyNonConnection.Name = "toolStripSecondCompanyNonConnection";
            this.toolStripSecondCompanyNonConnection.Size = new System.Drawing.Size(88, 17);
            this.toolStripSecondCompanyNonConnection.Text = "Компания 2";
            this.toolStripSecondCompanyNonConnection.Visible = false;
            // 
            // toolStripSecondCompanyConnection
            // 
            this.toolStripSecondCompanyConnection.Image = ((System.Drawing.Image)(resources.GetObject("toolStripSecondCompanyConnection.Image")));
            this.toolStripSecondCompanyConnection.Name = "toolStripSecondCompanyConnection";
            this.toolStripSecondCompanyConnection.Size = new System.Drawing.Size(88, 17);
            this.toolStripSecondCompanyConnection.Text = "Компания 2";
            this.toolStripSecondCompanyConnection.Visible = false;
            // 
            // statusStrip1
            // 
            this.tableLayoutPanel.SetColumnSpan(this.statusStrip1, 9);
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_KKM,
            this.toolStripStatusLabel_Shift,
            this.toolStripStatusLabel_draft});
            this.statusStrip1.Location = new System.Drawing.Point(0, 367);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(761, 25);
            this.statusStrip1.TabIndex = 12;
            this.statusStrip1.Text = "statusStrip1";
            this.statusStrip1.Visible = false;
            // 
            // toolStripStatusLabel_KKM
            // 
            this.toolStripStatusLabel_KKM.Image = global::Calnorel.Egaiska.Client.Properties.Resources.cash_register1;
            this.toolStripStatusLabel_KKM.Name = "toolStripStatusLabel_KKM";
            this.toolStripStatusLabel_KKM.Size = new System.Drawing.Size(16, 20);
            // 
            // toolStripStatusLabel_Shift
            // 
            this.toolStripStatusLabel_Shift.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel_Shift.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.toolStripStatusLabel_Shift.Image = global::Calnorel.Egaiska.Client.Properties.Resources.premium_support;
            this.toolStripStatusLabel_Shift.Name = "toolStripStatusLabel_Shift";
            this.toolStripStatusLabel_Shift.Size = new System.Drawing.Size(20, 20);
            // 
            // toolStripStatusLabel_draft
            // 
            this.toolStripStatusLabel_draft.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Left;
            this.toolStripStatusLabel_draft.BorderStyle = System.Windows.Forms.Border3DStyle.SunkenInner;
            this.toolStripStatusLabel_draft.Image = global::Calnorel.Egaiska.Client.Properties.Resources.report_go;
            this.toolStripStatusLabel_draft.Name = "toolStripStatusLabel_draft";
            this.toolStripStatusLabel_draft.Size = new System.Drawing.Size(20, 20);
            // 
            // miniToolStrip
            // 
            this.miniToolStrip.AutoSize = false;
            this.miniToolStrip.Dock = System.Windows.Forms.DockStyle.None;
            this.miniToolStrip.Location = new System.Drawing.Point(446, 1);
            this.miniToolStrip.Name = "miniToolStrip";
            this.miniToolStrip.Size = new System.Drawing.Size(498, 22);
            this.miniToolStrip.TabIndex = 1;
            this.miniToolStrip.Visible = false;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.LightGray;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn1.FillWeight = 5F;
            this.dataGridViewTextBoxColumn1.HeaderText = "№";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.Format = "N2";
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn2.FillWeight = 20F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Сумма";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // CashierView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(761, 414);
            this.Controls.Add(this.tableLayoutPanel);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "CashierView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Касса";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.CashierView_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CashierView_KeyDown);
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.panelCurProd.ResumeLayout(false);
            this.tableLayoutPanelCurProd.ResumeLayout(false);
            this.tableLayoutPanelCurProd.PerformLayout();
            this.panelTotal.ResumeLayout(false);
            this.tableLayoutPanelTotal.ResumeLayout(false);
            this.tableLayoutPanelTotal.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cashierGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashierGridItemBindingSource)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusKkmStrip.ResumeLayout(false);
            this.statusKkmStrip.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
        private System.Windows.Forms.Panel panelCurProd;
        private System.Windows.Forms.Panel panelTotal;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelCurProd;
        private System.Windows.Forms.Label labelCurProdName;
        private System.Windows.Forms.Label labelCurSumm;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanelTotal;
        private System.Windows.Forms.Label labelTotal;
        private System.Windows.Forms.Label labelTotalSumm;
        private System.Windows.Forms.DataGridView cashierGridView;
        private System.Windows.Forms.BindingSource cashierGridItemBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn Number;
        private System.Windows.Forms.DataGridViewTextBoxColumn productNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn capacityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn priceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn RowTotal;
        private System.Windows.Forms.DataGridViewTextBoxColumn productIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn pDF417MarkDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.Button buttonEditQuantity;
        private System.Windows.Forms.Button buttonEditPrice;
        private System.Windows.Forms.Button buttonPayment;
        private System.Windows.Forms.Button buttonService;
        private System.Windows.Forms.Button bExit;
        private System.Windows.Forms.Button buttonSearch;
        private System.Windows.Forms.Button bShift;
        private System.Windows.Forms.Button bCancelReceipt;
        private System.Windows.Forms.Button bDelete;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.StatusStrip miniToolStrip;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripFirstCompanyNonConnection;
        private System.Windows.Forms.ToolStripStatusLabel toolStripFirstCompanyConnection;
        private System.Windows.Forms.ToolStripStatusLabel toolStripSecondCompanyNonConnection;
        private System.Windows.Forms.ToolStripStatusLabel toolStripSecondCompanyConnection;
        private System.Windows.Forms.StatusStrip statusKkmStrip;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_KKM;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Shift;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_draft;
    }
}
