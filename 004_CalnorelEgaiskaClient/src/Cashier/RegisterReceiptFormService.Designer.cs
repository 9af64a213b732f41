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
            this.label5.Location = new System.Drawing.Point(12, 150);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Операция:";
            // 
            // receiptTypeComboBox
            // 
            this.receiptTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.receiptTypeComboBox.Items.AddRange(new object[] { "Продажа", "Возврат продажи", "Покупка", "Возврат покупки", "Внесение", "Выплата" });
            this.receiptTypeComboBox.Location = new System.Drawing.Point(120, 147);
            this.receiptTypeComboBox.Name = "receiptTypeComboBox";
            this.receiptTypeComboBox.Size = new System.Drawing.Size(180, 21);
            this.receiptTypeComboBox.TabIndex = 1;
            // 
            // RegisterReceiptFormService
            // 
            this.ClientSize = new System.Drawing.Size(314, 219);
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
