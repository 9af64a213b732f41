namespace Calnorel.Egaiska.Client
{
    partial class DocListView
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listViewDocs = new System.Windows.Forms.ListView();
            this.columnHeaderUtmDocId = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderDocType = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderOwner = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderReceived = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSent = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.moveToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitContainer = new System.Windows.Forms.SplitContainer();
            this.textBoxDocSource = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.UtmDocNumlabel = new System.Windows.Forms.Label();
            this.UtmDocNumtextBox = new System.Windows.Forms.TextBox();
            this.DocTypelabel = new System.Windows.Forms.Label();
            this.DocumentTypecomboBox = new System.Windows.Forms.ComboBox();
            this.EndPeriodlabel = new System.Windows.Forms.Label();
            this.StartPeriodlabel = new System.Windows.Forms.Label();
            this.EnddateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.BegindateTimePicker = new System.Windows.Forms.DateTimePicker();
            this.Searchbutton = new System.Windows.Forms.Button();
            this.contextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // listViewDocs
            // 
            this.listViewDocs.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.listViewDocs.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderUtmDocId,
            this.columnHeaderDocType,
            this.columnHeaderOwner,
            this.columnHeaderReceived,
            this.columnHeaderSent});
            this.listViewDocs.ContextMenuStrip = this.contextMenuStrip;
            this.listViewDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewDocs.FullRowSelect = true;
            this.listViewDocs.GridLines = true;
            this.listViewDocs.HideSelection = false;
            this.listViewDocs.Location = new System.Drawing.Point(0, 0);
            this.listViewDocs.Margin = new System.Windows.Forms.Padding(2);
            this.listViewDocs.Name = "listViewDocs";
            this.listViewDocs.Size = new System.Drawing.Size(686, 161);
            this.listViewDocs.TabIndex = 0;
            this.listViewDocs.UseCompatibleStateImageBehavior = false;
            this.listViewDocs.View = System.Windows.Forms.View.Details;
            this.listViewDocs.SelectedIndexChanged += new System.EventHandler(this.listViewDocs_SelectedIndexChanged);
            // 
            // columnHeaderUtmDocId
            // 
            this.columnHeaderUtmDocId.Text = "Номер в УТМ";
            this.columnHeaderUtmDocId.Width = 111;
            // 
            // columnHeaderDocType
            // 
            this.columnHeaderDocType.Text = "Тип";
            this.columnHeaderDocType.Width = 189;
            // 
            // columnHeaderOwner
            // 
            this.columnHeaderOwner.Text = "Отправитель";
            this.columnHeaderOwner.Width = 162;
            // 
            // columnHeaderReceived
            // 
            this.columnHeaderReceived.Text = "Получено в ЕГАИСКУ";
            this.columnHeaderReceived.Width = 156;
            // 
            // columnHeaderSent
            // 
            this.columnHeaderSent.Text = "Отправлено";
            this.columnHeaderSent.Width = 134;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveToToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(143, 26);
            this.contextMenuStrip.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip_Opening);
            // 
            // moveToToolStripMenuItem
            // 
            this.moveToToolStripMenuItem.Name = "moveToToolStripMenuItem";
            this.moveToToolStripMenuItem.Size = new System.Drawing.Size(142, 22);
            this.moveToToolStripMenuItem.Text = "&Перенести в";
            // 
            // splitContainer
            // 
            this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer.Location = new System.Drawing.Point(0, 58);
            this.splitContainer.Margin = new System.Windows.Forms.Padding(2);
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer.Panel1
            // 
            this.splitContainer.Panel1.Controls.Add(this.listViewDocs);
            // 
            // splitContainer.Panel2
            // 
            this.splitContainer.Panel2.Controls.Add(this.textBoxDocSource);
            this.splitContainer.Size = new System.Drawing.Size(686, 461);
            this.splitContainer.SplitterDistance = 161;
            this.splitContainer.SplitterWidth = 3;
            this.splitContainer.TabIndex = 1;
            // 
            // textBoxDocSource
            // 
            this.textBoxDocSource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBoxDocSource.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.textBoxDocSource.Location = new System.Drawing.Point(0, 0);
            this.textBoxDocSource.Margin = new System.Windows.Forms.Padding(2);
            this.textBoxDocSource.Multiline = true;
            this.textBoxDocSource.Name = "textBoxDocSource";
            this.textBoxDocSource.ReadOnly = true;
            this.textBoxDocSource.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxDocSource.Size = new System.Drawing.Size(686, 297);
            this.textBoxDocSource.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.panel1.Controls.Add(this.UtmDocNumlabel);
            this.panel1.Controls.Add(this.UtmDocNumtextBox);
            this.panel1.Controls.Add(this.DocTypelabel);
            this.panel1.Controls.Add(this.DocumentTypecomboBox);
            this.panel1.Controls.Add(this.EndPeriodlabel);
            this.panel1.Controls.Add(this.StartPeriodlabel);
            this.panel1.Controls.Add(this.EnddateTimePicker);
            this.panel1.Controls.Add(this.BegindateTimePicker);
            this.panel1.Controls.Add(this.Searchbutton);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(2);
            this.panel1.MaximumSize = new System.Drawing.Size(0, 53);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(686, 53);
            this.panel1.TabIndex = 2;
            // 
            // UtmDocNumlabel
            // 
            this.UtmDocNumlabel.AutoSize = true;
            this.UtmDocNumlabel.Location = new System.Drawing.Point(440, 4);
            this.UtmDocNumlabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.UtmDocNumlabel.Name = "UtmDocNumlabel";
            this.UtmDocNumlabel.Size = new System.Drawing.Size(77, 13);
            this.UtmDocNumlabel.TabIndex = 8;
            this.UtmDocNumlabel.Text = "Номер в УТМ";
            // 
            // UtmDocNumtextBox
            // 
            this.UtmDocNumtextBox.Location = new System.Drawing.Point(442, 20);
            this.UtmDocNumtextBox.Margin = new System.Windows.Forms.Padding(2);
            this.UtmDocNumtextBox.Name = "UtmDocNumtextBox";
            this.UtmDocNumtextBox.Size = new System.Drawing.Size(117, 20);
            this.UtmDocNumtextBox.TabIndex = 7;
            // 
            // DocTypelabel
            // 
            this.DocTypelabel.AutoSize = true;
            this.DocTypelabel.Location = new System.Drawing.Point(272, 2);
            this.DocTypelabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.DocTypelabel.Name = "DocTypelabel";
            this.DocTypelabel.Size = new System.Drawing.Size(83, 13);
            this.DocTypelabel.TabIndex = 6;
            this.DocTypelabel.Text = "Тип документа";
            // 
            // DocumentTypecomboBox
            // 
            this.DocumentTypecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DocumentTypecomboBox.FormattingEnabled = true;
            this.DocumentTypecomboBox.Items.AddRange(new object[] {
            "All",
            "ActChargeOnShopType_v2",
            "ActInventory",
            "ActInventoryInformBReg",
            "ActInventoryPartial",
            "ActRejectType",
            "ActUsingType",
            "ActWriteOffShopType_v2",
            "ActWriteOffShopType_v3",
            "ActWriteOffType_v2",
            "ActWriteOffType_v3",
            "ConfirmRepealWB",
            "ConfirmTicketType",
            "CryptoTicket",
            "QueryAP",
            "QueryClients",
            "QueryFormA",
            "QueryFormB",
            "QueryRestBCode",
            "QueryRests",
            "QuerySP",
            "QuerySSP",
            "ReplyAP",
            "ReplyAP_v2",
            "ReplyClient",
            "ReplyClient_v2",
            "ReplyFormA",
            "ReplyFormB",
            "ReplyNoAnswerTTN",
            "ReplyRestBCode",
            "ReplyRests",
            "ReplyRests_v2",
            "ReplyRestsShop_v2",
            "ReplySpirit",
            "ReplySSP",
            "RequestRepealWB",
            "Ticket",
            "TicketType",
            "TransferToShopType",
            "TransferFromShopType",
            "WayBillActType",
            "WayBillActType_v2",
            "WayBillActType_v3",
            "WayBillActType_v4",
            "WayBillInformBRegType",
            "WayBillInformF2RegType",
            "WayBillType",
            "WayBillType_v2",
            "WayBillType_v3",
            "WayBillType_v4"});
            this.DocumentTypecomboBox.Location = new System.Drawing.Point(274, 19);
            this.DocumentTypecomboBox.Margin = new System.Windows.Forms.Padding(2);
            this.DocumentTypecomboBox.Name = "DocumentTypecomboBox";
            this.DocumentTypecomboBox.Size = new System.Drawing.Size(151, 21);
            this.DocumentTypecomboBox.TabIndex = 5;
            this.DocumentTypecomboBox.Tag = "";
            // 
            // EndPeriodlabel
            // 
            this.EndPeriodlabel.AutoSize = true;
            this.EndPeriodlabel.Location = new System.Drawing.Point(137, 3);
            this.EndPeriodlabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.EndPeriodlabel.Name = "EndPeriodlabel";
            this.EndPeriodlabel.Size = new System.Drawing.Size(83, 13);
            this.EndPeriodlabel.TabIndex = 4;
            this.EndPeriodlabel.Text = "Конец периода";
            // 
            // StartPeriodlabel
            // 
            this.StartPeriodlabel.AutoSize = true;
            this.StartPeriodlabel.Location = new System.Drawing.Point(10, 3);
            this.StartPeriodlabel.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.StartPeriodlabel.Name = "StartPeriodlabel";
            this.StartPeriodlabel.Size = new System.Drawing.Size(89, 13);
            this.StartPeriodlabel.TabIndex = 3;
            this.StartPeriodlabel.Text = "Начало периода";
            // 
            // EnddateTimePicker
            // 
            this.EnddateTimePicker.Location = new System.Drawing.Point(140, 20);
            this.EnddateTimePicker.Margin = new System.Windows.Forms.Padding(2);
            this.EnddateTimePicker.Name = "EnddateTimePicker";
            this.EnddateTimePicker.Size = new System.Drawing.Size(124, 20);
            this.EnddateTimePicker.TabIndex = 2;
            // 
            // BegindateTimePicker
            // 
            this.BegindateTimePicker.Location = new System.Drawing.Point(13, 20);
            this.BegindateTimePicker.Margin = new System.Windows.Forms.Padding(2);
            this.BegindateTimePicker.Name = "BegindateTimePicker";
            this.BegindateTimePicker.Size = new System.Drawing.Size(116, 20);
            this.BegindateTimePicker.TabIndex = 1;
            // 
            // Searchbutton
            // 
            this.Searchbutton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.Searchbutton.Location = new System.Drawing.Point(574, 0);
            this.Searchbutton.Margin = new System.Windows.Forms.Padding(2);
            this.Searchbutton.Name = "Searchbutton";
            this.Searchbutton.Size = new System.Drawing.Size(188, 53);
            this.Searchbutton.TabIndex = 0;
            this.Searchbutton.Text = "Поиск";
            this.Searchbutton.UseVisualStyleBackColor = true;
            this.Searchbutton.Click += new System.EventHandler(this.Searchbutton_Click);
            // 
            // DocListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.splitContainer);
            this.DoubleBuffered = true;
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "DocListView";
            this.Size = new System.Drawing.Size(686, 518);
            this.Load += new System.EventHandler(this.DocListView_Load);
            this.contextMenuStrip.ResumeLayout(false);
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
            this.splitContainer.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView listViewDocs;
        private System.Windows.Forms.ColumnHeader columnHeaderOwner;
        private System.Windows.Forms.ColumnHeader columnHeaderReceived;
        private System.Windows.Forms.ColumnHeader columnHeaderSent;
        private System.Windows.Forms.ColumnHeader columnHeaderUtmDocId;
        private System.Windows.Forms.ColumnHeader columnHeaderDocType;
        private System.Windows.Forms.SplitContainer splitContainer;
        private System.Windows.Forms.TextBox textBoxDocSource;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem moveToToolStripMenuItem;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button Searchbutton;
        private System.Windows.Forms.Label StartPeriodlabel;
        private System.Windows.Forms.DateTimePicker EnddateTimePicker;
        private System.Windows.Forms.DateTimePicker BegindateTimePicker;
        private System.Windows.Forms.Label EndPeriodlabel;
        private System.Windows.Forms.Label DocTypelabel;
        private System.Windows.Forms.ComboBox DocumentTypecomboBox;
        private System.Windows.Forms.Label UtmDocNumlabel;
        private System.Windows.Forms.TextBox UtmDocNumtextBox;
    }
}
