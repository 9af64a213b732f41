namespace Calnorel.Egaiska.Client.Products
{
    partial class AddProductGroup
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
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.taxComboBox = new System.Windows.Forms.ComboBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Наименование:";
            this.nameTextBox.Location = new System.Drawing.Point(150, 12);
            this.nameTextBox.Size = new System.Drawing.Size(260, 23);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TabIndex = 0;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.nameTextBox);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Text = "Налог:";
            this.taxComboBox.Location = new System.Drawing.Point(150, 44);
            this.taxComboBox.Size = new System.Drawing.Size(260, 23);
            this.taxComboBox.Name = "taxComboBox";
            this.taxComboBox.TabIndex = 1;
            this.taxComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.taxComboBox);
            this.saveButton.Location = new System.Drawing.Point(210, 80);
            this.saveButton.Size = new System.Drawing.Size(94, 28);
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Сохранить";
            this.saveButton.Click += new System.EventHandler(this.saveButton_Click);
            this.Controls.Add(this.saveButton);
            this.cancelButton.Location = new System.Drawing.Point(316, 80);
            this.cancelButton.Size = new System.Drawing.Size(94, 28);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Text = "Отмена";
            this.Controls.Add(this.cancelButton);
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AcceptButton = this.saveButton;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(424, 120);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddProductGroup";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Товарная группа";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox taxComboBox;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
