namespace Calnorel.Egaiska.Client.Products
{
    partial class AddDepartment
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
            this.numberNumeric = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.companyComboBox = new System.Windows.Forms.ComboBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numberNumeric)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Номер отдела:";
            this.numberNumeric.Location = new System.Drawing.Point(150, 12);
            this.numberNumeric.Size = new System.Drawing.Size(260, 23);
            this.numberNumeric.Name = "numberNumeric";
            this.numberNumeric.TabIndex = 0;
            this.numberNumeric.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numberNumeric);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Text = "Наименование:";
            this.nameTextBox.Location = new System.Drawing.Point(150, 44);
            this.nameTextBox.Size = new System.Drawing.Size(260, 23);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TabIndex = 1;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nameTextBox);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 79);
            this.label3.Name = "label3";
            this.label3.Text = "Организация:";
            this.companyComboBox.Location = new System.Drawing.Point(150, 76);
            this.companyComboBox.Size = new System.Drawing.Size(260, 23);
            this.companyComboBox.Name = "companyComboBox";
            this.companyComboBox.TabIndex = 2;
            this.companyComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.companyComboBox);
            this.saveButton.Location = new System.Drawing.Point(210, 112);
            this.saveButton.Size = new System.Drawing.Size(94, 28);
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Сохранить";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            this.Controls.Add(this.saveButton);
            this.cancelButton.Location = new System.Drawing.Point(316, 112);
            this.cancelButton.Size = new System.Drawing.Size(94, 28);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Отмена";
            this.Controls.Add(this.cancelButton);
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.saveButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(424, 152);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddDepartment";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Отдел";
            ((System.ComponentModel.ISupportInitialize)(this.numberNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numberNumeric;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox companyComboBox;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
