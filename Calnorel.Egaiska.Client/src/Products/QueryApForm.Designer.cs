namespace Calnorel.Egaiska.Client.Products
{
    partial class QueryApForm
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
            this.queryTypeComboBox = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.queryDataTextBox = new System.Windows.Forms.TextBox();
            this.saveButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Text = "Искать по:";
            this.queryTypeComboBox.Location = new System.Drawing.Point(150, 12);
            this.queryTypeComboBox.Size = new System.Drawing.Size(260, 23);
            this.queryTypeComboBox.Name = "queryTypeComboBox";
            this.queryTypeComboBox.TabIndex = 0;
            this.queryTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.queryTypeComboBox);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 47);
            this.label2.Name = "label2";
            this.label2.Text = "Значение:";
            this.queryDataTextBox.Location = new System.Drawing.Point(150, 44);
            this.queryDataTextBox.Size = new System.Drawing.Size(260, 23);
            this.queryDataTextBox.Name = "queryDataTextBox";
            this.queryDataTextBox.TabIndex = 1;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.queryDataTextBox);
            this.saveButton.Location = new System.Drawing.Point(210, 80);
            this.saveButton.Size = new System.Drawing.Size(94, 28);
            this.saveButton.Name = "saveButton";
            this.saveButton.Text = "Запросить";
            this.saveButton.Click += new System.EventHandler(this.queryButton_Click);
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
            this.Name = "QueryApForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Запрос сведений о продукции в ЕГАИС";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox queryTypeComboBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox queryDataTextBox;
        private System.Windows.Forms.Button saveButton;
        private System.Windows.Forms.Button cancelButton;
    }
}
