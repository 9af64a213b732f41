namespace Calnorel.Egaiska.Client.Cashier
{
    partial class RegisterReceiptFormWithBonus
    {
        private void InitializeComponent()
        {
            this.label5 = new System.Windows.Forms.Label();
            this.bonusCardTextBox = new System.Windows.Forms.TextBox();
            this.cardInfoLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, this.okButton.Top + 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Бонусная карта:";
            // 
            // bonusCardTextBox
            // 
            this.bonusCardTextBox.Location = new System.Drawing.Point(this.cashTextBox.Left, this.okButton.Top);
            this.bonusCardTextBox.Name = "bonusCardTextBox";
            this.bonusCardTextBox.Size = new System.Drawing.Size(this.cashTextBox.Width, 20);
            this.bonusCardTextBox.TabIndex = 1;
            this.bonusCardTextBox.Leave += new System.EventHandler(this.bonusCardTextBox_Leave);
            // 
            // cardInfoLabel
            // 
            this.cardInfoLabel.Location = new System.Drawing.Point(12, this.okButton.Top + 28);
            this.cardInfoLabel.Name = "cardInfoLabel";
            this.cardInfoLabel.Size = new System.Drawing.Size(this.cashTextBox.Right - 12, 32);
            this.cardInfoLabel.TabIndex = 10;
            // 
            // RegisterReceiptFormWithBonus: the card and its line take the buttons' row and the next, and the
            // buttons move below them, placed from the base form's controls, which may have been scaled already
            // 
            this.okButton.Top += 66;
            this.cancelButton.Top += 66;
            this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height + 66);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.bonusCardTextBox);
            this.Controls.Add(this.cardInfoLabel);
            this.Name = "RegisterReceiptFormWithBonus";
            this.Text = "Оплата чека с бонусной картой";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox bonusCardTextBox;
        private System.Windows.Forms.Label cardInfoLabel;
    }
}
