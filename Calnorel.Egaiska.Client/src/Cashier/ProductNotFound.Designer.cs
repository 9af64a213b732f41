namespace Calnorel.Egaiska.Client.Cashier
{
    partial class ProductNotFound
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
            this.labelBarcode = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.labelPrice = new System.Windows.Forms.Label();
            this.priceNumeric = new System.Windows.Forms.NumericUpDown();
            this.labelCount = new System.Windows.Forms.Label();
            this.countNumeric = new System.Windows.Forms.NumericUpDown();
            this.sellButton = new System.Windows.Forms.Button();
            this.addButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.priceNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.countNumeric)).BeginInit();
            this.SuspendLayout();
            this.labelBarcode.Location = new System.Drawing.Point(12, 12);
            this.labelBarcode.Name = "labelBarcode";
            this.labelBarcode.Size = new System.Drawing.Size(400, 20);
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 45);
            this.labelName.Name = "labelName";
            this.labelName.Text = "Наименование:";
            this.nameTextBox.Location = new System.Drawing.Point(140, 42);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(272, 23);
            this.nameTextBox.TabIndex = 0;
            this.nameTextBox.Text = "Товар по свободной цене";
            this.labelPrice.AutoSize = true;
            this.labelPrice.Location = new System.Drawing.Point(12, 75);
            this.labelPrice.Name = "labelPrice";
            this.labelPrice.Text = "Цена:";
            this.priceNumeric.DecimalPlaces = 2;
            this.priceNumeric.Location = new System.Drawing.Point(140, 72);
            this.priceNumeric.Maximum = new decimal(new int[] { 10000000, 0, 0, 0 });
            this.priceNumeric.Name = "priceNumeric";
            this.priceNumeric.Size = new System.Drawing.Size(120, 23);
            this.priceNumeric.TabIndex = 1;
            this.labelCount.AutoSize = true;
            this.labelCount.Location = new System.Drawing.Point(12, 105);
            this.labelCount.Name = "labelCount";
            this.labelCount.Text = "Количество:";
            this.countNumeric.DecimalPlaces = 3;
            this.countNumeric.Location = new System.Drawing.Point(140, 102);
            this.countNumeric.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.countNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 196608 });
            this.countNumeric.Name = "countNumeric";
            this.countNumeric.Size = new System.Drawing.Size(120, 23);
            this.countNumeric.TabIndex = 2;
            this.countNumeric.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.sellButton.Location = new System.Drawing.Point(12, 140);
            this.sellButton.Name = "sellButton";
            this.sellButton.Size = new System.Drawing.Size(130, 28);
            this.sellButton.TabIndex = 3;
            this.sellButton.Text = "Продать";
            this.sellButton.Click += new System.EventHandler(this.sellButton_Click);
            this.addButton.Location = new System.Drawing.Point(148, 140);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(160, 28);
            this.addButton.TabIndex = 4;
            this.addButton.Text = "Добавить в справочник";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(314, 140);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(98, 28);
            this.cancelButton.TabIndex = 5;
            this.cancelButton.Text = "Отмена";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            this.AcceptButton = this.sellButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(424, 180);
            this.Controls.Add(this.labelBarcode);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.nameTextBox);
            this.Controls.Add(this.labelPrice);
            this.Controls.Add(this.priceNumeric);
            this.Controls.Add(this.labelCount);
            this.Controls.Add(this.countNumeric);
            this.Controls.Add(this.sellButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.cancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ProductNotFound";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Товар не найден";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.ProductNotFound_Load);
            ((System.ComponentModel.ISupportInitialize)(this.priceNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.countNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelBarcode;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label labelPrice;
        private System.Windows.Forms.NumericUpDown priceNumeric;
        private System.Windows.Forms.Label labelCount;
        private System.Windows.Forms.NumericUpDown countNumeric;
        private System.Windows.Forms.Button sellButton;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
