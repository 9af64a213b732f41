namespace Calnorel.Egaiska.Client.Cashier
{
    partial class RegisterReceiptFormService
    {
        private void InitializeComponent()
        {
            this.label5 = new System.Windows.Forms.Label();
            this.receiptTypeComboBox = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, this.okButton.Top + 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Операция:";
            // 
            // receiptTypeComboBox
            // 
            this.receiptTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.receiptTypeComboBox.Items.AddRange(new object[] { "Продажа", "Возврат продажи", "Покупка", "Возврат покупки", "Внесение", "Выплата" });
            this.receiptTypeComboBox.Location = new System.Drawing.Point(this.cashTextBox.Left, this.okButton.Top);
            this.receiptTypeComboBox.Name = "receiptTypeComboBox";
            this.receiptTypeComboBox.Size = new System.Drawing.Size(this.cashTextBox.Width, 21);
            this.receiptTypeComboBox.TabIndex = 1;
            // 
            // RegisterReceiptFormService: the operation takes the buttons' row and the buttons move down one
            // row, placed from the base form's controls, which may have been scaled already
            // 
            this.okButton.Top += 34;
            this.cancelButton.Top += 34;
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height + 34);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.receiptTypeComboBox);
            this.Name = "RegisterReceiptFormService";
            this.okButton.Text = "Выполнить";
            this.Text = "Сервисные операции";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox receiptTypeComboBox;
    }
}
