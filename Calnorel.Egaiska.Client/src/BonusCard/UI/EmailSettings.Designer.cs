namespace Calnorel.Egaiska.Client.BonusCard.UI
{
    partial class EmailSettings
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
            this.labelPassword = new System.Windows.Forms.Label();
            this.textBoxPassword = new System.Windows.Forms.TextBox();
            this.labelSubject = new System.Windows.Forms.Label();
            this.textBoxSubject = new System.Windows.Forms.TextBox();
            this.labelMessage = new System.Windows.Forms.Label();
            this.textBoxMessage = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelEmail.Location = new System.Drawing.Point(12, 12);
            this.labelEmail.Name = "labelEmail";
            this.labelEmail.AutoSize = true;
            this.labelEmail.Text = "Адрес отправителя:";
            this.Controls.Add(this.labelEmail);
            this.textBoxEmail.Location = new System.Drawing.Point(170, 9);
            this.textBoxEmail.Size = new System.Drawing.Size(300, 23);
            this.textBoxEmail.Name = "textBoxEmail";
            this.Controls.Add(this.textBoxEmail);
            this.labelPassword.Location = new System.Drawing.Point(12, 42);
            this.labelPassword.Name = "labelPassword";
            this.labelPassword.AutoSize = true;
            this.labelPassword.Text = "Пароль:";
            this.Controls.Add(this.labelPassword);
            this.textBoxPassword.Location = new System.Drawing.Point(170, 39);
            this.textBoxPassword.Size = new System.Drawing.Size(300, 23);
            this.textBoxPassword.Name = "textBoxPassword";
            this.textBoxPassword.UseSystemPasswordChar = true;
            this.Controls.Add(this.textBoxPassword);
            this.labelSubject.Location = new System.Drawing.Point(12, 72);
            this.labelSubject.Name = "labelSubject";
            this.labelSubject.AutoSize = true;
            this.labelSubject.Text = "Тема письма:";
            this.Controls.Add(this.labelSubject);
            this.textBoxSubject.Location = new System.Drawing.Point(170, 69);
            this.textBoxSubject.Size = new System.Drawing.Size(300, 23);
            this.textBoxSubject.Name = "textBoxSubject";
            this.Controls.Add(this.textBoxSubject);
            this.labelMessage.Location = new System.Drawing.Point(12, 102);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.AutoSize = true;
            this.labelMessage.Text = "Текст письма:";
            this.Controls.Add(this.labelMessage);
            this.textBoxMessage.Location = new System.Drawing.Point(12, 124);
            this.textBoxMessage.Size = new System.Drawing.Size(458, 100);
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.Multiline = true;
            this.textBoxMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.Controls.Add(this.textBoxMessage);
            this.buttonSave.Location = new System.Drawing.Point(230, 234);
            this.buttonSave.Size = new System.Drawing.Size(120, 28);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Text = "Сохранить";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.Controls.Add(this.buttonSave);
            this.buttonCancel.Location = new System.Drawing.Point(356, 234);
            this.buttonCancel.Size = new System.Drawing.Size(114, 28);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Text = "Отмена";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Controls.Add(this.buttonCancel);
            this.CancelButton = this.buttonCancel;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Уведомления владельцам карт";
            this.Load += new System.EventHandler(this.EmailSettings_Load);
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "EmailSettings";
            this.ClientSize = new System.Drawing.Size(484, 274);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelEmail;
        private System.Windows.Forms.TextBox textBoxEmail;
        private System.Windows.Forms.Label labelPassword;
        private System.Windows.Forms.TextBox textBoxPassword;
        private System.Windows.Forms.Label labelSubject;
        private System.Windows.Forms.TextBox textBoxSubject;
        private System.Windows.Forms.Label labelMessage;
        private System.Windows.Forms.TextBox textBoxMessage;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonCancel;
    }
}
