namespace Calnorel.Egaiska.Client.Registration
{
    partial class FirstStartForm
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
            this.labelWelcome = new System.Windows.Forms.Label();
            this.checkBoxStatistics = new System.Windows.Forms.CheckBox();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.buttonDemo = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelWelcome.Location = new System.Drawing.Point(12, 12);
            this.labelWelcome.Name = "labelWelcome";
            this.labelWelcome.Size = new System.Drawing.Size(420, 80);
            this.labelWelcome.Text = "Добро пожаловать в ЕГАИСКУ!\r\n\r\nЗарегистрируйтесь, указав адрес электронной почты, " +
                "или продолжите работу в демонстрационном режиме.";
            this.checkBoxStatistics.AutoSize = true;
            this.checkBoxStatistics.Location = new System.Drawing.Point(12, 100);
            this.checkBoxStatistics.Name = "checkBoxStatistics";
            this.checkBoxStatistics.TabIndex = 0;
            this.checkBoxStatistics.Text = "Разрешить отправку анонимной статистики запусков";
            this.buttonRegister.Location = new System.Drawing.Point(12, 136);
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.Size = new System.Drawing.Size(200, 30);
            this.buttonRegister.TabIndex = 1;
            this.buttonRegister.Text = "Зарегистрироваться";
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            this.buttonDemo.Location = new System.Drawing.Point(232, 136);
            this.buttonDemo.Name = "buttonDemo";
            this.buttonDemo.Size = new System.Drawing.Size(200, 30);
            this.buttonDemo.TabIndex = 2;
            this.buttonDemo.Text = "Демо-режим";
            this.buttonDemo.Click += new System.EventHandler(this.buttonDemo_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 180);
            this.Controls.Add(this.labelWelcome);
            this.Controls.Add(this.checkBoxStatistics);
            this.Controls.Add(this.buttonRegister);
            this.Controls.Add(this.buttonDemo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FirstStartForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Первый запуск";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelWelcome;
        private System.Windows.Forms.CheckBox checkBoxStatistics;
        private System.Windows.Forms.Button buttonRegister;
        private System.Windows.Forms.Button buttonDemo;
    }
}
