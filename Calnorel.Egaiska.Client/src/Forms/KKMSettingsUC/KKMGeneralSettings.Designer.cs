namespace Calnorel.Egaiska.Client.Forms.KKMSettingsUC
{
    partial class KKMGeneralSettings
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.numberTextBox = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.typeComboBox = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.portNumeric = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.speedComboBox = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.adminPasswordNumeric = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.cashierPasswordNumeric = new System.Windows.Forms.NumericUpDown();
            this.active54CheckBox = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.portNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminPasswordNumeric)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashierPasswordNumeric)).BeginInit();
            this.SuspendLayout();
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(3, 7);
            this.label1.Name = "label1";
            this.label1.Text = "Номер ККМ:";
            this.numberTextBox.Location = new System.Drawing.Point(160, 4);
            this.numberTextBox.Size = new System.Drawing.Size(220, 21);
            this.numberTextBox.Name = "numberTextBox";
            this.numberTextBox.TabIndex = 0;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.numberTextBox);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(3, 33);
            this.label2.Name = "label2";
            this.label2.Text = "Наименование:";
            this.nameTextBox.Location = new System.Drawing.Point(160, 30);
            this.nameTextBox.Size = new System.Drawing.Size(220, 21);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.TabIndex = 1;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.nameTextBox);
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 59);
            this.label3.Name = "label3";
            this.label3.Text = "Тип:";
            this.typeComboBox.Location = new System.Drawing.Point(160, 56);
            this.typeComboBox.Size = new System.Drawing.Size(220, 21);
            this.typeComboBox.Name = "typeComboBox";
            this.typeComboBox.TabIndex = 2;
            this.typeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.label3);
            this.Controls.Add(this.typeComboBox);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 85);
            this.label4.Name = "label4";
            this.label4.Text = "COM-порт:";
            this.portNumeric.Location = new System.Drawing.Point(160, 82);
            this.portNumeric.Size = new System.Drawing.Size(220, 21);
            this.portNumeric.Name = "portNumeric";
            this.portNumeric.TabIndex = 3;
            this.portNumeric.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.portNumeric.Maximum = new decimal(new int[] { 256, 0, 0, 0 });
            this.Controls.Add(this.label4);
            this.Controls.Add(this.portNumeric);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(3, 111);
            this.label5.Name = "label5";
            this.label5.Text = "Скорость:";
            this.speedComboBox.Location = new System.Drawing.Point(160, 108);
            this.speedComboBox.Size = new System.Drawing.Size(220, 21);
            this.speedComboBox.Name = "speedComboBox";
            this.speedComboBox.TabIndex = 4;
            this.speedComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Controls.Add(this.label5);
            this.Controls.Add(this.speedComboBox);
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(3, 137);
            this.label6.Name = "label6";
            this.label6.Text = "Пароль администратора:";
            this.adminPasswordNumeric.Location = new System.Drawing.Point(160, 134);
            this.adminPasswordNumeric.Size = new System.Drawing.Size(220, 21);
            this.adminPasswordNumeric.Name = "adminPasswordNumeric";
            this.adminPasswordNumeric.TabIndex = 5;
            this.adminPasswordNumeric.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.Controls.Add(this.label6);
            this.Controls.Add(this.adminPasswordNumeric);
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(3, 163);
            this.label7.Name = "label7";
            this.label7.Text = "Пароль кассира:";
            this.cashierPasswordNumeric.Location = new System.Drawing.Point(160, 160);
            this.cashierPasswordNumeric.Size = new System.Drawing.Size(220, 21);
            this.cashierPasswordNumeric.Name = "cashierPasswordNumeric";
            this.cashierPasswordNumeric.TabIndex = 6;
            this.cashierPasswordNumeric.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cashierPasswordNumeric);
            this.active54CheckBox.AutoSize = true;
            this.active54CheckBox.Location = new System.Drawing.Point(160, 186);
            this.active54CheckBox.Name = "active54CheckBox";
            this.active54CheckBox.Text = "Работа по 54-ФЗ";
            this.active54CheckBox.TabIndex = 7;
            this.Controls.Add(this.active54CheckBox);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "KKMGeneralSettings";
            this.Size = new System.Drawing.Size(392, 207);
            ((System.ComponentModel.ISupportInitialize)(this.portNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.adminPasswordNumeric)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cashierPasswordNumeric)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox numberTextBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox typeComboBox;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown portNumeric;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox speedComboBox;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown adminPasswordNumeric;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown cashierPasswordNumeric;
        private System.Windows.Forms.CheckBox active54CheckBox;
    }
}
