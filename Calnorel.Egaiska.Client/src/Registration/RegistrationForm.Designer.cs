namespace Calnorel.Egaiska.Client.Registration
{
    partial class RegistrationForm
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
            this.labelEmail = new System.Windows.Forms.Label();
            this.textBoxEmail = new System.Windows.Forms.TextBox();
            this.labelName = new System.Windows.Forms.Label();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelPhone = new System.Windows.Forms.Label();
            this.textBoxPhone = new System.Windows.Forms.TextBox();
            this.labelCode = new System.Windows.Forms.Label();
            this.textBoxCode = new System.Windows.Forms.TextBox();
            this.buttonSendCode = new System.Windows.Forms.Button();
            this.buttonRegister = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelEmail.AutoSize = true;
            this.labelEmail.Location = new System.Drawing.Point(12, 15);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.Text = "Электронная почта:";
            this.textBoxEmail.Location = new System.Drawing.Point(160, 12);
            this.textBoxEmail.Size = new System.Drawing.Size(250, 23);
            this.textBoxEmail.Name = "textBoxEmail";
            this.Controls.Add(this.labelEmail);
            this.Controls.Add(this.textBoxEmail);
            this.labelName.AutoSize = true;
            this.labelName.Location = new System.Drawing.Point(12, 47);
            this.labelName.Name = "labelName";
            this.labelName.Text = "Имя:";
            this.textBoxName.Location = new System.Drawing.Point(160, 44);
            this.textBoxName.Size = new System.Drawing.Size(250, 23);
            this.textBoxName.Name = "textBoxName";
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.textBoxName);
            this.labelPhone.AutoSize = true;
            this.labelPhone.Location = new System.Drawing.Point(12, 79);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Text = "Телефон:";
            this.textBoxPhone.Location = new System.Drawing.Point(160, 76);
            this.textBoxPhone.Size = new System.Drawing.Size(250, 23);
            this.textBoxPhone.Name = "textBoxPhone";
            this.Controls.Add(this.labelPhone);
            this.Controls.Add(this.textBoxPhone);
            this.labelCode.AutoSize = true;
            this.labelCode.Location = new System.Drawing.Point(12, 111);
            this.labelCode.Name = "labelCode";
            this.labelCode.Text = "Код из письма:";
            this.textBoxCode.Location = new System.Drawing.Point(160, 108);
            this.textBoxCode.Size = new System.Drawing.Size(250, 23);
            this.textBoxCode.Name = "textBoxCode";
            this.Controls.Add(this.labelCode);
            this.Controls.Add(this.textBoxCode);
            this.textBoxCode.Enabled = false;
            this.buttonSendCode.Location = new System.Drawing.Point(12, 144);
            this.buttonSendCode.Size = new System.Drawing.Size(142, 28);
            this.buttonSendCode.Name = "buttonSendCode";
            this.buttonSendCode.Text = "Получить код";
            this.buttonSendCode.Click += new System.EventHandler(this.buttonSendCode_Click);
            this.Controls.Add(this.buttonSendCode);
            this.buttonRegister.Location = new System.Drawing.Point(160, 144);
            this.buttonRegister.Size = new System.Drawing.Size(142, 28);
            this.buttonRegister.Name = "buttonRegister";
            this.buttonRegister.Text = "Зарегистрироваться";
            this.buttonRegister.Click += new System.EventHandler(this.buttonRegister_Click);
            this.buttonRegister.Enabled = false;
            this.Controls.Add(this.buttonRegister);
            this.buttonCancel.Location = new System.Drawing.Point(316, 144);
            this.buttonCancel.Size = new System.Drawing.Size(94, 28);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "Отмена";
            this.Controls.Add(this.buttonCancel);
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(424, 184);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RegistrationForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Регистрация";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelPhone;
        private System.Windows.Forms.TextBox textBoxPhone;
        private System.Windows.Forms.Label labelCode;
        private System.Windows.Forms.TextBox textBoxCode;
        private System.Windows.Forms.Button buttonSendCode;
        private System.Windows.Forms.Button buttonRegister;
        private System.Windows.Forms.Button buttonCancel;
    }
}
