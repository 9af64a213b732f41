namespace Calnorel.Egaiska.Client.Forms.EditProduct
{
    partial class EditProductForm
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
            this.label1 = new System.Windows.Forms.Label();
            this.fullNameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.shortNameTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.barcodeTextBox = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.priceNumeric = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.departmentComboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.productGroupComboBox = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.taxComboBox = new System.Windows.Forms.ComboBox();
            this.isAlcoholCheckBox = new System.Windows.Forms.CheckBox();
            this.productAlcSettings = new Calnorel.Egaiska.Client.Forms.EditProduct.ProductAlcSettings();
            this.productProdSettings = new Calnorel.Egaiska.Client.Forms.EditProduct.ProductProdSettings();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.priceNumeric)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Наименование:";
            this.fullNameTextBox.Location = new System.Drawing.Point(190, 12);
            this.fullNameTextBox.Size = new System.Drawing.Size(500, 23);
            this.fullNameTextBox.Name = "fullNameTextBox";
            this.fullNameTextBox.TabIndex = 0;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.fullNameTextBox);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 45);
            this.label2.Name = "label2";
            this.label2.Text = "Краткое наименование:";
            this.shortNameTextBox.Location = new System.Drawing.Point(190, 42);
            this.shortNameTextBox.Size = new System.Drawing.Size(500, 23);
            this.shortNameTextBox.Name = "shortNameTextBox";
            this.shortNameTextBox.TabIndex = 1;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.shortNameTextBox);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 75);
            this.label3.Name = "label3";
            this.label3.Text = "Штрихкод:";
            this.barcodeTextBox.Location = new System.Drawing.Point(190, 72);
            this.barcodeTextBox.Size = new System.Drawing.Size(500, 23);
            this.barcodeTextBox.Name = "barcodeTextBox";
            this.barcodeTextBox.TabIndex = 2;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.barcodeTextBox);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 105);
            this.label4.Name = "label4";
            this.label4.Text = "Цена:";
            this.priceNumeric.Location = new System.Drawing.Point(190, 102);
            this.priceNumeric.Size = new System.Drawing.Size(500, 23);
            this.priceNumeric.Name = "priceNumeric";
            this.priceNumeric.TabIndex = 3;
            this.priceNumeric.DecimalPlaces = 2;
            this.priceNumeric.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.Controls.Add(this.label4);
            this.Controls.Add(this.priceNumeric);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 135);
            this.label5.Name = "label5";
            this.label5.Text = "Отдел:";
            this.departmentComboBox.Location = new System.Drawing.Point(190, 132);
            this.departmentComboBox.Size = new System.Drawing.Size(500, 23);
            this.departmentComboBox.Name = "departmentComboBox";
            this.departmentComboBox.TabIndex = 4;
            this.departmentComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.departmentComboBox);
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 165);
            this.label6.Name = "label6";
            this.label6.Text = "Товарная группа:";
            this.productGroupComboBox.Location = new System.Drawing.Point(190, 162);
            this.productGroupComboBox.Size = new System.Drawing.Size(500, 23);
            this.productGroupComboBox.Name = "productGroupComboBox";
            this.productGroupComboBox.TabIndex = 5;
            this.productGroupComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.label6);
            this.Controls.Add(this.productGroupComboBox);
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 195);
            this.label7.Name = "label7";
            this.label7.Text = "Налог:";
            this.taxComboBox.Location = new System.Drawing.Point(190, 192);
            this.taxComboBox.Size = new System.Drawing.Size(500, 23);
            this.taxComboBox.Name = "taxComboBox";
            this.taxComboBox.TabIndex = 6;
            this.taxComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.label7);
            this.Controls.Add(this.taxComboBox);
            this.isAlcoholCheckBox.AutoSize = true;
            this.isAlcoholCheckBox.Location = new System.Drawing.Point(12, 222);
            this.isAlcoholCheckBox.Name = "isAlcoholCheckBox";
            this.isAlcoholCheckBox.Text = "Алкогольная продукция";
            this.isAlcoholCheckBox.CheckedChanged += new System.EventHandler(this.isAlcoholCheckBox_CheckedChanged);
            this.Controls.Add(this.isAlcoholCheckBox);
            this.productAlcSettings.Location = new System.Drawing.Point(12, 250);
            this.productAlcSettings.Size = new System.Drawing.Size(299, 101);
            this.productAlcSettings.Name = "productAlcSettings";
            this.Controls.Add(this.productAlcSettings);
            this.productProdSettings.Location = new System.Drawing.Point(320, 250);
            this.productProdSettings.Size = new System.Drawing.Size(390, 101);
            this.productProdSettings.Name = "productProdSettings";
            this.Controls.Add(this.productProdSettings);
            this.saveButton.Location = new System.Drawing.Point(490, 360);
            this.saveButton.Size = new System.Drawing.Size(100, 28);
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Сохранить";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            this.Controls.Add(this.saveButton);
            this.cancelButton.Location = new System.Drawing.Point(600, 360);
            this.cancelButton.Size = new System.Drawing.Size(100, 28);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Отмена";
            this.Controls.Add(this.cancelButton);
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(712, 400);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditProductForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Товар";
            this.Load += new System.EventHandler(this.EditProductForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.priceNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox fullNameTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox shortNameTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox barcodeTextBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown priceNumeric;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox departmentComboBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox productGroupComboBox;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox taxComboBox;
        private System.Windows.Forms.CheckBox isAlcoholCheckBox;
        private Calnorel.Egaiska.Client.Forms.EditProduct.ProductAlcSettings productAlcSettings;
        private Calnorel.Egaiska.Client.Forms.EditProduct.ProductProdSettings productProdSettings;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
