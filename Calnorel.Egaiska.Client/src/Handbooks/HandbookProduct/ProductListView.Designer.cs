namespace Calnorel.Egaiska.Client.Handbooks.HandbookProduct
{
    partial class ProductListView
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
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.textFilterTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.addButton = new System.Windows.Forms.ToolStripButton();
            this.editButton = new System.Windows.Forms.ToolStripButton();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.importButton = new System.Windows.Forms.ToolStripButton();
            this.freePriceButton = new System.Windows.Forms.ToolStripButton();
            this.productsGridView = new System.Windows.Forms.DataGridView();
            this.fullNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.alcCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.barcodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productVCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.capacityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.alcVolumeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.priceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.productsGridView)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.textFilterTextBox, this.addButton, this.editButton, this.deleteButton, this.importButton, this.freePriceButton });
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.textFilterTextBox.Name = "textFilterTextBox";
            this.textFilterTextBox.Size = new System.Drawing.Size(250, 25);
            this.textFilterTextBox.ToolTipText = "Поиск по наименованию, алкокоду или штрихкоду";
            this.textFilterTextBox.TextChanged += new System.EventHandler(this.textFilterTextBox_TextChanged);
            this.addButton.Name = "addButton";
            this.addButton.Text = "Добавить";
            this.addButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            this.editButton.Name = "editButton";
            this.editButton.Text = "Изменить";
            this.editButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Text = "Удалить";
            this.deleteButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            this.importButton.Name = "importButton";
            this.importButton.Text = "Импорт из накладных";
            this.importButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.importButton.Click += new System.EventHandler(this.importButton_Click);
            this.freePriceButton.Name = "freePriceButton";
            this.freePriceButton.Text = "Свободная цена (F9)";
            this.freePriceButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.freePriceButton.Click += new System.EventHandler(this.freePriceButton_Click);
            this.freePriceButton.Visible = false;
            this.productsGridView.AllowUserToAddRows = false;
            this.productsGridView.AllowUserToDeleteRows = false;
            this.productsGridView.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.productsGridView.BackgroundColor = System.Drawing.Color.White;
            this.productsGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.fullNameColumn, this.alcCodeColumn, this.barcodeColumn, this.productVCodeColumn, this.capacityColumn, this.alcVolumeColumn, this.priceColumn });
            this.productsGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.productsGridView.Name = "productsGridView";
            this.productsGridView.MultiSelect = false;
            this.productsGridView.ReadOnly = true;
            this.productsGridView.RowHeadersVisible = false;
            this.productsGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.productsGridView.TabIndex = 1;
            this.productsGridView.VirtualMode = true;
            this.productsGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.productsGridView_CellDoubleClick);
            this.productsGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.productsGridView_CellValueNeeded);
            this.productsGridView.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.productsGridView_ColumnHeaderMouseClick);
            this.fullNameColumn.DataPropertyName = "FullName";
            this.fullNameColumn.HeaderText = "Наименование";
            this.fullNameColumn.FillWeight = 250F;
            this.fullNameColumn.Name = "fullNameColumn";
            this.fullNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.alcCodeColumn.DataPropertyName = "AlcCode";
            this.alcCodeColumn.HeaderText = "Алкокод";
            this.alcCodeColumn.FillWeight = 80F;
            this.alcCodeColumn.Name = "alcCodeColumn";
            this.alcCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.barcodeColumn.DataPropertyName = "Barcode";
            this.barcodeColumn.HeaderText = "Штрихкод";
            this.barcodeColumn.FillWeight = 80F;
            this.barcodeColumn.Name = "barcodeColumn";
            this.barcodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.productVCodeColumn.DataPropertyName = "ProductVCode";
            this.productVCodeColumn.HeaderText = "Код вида";
            this.productVCodeColumn.FillWeight = 40F;
            this.productVCodeColumn.Name = "productVCodeColumn";
            this.productVCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.capacityColumn.DataPropertyName = "Capacity";
            this.capacityColumn.HeaderText = "Объём";
            this.capacityColumn.FillWeight = 40F;
            this.capacityColumn.Name = "capacityColumn";
            this.capacityColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.alcVolumeColumn.DataPropertyName = "AlcVolume";
            this.alcVolumeColumn.HeaderText = "Крепость";
            this.alcVolumeColumn.FillWeight = 40F;
            this.alcVolumeColumn.Name = "alcVolumeColumn";
            this.alcVolumeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.priceColumn.DataPropertyName = "Price";
            this.priceColumn.HeaderText = "Цена";
            this.priceColumn.FillWeight = 50F;
            this.priceColumn.Name = "priceColumn";
            this.priceColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.productsGridView);
            this.Controls.Add(this.toolStrip);
            this.Name = "ProductListView";
            this.Size = new System.Drawing.Size(1169, 455);
            this.Load += new System.EventHandler(this.ProductListView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.productsGridView)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ToolStrip toolStrip;
        internal System.Windows.Forms.ToolStripTextBox textFilterTextBox;
        private System.Windows.Forms.ToolStripButton addButton;
        private System.Windows.Forms.ToolStripButton editButton;
        private System.Windows.Forms.ToolStripButton deleteButton;
        private System.Windows.Forms.ToolStripButton importButton;
        private System.Windows.Forms.ToolStripButton freePriceButton;
        private System.Windows.Forms.DataGridView productsGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn fullNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn alcCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn barcodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn productVCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn capacityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn alcVolumeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn priceColumn;
    }
}
