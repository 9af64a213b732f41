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
            this.label5.Location = new System.Drawing.Point(12, 150);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 13);
            this.label5.TabIndex = 9;
            this.label5.Text = "Бонусная карта:";
            // 
            // bonusCardTextBox
            // 
            this.bonusCardTextBox.Location = new System.Drawing.Point(120, 147);
            this.bonusCardTextBox.Name = "bonusCardTextBox";
            this.bonusCardTextBox.Size = new System.Drawing.Size(180, 20);
            this.bonusCardTextBox.TabIndex = 1;
            this.bonusCardTextBox.Leave += new System.EventHandler(this.bonusCardTextBox_Leave);
            // 
            // cardInfoLabel
            // 
            this.cardInfoLabel.Location = new System.Drawing.Point(12, 172);
            this.cardInfoLabel.Name = "cardInfoLabel";
            this.cardInfoLabel.Size = new System.Drawing.Size(288, 28);
            this.cardInfoLabel.TabIndex = 10;
            // 
            // RegisterReceiptFormWithBonus
            // 
            this.ClientSize = new System.Drawing.Size(314, 245);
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
