namespace Calnorel.Egaiska.Client.Journals.JournalEntriesProductAlc
{
    partial class JournalListView
    {
        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.journalDataGridView = new System.Windows.Forms.DataGridView();
            this.createdOnColumn = new CalendarColumn();
            this.productNameColumn = new Calnorel.Egaiska.Client.Journals.UC.ProductColumn();
            this.productVCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.productCapacityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.добавитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.удалитьToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.filterPeriodToolStripDropDownButton = new System.Windows.Forms.ToolStripDropDownButton();
            this.startFilterDateTimePicker = new DateTimePickerToolStripItem();
            this.endFilterDateTimePicker = new DateTimePickerToolStripItem();
            this.buttonToolStripItem1 = new Calnorel.Egaiska.Client.Journals.UC.ButtonToolStripItem();
            this.addButton = new System.Windows.Forms.ToolStripButton();
            this.deleteButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.scanerBarcodeModtoolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripLabel();
            this.textFilterTextBox = new System.Windows.Forms.ToolStripTextBox();
            this.onFilterButton = new System.Windows.Forms.ToolStripButton();
            this.offFilterButton = new System.Windows.Forms.ToolStripButton();
            this.calendarColumn1 = new CalendarColumn();
            this.productColumn1 = new Calnorel.Egaiska.Client.Journals.UC.ProductColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.journalDataGridView)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.journalDataGridView, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.toolStrip1, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1008, 444);
            this.tableLayoutPanel1.TabIndex = 7;
            // 
            // journalDataGridView
            // 
            this.journalDataGridView.AllowUserToAddRows = false;
            this.journalDataGridView.AllowUserToDeleteRows = false;
            this.journalDataGridView.AllowUserToResizeRows = false;
            this.journalDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.journalDataGridView.BackgroundColor = System.Drawing.Color.White;
            this.journalDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.journalDataGridView.ColumnHeadersHeight = 25;
            this.journalDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.journalDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.createdOnColumn,
            this.productNameColumn,
            this.productVCodeColumn,
            this.productCapacityColumn,
            this.quantityColumn});
            this.journalDataGridView.ContextMenuStrip = this.contextMenuStrip;
            this.journalDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnF2;
            this.journalDataGridView.Location = new System.Drawing.Point(3, 25);
            this.journalDataGridView.Margin = new System.Windows.Forms.Padding(3, 1, 3, 3);
            this.journalDataGridView.Name = "journalDataGridView";
            this.journalDataGridView.RowHeadersVisible = false;
            this.journalDataGridView.RowTemplate.Height = 20;
            this.journalDataGridView.Size = new System.Drawing.Size(1002, 416);
            this.journalDataGridView.TabIndex = 5;
            this.journalDataGridView.VirtualMode = true;
            this.journalDataGridView.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.journalDataGridView_CellEndEdit);
            this.journalDataGridView.CellValueNeeded += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.journalDataGridView_CellValueNeeded);
            this.journalDataGridView.CellValuePushed += new System.Windows.Forms.DataGridViewCellValueEventHandler(this.journalDataGridView_CellValuePushed);
            this.journalDataGridView.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.journalDataGridView_RowValidated);
            this.journalDataGridView.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.journalDataGridView_RowValidating);
            this.journalDataGridView.Scroll += new System.Windows.Forms.ScrollEventHandler(this.journalDataGridView_Scroll);
            this.journalDataGridView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.journalDataGridView_KeyDown);
            // 
            // createdOnColumn
            // 
            this.createdOnColumn.HeaderText = "Дата продажи";
            this.createdOnColumn.Name = "createdOnColumn";
            this.createdOnColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.createdOnColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.createdOnColumn.Width = 170;
            // 
            // productNameColumn
            // 
            this.productNameColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.productNameColumn.DataPropertyName = "Name";
            this.productNameColumn.HeaderText = "Наименование продукции";
            this.productNameColumn.Name = "productNameColumn";
            this.productNameColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.productNameColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.productNameColumn.Width = 347;
            // 
            // productVCodeColumn
            // 
            this.productVCodeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.productVCodeColumn.FillWeight = 120F;
            this.productVCodeColumn.HeaderText = "Код вида продукции";
            this.productVCodeColumn.Name = "productVCodeColumn";
            this.productVCodeColumn.ReadOnly = true;
            this.productVCodeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.productVCodeColumn.Width = 136;
            // 
            // productCapacityColumn
            // 
            this.productCapacityColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.productCapacityColumn.FillWeight = 80F;
            this.productCapacityColumn.HeaderText = "Емкость";
            this.productCapacityColumn.Name = "productCapacityColumn";
            this.productCapacityColumn.ReadOnly = true;
            this.productCapacityColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.productCapacityColumn.Width = 91;
            // 
            // quantityColumn
            // 
            this.quantityColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.quantityColumn.DataPropertyName = "RealQuantity";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.quantityColumn.DefaultCellStyle = dataGridViewCellStyle1;
            this.quantityColumn.FillWeight = 110F;
            this.quantityColumn.HeaderText = "Количество";
            this.quantityColumn.Name = "quantityColumn";
            this.quantityColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.quantityColumn.Width = 119;
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.добавитьToolStripMenuItem,
            this.удалитьToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip1";
            this.contextMenuStrip.Size = new System.Drawing.Size(127, 48);
            // 
            // добавитьToolStripMenuItem
            // 
            this.добавитьToolStripMenuItem.Image = global::Calnorel.Egaiska.Client.Properties.Resources.add16;
            this.добавитьToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.добавитьToolStripMenuItem.Name = "добавитьToolStripMenuItem";
            this.добавитьToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.добавитьToolStripMenuItem.Text = "Добавить";
            this.добавитьToolStripMenuItem.Click += new System.EventHandler(this.addButton_Click);
            // 
            // удалитьToolStripMenuItem
            // 
            this.удалитьToolStripMenuItem.Image = global::Calnorel.Egaiska.Client.Properties.Resources.delete16;
            this.удалитьToolStripMenuItem.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.удалитьToolStripMenuItem.Name = "удалитьToolStripMenuItem";
            this.удалитьToolStripMenuItem.Size = new System.Drawing.Size(126, 22);
            this.удалитьToolStripMenuItem.Text = "Удалить";
            this.удалитьToolStripMenuItem.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.filterPeriodToolStripDropDownButton,
            this.addButton,
            this.deleteButton,
            this.toolStripSeparator2,
            this.scanerBarcodeModtoolStripButton,
            this.toolStripSeparator1,
            this.toolStripButtonExport,
            this.toolStripSeparator3,
            this.toolStripLabel1,
            this.textFilterTextBox,
            this.onFilterButton,
            this.offFilterButton});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(1008, 24);
            this.toolStrip1.TabIndex = 6;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // filterPeriodToolStripDropDownButton
            // 
            this.filterPeriodToolStripDropDownButton.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.filterPeriodToolStripDropDownButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startFilterDateTimePicker,
            this.endFilterDateTimePicker,
            this.buttonToolStripItem1});
            this.filterPeriodToolStripDropDownButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.Calendar16;
            this.filterPeriodToolStripDropDownButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.filterPeriodToolStripDropDownButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.filterPeriodToolStripDropDownButton.Name = "filterPeriodToolStripDropDownButton";
            this.filterPeriodToolStripDropDownButton.Size = new System.Drawing.Size(78, 21);
            this.filterPeriodToolStripDropDownButton.Text = "Период";
            // 
            // startFilterDateTimePicker
            // 
            this.startFilterDateTimePicker.BackColor = System.Drawing.Color.Transparent;
            this.startFilterDateTimePicker.Name = "startFilterDateTimePicker";
            this.startFilterDateTimePicker.Size = new System.Drawing.Size(222, 29);
            this.startFilterDateTimePicker.Text = "Начало:";
            this.startFilterDateTimePicker.Value = new System.DateTime(2016, 3, 2, 22, 21, 33, 520);
            // 
            // endFilterDateTimePicker
            // 
            this.endFilterDateTimePicker.BackColor = System.Drawing.Color.Transparent;
            this.endFilterDateTimePicker.Name = "endFilterDateTimePicker";
            this.endFilterDateTimePicker.Size = new System.Drawing.Size(222, 29);
            this.endFilterDateTimePicker.Text = "Конец:";
            this.endFilterDateTimePicker.Value = new System.DateTime(2016, 3, 2, 22, 22, 52, 158);
            // 
            // buttonToolStripItem1
            // 
            this.buttonToolStripItem1.BackColor = System.Drawing.Color.Transparent;
            this.buttonToolStripItem1.Name = "buttonToolStripItem1";
            this.buttonToolStripItem1.Size = new System.Drawing.Size(220, 25);
            this.buttonToolStripItem1.Text = "Показать";
            // 
            // addButton
            // 
            this.addButton.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.addButton.ForeColor = System.Drawing.Color.Navy;
            this.addButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.add16;
            this.addButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.addButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.addButton.Margin = new System.Windows.Forms.Padding(3, 1, 0, 2);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(79, 21);
            this.addButton.Text = "Добавить";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // deleteButton
            // 
            this.deleteButton.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.deleteButton.ForeColor = System.Drawing.Color.Navy;
            this.deleteButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.delete16;
            this.deleteButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.deleteButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(69, 21);
            this.deleteButton.Text = "Удалить";
            this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 24);
            // 
            // scanerBarcodeModtoolStripButton
            // 
            this.scanerBarcodeModtoolStripButton.CheckOnClick = true;
            this.scanerBarcodeModtoolStripButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.barcodeOff;
            this.scanerBarcodeModtoolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.scanerBarcodeModtoolStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.scanerBarcodeModtoolStripButton.Name = "scanerBarcodeModtoolStripButton";
            this.scanerBarcodeModtoolStripButton.Size = new System.Drawing.Size(125, 21);
            this.scanerBarcodeModtoolStripButton.Text = "Не редактировать";
            this.scanerBarcodeModtoolStripButton.ToolTipText = "Режим чтения и записи со сканера штрих-кодов";
            this.scanerBarcodeModtoolStripButton.Click += new System.EventHandler(this.scanerBarcodeModtoolStripButton_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.Image = global::Calnorel.Egaiska.Client.Properties.Resources.report_go;
            this.toolStripButtonExport.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Size = new System.Drawing.Size(72, 21);
            this.toolStripButtonExport.Text = "Экспорт";
            this.toolStripButtonExport.ToolTipText = "Экспорт отчёта продаж";
            this.toolStripButtonExport.Click += new System.EventHandler(this.toolStripButtonExport_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(6, 24);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Font = new System.Drawing.Font("Segoe UI", 8F);
            this.toolStripLabel1.ForeColor = System.Drawing.Color.Navy;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new System.Drawing.Size(45, 21);
            this.toolStripLabel1.Text = "Фильтр";
            // 
            // textFilterTextBox
            // 
            this.textFilterTextBox.Name = "textFilterTextBox";
            this.textFilterTextBox.Overflow = System.Windows.Forms.ToolStripItemOverflow.Never;
            this.textFilterTextBox.Size = new System.Drawing.Size(305, 24);
            this.textFilterTextBox.ToolTipText = "Введите текст для фильтра";
            this.textFilterTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.filterTextBox_KeyDown);
            // 
            // onFilterButton
            // 
            this.onFilterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.onFilterButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.funnel16;
            this.onFilterButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.onFilterButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.onFilterButton.Name = "onFilterButton";
            this.onFilterButton.Size = new System.Drawing.Size(23, 21);
            this.onFilterButton.Text = "toolStripButton3";
            this.onFilterButton.ToolTipText = "Применить фильтр";
            this.onFilterButton.Click += new System.EventHandler(this.filterOnButton_Click);
            // 
            // offFilterButton
            // 
            this.offFilterButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.offFilterButton.Image = global::Calnorel.Egaiska.Client.Properties.Resources.funnel_dis16;
            this.offFilterButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.offFilterButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.offFilterButton.Name = "offFilterButton";
            this.offFilterButton.Size = new System.Drawing.Size(23, 21);
            this.offFilterButton.Text = "offFilterButton";
            this.offFilterButton.ToolTipText = "Отменить фильтр";
            this.offFilterButton.Click += new System.EventHandler(this.filterOffButton_Click);
            // 
            // calendarColumn1
            // 
            this.calendarColumn1.HeaderText = "Дата продажи";
            this.calendarColumn1.Name = "calendarColumn1";
            this.calendarColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.calendarColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.calendarColumn1.Width = 170;
            // 
            // productColumn1
            // 
            this.productColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.productColumn1.DataPropertyName = "Name";
            this.productColumn1.HeaderText = "Наименование продукции";
            this.productColumn1.Name = "productColumn1";
            this.productColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.productColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.productColumn1.Width = 347;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn1.FillWeight = 120F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Код вида продукции";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.dataGridViewTextBoxColumn1.Width = 136;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn2.FillWeight = 80F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Емкость";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 91;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.dataGridViewTextBoxColumn3.DataPropertyName = "RealQuantity";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn3.FillWeight = 110F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Количество";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 119;
            // 
            // JournalListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(2);
            this.Name = "JournalListView";
            this.Size = new System.Drawing.Size(1008, 444);
            this.Load += new System.EventHandler(this.JournalListView_Load);
            this.Resize += new System.EventHandler(this.JournalListView_Resize);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.journalDataGridView)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.DataGridView journalDataGridView;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton addButton;
        private System.Windows.Forms.ToolStripButton deleteButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton scanerBarcodeModtoolStripButton;
        private System.Windows.Forms.ToolStripLabel toolStripLabel1;
        private System.Windows.Forms.ToolStripTextBox textFilterTextBox;
        private System.Windows.Forms.ToolStripButton onFilterButton;
        private System.Windows.Forms.ToolStripButton offFilterButton;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem добавитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem удалитьToolStripMenuItem;
        private System.Windows.Forms.ToolStripDropDownButton filterPeriodToolStripDropDownButton;
        private DateTimePickerToolStripItem startFilterDateTimePicker;
        private DateTimePickerToolStripItem endFilterDateTimePicker;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn productCapacityColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn productVCodeColumn;
        private Calnorel.Egaiska.Client.Journals.UC.ProductColumn productNameColumn;
        private CalendarColumn createdOnColumn;
        private Calnorel.Egaiska.Client.Journals.UC.ButtonToolStripItem buttonToolStripItem1;
        private CalendarColumn calendarColumn1;
        private Calnorel.Egaiska.Client.Journals.UC.ProductColumn productColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripButton toolStripButtonExport;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
