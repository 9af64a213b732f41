namespace Calnorel.Egaiska.Client.Inventory
{
  partial class InventoryView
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
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
      System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
      this.tabControl = new System.Windows.Forms.TabControl();
      this.tabPageAlco = new System.Windows.Forms.TabPage();
      this.inventoryGridViewAlco = new InventoryGridView();
      this.tabPageBeer = new System.Windows.Forms.TabPage();
      this.inventoryGridViewBeer = new InventoryGridView();
      this.tabPageDocs = new System.Windows.Forms.TabPage();
      this.dataGridViewInventoryPlan = new System.Windows.Forms.DataGridView();
      this.alcCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.fullNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.alcVolumeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.capacityDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.quantityInStockDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.quantityInShopDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.quantityToTransferDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.quantityToChargeOnDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.quantityToWriteOffDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
      this.inventoryPlanItemVmBindingSource = new System.Windows.Forms.BindingSource(this.components);
      this.labelStatus = new System.Windows.Forms.Label();
      this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
      this.labelStatusText = new System.Windows.Forms.Label();
      this.textBoxStatusDesc = new System.Windows.Forms.TextBox();
      this.timer = new System.Windows.Forms.Timer(this.components);
      this.productValidityIndicator = new ProductValidityIndicator();
      this.tabControl.SuspendLayout();
      this.tabPageAlco.SuspendLayout();
      this.tabPageBeer.SuspendLayout();
      this.tabPageDocs.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInventoryPlan)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.inventoryPlanItemVmBindingSource)).BeginInit();
      this.tableLayoutPanel.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl
      // 
      this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.tableLayoutPanel.SetColumnSpan(this.tabControl, 2);
      this.tabControl.Controls.Add(this.tabPageAlco);
      this.tabControl.Controls.Add(this.tabPageBeer);
      this.tabControl.Controls.Add(this.tabPageDocs);
      this.tabControl.Location = new System.Drawing.Point(3, 139);
      this.tabControl.Name = "tabControl";
      this.tabControl.SelectedIndex = 0;
      this.tabControl.Size = new System.Drawing.Size(581, 140);
      this.tabControl.TabIndex = 0;
      // 
      // tabPageAlco
      // 
      this.tabPageAlco.Controls.Add(this.inventoryGridViewAlco);
      this.tabPageAlco.Location = new System.Drawing.Point(4, 25);
      this.tabPageAlco.Name = "tabPageAlco";
      this.tabPageAlco.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageAlco.Size = new System.Drawing.Size(573, 111);
      this.tabPageAlco.TabIndex = 0;
      this.tabPageAlco.Text = "Алкоголь";
      this.tabPageAlco.UseVisualStyleBackColor = true;
      // 
      // inventoryGridViewAlco
      // 
      this.inventoryGridViewAlco.AutoSize = true;
      this.inventoryGridViewAlco.Dock = System.Windows.Forms.DockStyle.Fill;
      this.inventoryGridViewAlco.Location = new System.Drawing.Point(3, 3);
      this.inventoryGridViewAlco.Name = "inventoryGridViewAlco";
      this.inventoryGridViewAlco.Size = new System.Drawing.Size(567, 105);
      this.inventoryGridViewAlco.TabIndex = 0;
      // 
      // tabPageBeer
      // 
      this.tabPageBeer.Controls.Add(this.inventoryGridViewBeer);
      this.tabPageBeer.Location = new System.Drawing.Point(4, 25);
      this.tabPageBeer.Name = "tabPageBeer";
      this.tabPageBeer.Padding = new System.Windows.Forms.Padding(3);
      this.tabPageBeer.Size = new System.Drawing.Size(573, 111);
      this.tabPageBeer.TabIndex = 1;
      this.tabPageBeer.Text = "Пиво";
      this.tabPageBeer.UseVisualStyleBackColor = true;
      // 
      // inventoryGridViewBeer
      // 
      this.inventoryGridViewBeer.AutoSize = true;
      this.inventoryGridViewBeer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.inventoryGridViewBeer.Location = new System.Drawing.Point(3, 3);
      this.inventoryGridViewBeer.Name = "inventoryGridViewBeer";
      this.inventoryGridViewBeer.Size = new System.Drawing.Size(567, 105);
      this.inventoryGridViewBeer.TabIndex = 0;
      // 
      // tabPageDocs
      // 
      this.tabPageDocs.Controls.Add(this.dataGridViewInventoryPlan);
      this.tabPageDocs.Location = new System.Drawing.Point(4, 25);
      this.tabPageDocs.Name = "tabPageDocs";
      this.tabPageDocs.Size = new System.Drawing.Size(573, 111);
      this.tabPageDocs.TabIndex = 2;
      this.tabPageDocs.Text = "План выполнения";
      this.tabPageDocs.UseVisualStyleBackColor = true;
      // 
      // dataGridViewInventoryPlan
      // 
      this.dataGridViewInventoryPlan.AllowUserToAddRows = false;
      this.dataGridViewInventoryPlan.AllowUserToDeleteRows = false;
      this.dataGridViewInventoryPlan.AllowUserToResizeRows = false;
      this.dataGridViewInventoryPlan.AutoGenerateColumns = false;
      this.dataGridViewInventoryPlan.BackgroundColor = System.Drawing.Color.White;
      this.dataGridViewInventoryPlan.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.dataGridViewInventoryPlan.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
      this.dataGridViewInventoryPlan.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.alcCodeDataGridViewTextBoxColumn,
            this.fullNameDataGridViewTextBoxColumn,
            this.alcVolumeDataGridViewTextBoxColumn,
            this.capacityDataGridViewTextBoxColumn,
            this.quantityInStockDataGridViewTextBoxColumn,
            this.quantityInShopDataGridViewTextBoxColumn,
            this.quantityToTransferDataGridViewTextBoxColumn,
            this.quantityToChargeOnDataGridViewTextBoxColumn,
            this.quantityToWriteOffDataGridViewTextBoxColumn,
            this.Total});
      this.dataGridViewInventoryPlan.DataSource = this.inventoryPlanItemVmBindingSource;
      this.dataGridViewInventoryPlan.Dock = System.Windows.Forms.DockStyle.Fill;
      this.dataGridViewInventoryPlan.Location = new System.Drawing.Point(0, 0);
      this.dataGridViewInventoryPlan.Name = "dataGridViewInventoryPlan";
      this.dataGridViewInventoryPlan.ReadOnly = true;
      this.dataGridViewInventoryPlan.RowHeadersVisible = false;
      this.dataGridViewInventoryPlan.RowTemplate.Height = 24;
      this.dataGridViewInventoryPlan.Size = new System.Drawing.Size(573, 111);
      this.dataGridViewInventoryPlan.TabIndex = 0;
      this.dataGridViewInventoryPlan.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.DataGridViewInventoryPlan_CellFormatting);
      // 
      // alcCodeDataGridViewTextBoxColumn
      // 
      this.alcCodeDataGridViewTextBoxColumn.DataPropertyName = "AlcCode";
      this.alcCodeDataGridViewTextBoxColumn.HeaderText = "Алкокод";
      this.alcCodeDataGridViewTextBoxColumn.Name = "alcCodeDataGridViewTextBoxColumn";
      this.alcCodeDataGridViewTextBoxColumn.ReadOnly = true;
      this.alcCodeDataGridViewTextBoxColumn.Width = 140;
      // 
      // fullNameDataGridViewTextBoxColumn
      // 
      this.fullNameDataGridViewTextBoxColumn.DataPropertyName = "FullName";
      this.fullNameDataGridViewTextBoxColumn.HeaderText = "Наименование";
      this.fullNameDataGridViewTextBoxColumn.Name = "fullNameDataGridViewTextBoxColumn";
      this.fullNameDataGridViewTextBoxColumn.ReadOnly = true;
      this.fullNameDataGridViewTextBoxColumn.Width = 450;
      // 
      // alcVolumeDataGridViewTextBoxColumn
      // 
      this.alcVolumeDataGridViewTextBoxColumn.DataPropertyName = "AlcVolume";
      this.alcVolumeDataGridViewTextBoxColumn.HeaderText = "Крепость";
      this.alcVolumeDataGridViewTextBoxColumn.Name = "alcVolumeDataGridViewTextBoxColumn";
      this.alcVolumeDataGridViewTextBoxColumn.ReadOnly = true;
      this.alcVolumeDataGridViewTextBoxColumn.Width = 80;
      // 
      // capacityDataGridViewTextBoxColumn
      // 
      this.capacityDataGridViewTextBoxColumn.DataPropertyName = "Capacity";
      this.capacityDataGridViewTextBoxColumn.HeaderText = "Объём";
      this.capacityDataGridViewTextBoxColumn.Name = "capacityDataGridViewTextBoxColumn";
      this.capacityDataGridViewTextBoxColumn.ReadOnly = true;
      this.capacityDataGridViewTextBoxColumn.Width = 80;
      // 
      // quantityInStockDataGridViewTextBoxColumn
      // 
      this.quantityInStockDataGridViewTextBoxColumn.DataPropertyName = "QuantityInStock";
      dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle1.Format = "N2";
      this.quantityInStockDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle1;
      this.quantityInStockDataGridViewTextBoxColumn.HeaderText = "Склад";
      this.quantityInStockDataGridViewTextBoxColumn.Name = "quantityInStockDataGridViewTextBoxColumn";
      this.quantityInStockDataGridViewTextBoxColumn.ReadOnly = true;
      this.quantityInStockDataGridViewTextBoxColumn.Width = 70;
      // 
      // quantityInShopDataGridViewTextBoxColumn
      // 
      this.quantityInShopDataGridViewTextBoxColumn.DataPropertyName = "QuantityInShop";
      dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle2.Format = "N2";
      this.quantityInShopDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle2;
      this.quantityInShopDataGridViewTextBoxColumn.HeaderText = "Магазин";
      this.quantityInShopDataGridViewTextBoxColumn.Name = "quantityInShopDataGridViewTextBoxColumn";
      this.quantityInShopDataGridViewTextBoxColumn.ReadOnly = true;
      this.quantityInShopDataGridViewTextBoxColumn.Width = 70;
      // 
      // quantityToTransferDataGridViewTextBoxColumn
      // 
      this.quantityToTransferDataGridViewTextBoxColumn.DataPropertyName = "QuantityToTransfer";
      dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle3.Format = "N2";
      this.quantityToTransferDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle3;
      this.quantityToTransferDataGridViewTextBoxColumn.HeaderText = "Передача в зал";
      this.quantityToTransferDataGridViewTextBoxColumn.Name = "quantityToTransferDataGridViewTextBoxColumn";
      this.quantityToTransferDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // quantityToChargeOnDataGridViewTextBoxColumn
      // 
      this.quantityToChargeOnDataGridViewTextBoxColumn.DataPropertyName = "QuantityToChargeOn";
      dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle4.Format = "N2";
      this.quantityToChargeOnDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle4;
      this.quantityToChargeOnDataGridViewTextBoxColumn.HeaderText = "Оприходование";
      this.quantityToChargeOnDataGridViewTextBoxColumn.Name = "quantityToChargeOnDataGridViewTextBoxColumn";
      this.quantityToChargeOnDataGridViewTextBoxColumn.ReadOnly = true;
      // 
      // quantityToWriteOffDataGridViewTextBoxColumn
      // 
      this.quantityToWriteOffDataGridViewTextBoxColumn.DataPropertyName = "QuantityToWriteOff";
      dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle5.Format = "N2";
      this.quantityToWriteOffDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
      this.quantityToWriteOffDataGridViewTextBoxColumn.HeaderText = "Списание";
      this.quantityToWriteOffDataGridViewTextBoxColumn.Name = "quantityToWriteOffDataGridViewTextBoxColumn";
      this.quantityToWriteOffDataGridViewTextBoxColumn.ReadOnly = true;
      this.quantityToWriteOffDataGridViewTextBoxColumn.Width = 70;
      // 
      // Total
      // 
      dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
      dataGridViewCellStyle6.Format = "N2";
      this.Total.DefaultCellStyle = dataGridViewCellStyle6;
      this.Total.HeaderText = "Итого";
      this.Total.Name = "Total";
      this.Total.ReadOnly = true;
      this.Total.Width = 60;
      // 
      // inventoryPlanItemVmBindingSource
      // 
      this.inventoryPlanItemVmBindingSource.DataSource = typeof(Calnorel.Egaiska.Client.ServiceUtm.InventoryPlanItemVm);
      // 
      // labelStatus
      // 
      this.labelStatus.AutoSize = true;
      this.labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.labelStatus.Location = new System.Drawing.Point(3, 5);
      this.labelStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
      this.labelStatus.Name = "labelStatus";
      this.labelStatus.Size = new System.Drawing.Size(161, 17);
      this.labelStatus.TabIndex = 1;
      this.labelStatus.Text = "Текущее состояние:";
      // 
      // tableLayoutPanel
      // 
      this.tableLayoutPanel.ColumnCount = 2;
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
      this.tableLayoutPanel.Controls.Add(this.labelStatusText, 1, 0);
      this.tableLayoutPanel.Controls.Add(this.labelStatus, 0, 0);
      this.tableLayoutPanel.Controls.Add(this.tabControl, 0, 3);
      this.tableLayoutPanel.Controls.Add(this.textBoxStatusDesc, 0, 1);
      this.tableLayoutPanel.Controls.Add(this.productValidityIndicator, 0, 2);
      this.tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
      this.tableLayoutPanel.Name = "tableLayoutPanel";
      this.tableLayoutPanel.RowCount = 4;
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
      this.tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
      this.tableLayoutPanel.Size = new System.Drawing.Size(587, 282);
      this.tableLayoutPanel.TabIndex = 3;
      // 
      // labelStatusText
      // 
      this.labelStatusText.AutoSize = true;
      this.labelStatusText.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
      this.labelStatusText.Location = new System.Drawing.Point(170, 5);
      this.labelStatusText.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
      this.labelStatusText.Name = "labelStatusText";
      this.labelStatusText.Size = new System.Drawing.Size(116, 17);
      this.labelStatusText.TabIndex = 4;
      this.labelStatusText.Text = "Готово к работе";
      // 
      // textBoxStatusDesc
      // 
      this.textBoxStatusDesc.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.textBoxStatusDesc.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.tableLayoutPanel.SetColumnSpan(this.textBoxStatusDesc, 2);
      this.textBoxStatusDesc.Location = new System.Drawing.Point(7, 25);
      this.textBoxStatusDesc.Margin = new System.Windows.Forms.Padding(7, 3, 7, 3);
      this.textBoxStatusDesc.Multiline = true;
      this.textBoxStatusDesc.Name = "textBoxStatusDesc";
      this.textBoxStatusDesc.ReadOnly = true;
      this.textBoxStatusDesc.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
      this.textBoxStatusDesc.Size = new System.Drawing.Size(573, 68);
      this.textBoxStatusDesc.TabIndex = 5;
      // 
      // timer
      // 
      this.timer.Interval = 30000;
      // 
      // productValidityIndicator
      // 
      this.productValidityIndicator.AutoSize = true;
      this.productValidityIndicator.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      this.tableLayoutPanel.SetColumnSpan(this.productValidityIndicator, 2);
      this.productValidityIndicator.Location = new System.Drawing.Point(3, 99);
      this.productValidityIndicator.Name = "productValidityIndicator";
      this.productValidityIndicator.Size = new System.Drawing.Size(214, 34);
      this.productValidityIndicator.TabIndex = 6;
      // 
      // InventoryView
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.tableLayoutPanel);
      this.Name = "InventoryView";
      this.Size = new System.Drawing.Size(587, 282);
      this.Load += new System.EventHandler(this.InventoryView_Load);
      this.tabControl.ResumeLayout(false);
      this.tabPageAlco.ResumeLayout(false);
      this.tabPageAlco.PerformLayout();
      this.tabPageBeer.ResumeLayout(false);
      this.tabPageBeer.PerformLayout();
      this.tabPageDocs.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataGridViewInventoryPlan)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.inventoryPlanItemVmBindingSource)).EndInit();
      this.tableLayoutPanel.ResumeLayout(false);
      this.tableLayoutPanel.PerformLayout();
      this.ResumeLayout(false);
    }

    private System.Windows.Forms.TabControl tabControl;
    private System.Windows.Forms.TabPage tabPageAlco;
    private System.Windows.Forms.TabPage tabPageBeer;
    private System.Windows.Forms.TabPage tabPageDocs;
    private System.Windows.Forms.Label labelStatus;
    private System.Windows.Forms.TableLayoutPanel tableLayoutPanel;
    private InventoryGridView inventoryGridViewAlco;
    private InventoryGridView inventoryGridViewBeer;
    private System.Windows.Forms.DataGridView dataGridViewInventoryPlan;
    private System.Windows.Forms.BindingSource inventoryPlanItemVmBindingSource;
    private System.Windows.Forms.DataGridViewTextBoxColumn alcCodeDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn fullNameDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn alcVolumeDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn capacityDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn quantityInStockDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn quantityInShopDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn quantityToTransferDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn quantityToChargeOnDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn quantityToWriteOffDataGridViewTextBoxColumn;
    private System.Windows.Forms.DataGridViewTextBoxColumn Total;
    private System.Windows.Forms.Label labelStatusText;
    private System.Windows.Forms.TextBox textBoxStatusDesc;
    private System.Windows.Forms.Timer timer;
    private ProductValidityIndicator productValidityIndicator;
  }
}
