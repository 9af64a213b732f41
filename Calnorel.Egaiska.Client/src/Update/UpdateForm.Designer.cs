namespace Calnorel.Egaiska.Client.Update
{
    partial class UpdateForm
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
            this.labelInstalled = new System.Windows.Forms.Label();
            this.labelServer = new System.Windows.Forms.Label();
            this.textBoxReleaseNotes = new System.Windows.Forms.TextBox();
            this.buttonCheck = new System.Windows.Forms.Button();
            this.buttonInstall = new System.Windows.Forms.Button();
            this.labelBackups = new System.Windows.Forms.Label();
            this.updateListBox = new Calnorel.Egaiska.Client.Update.UpdateListBox();
            this.buttonRevert = new System.Windows.Forms.Button();
            this.checkBoxCheckForUpdate = new System.Windows.Forms.CheckBox();
            this.comboBoxPeriodicity = new System.Windows.Forms.ComboBox();
            this.checkBoxNotify = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            this.labelInstalled.Location = new System.Drawing.Point(12, 12);
            this.labelInstalled.Size = new System.Drawing.Size(460, 20);
            this.labelInstalled.Name = "labelInstalled";
            this.labelServer.Location = new System.Drawing.Point(12, 36);
            this.labelServer.Size = new System.Drawing.Size(460, 20);
            this.labelServer.Name = "labelServer";
            this.textBoxReleaseNotes.Location = new System.Drawing.Point(12, 60);
            this.textBoxReleaseNotes.Size = new System.Drawing.Size(460, 90);
            this.textBoxReleaseNotes.Name = "textBoxReleaseNotes";
            this.textBoxReleaseNotes.Multiline = true;
            this.textBoxReleaseNotes.ReadOnly = true;
            this.textBoxReleaseNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.buttonCheck.Location = new System.Drawing.Point(12, 158);
            this.buttonCheck.Size = new System.Drawing.Size(220, 28);
            this.buttonCheck.Name = "buttonCheck";
            this.buttonCheck.Text = "Проверить обновления";
            this.buttonCheck.Click += new System.EventHandler(this.buttonCheck_Click);
            this.buttonInstall.Location = new System.Drawing.Point(242, 158);
            this.buttonInstall.Size = new System.Drawing.Size(220, 28);
            this.buttonInstall.Name = "buttonInstall";
            this.buttonInstall.Text = "Установить";
            this.buttonInstall.Click += new System.EventHandler(this.buttonInstall_Click);
            this.labelBackups.Location = new System.Drawing.Point(12, 198);
            this.labelBackups.Size = new System.Drawing.Size(460, 20);
            this.labelBackups.Name = "labelBackups";
            this.labelBackups.Text = "Сохранённые версии для отката:";
            this.updateListBox.Location = new System.Drawing.Point(12, 220);
            this.updateListBox.Size = new System.Drawing.Size(460, 110);
            this.updateListBox.Name = "updateListBox";
            this.updateListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.buttonRevert.Location = new System.Drawing.Point(252, 336);
            this.buttonRevert.Size = new System.Drawing.Size(220, 28);
            this.buttonRevert.Name = "buttonRevert";
            this.buttonRevert.Text = "Откатить на выбранную";
            this.buttonRevert.Click += new System.EventHandler(this.buttonRevert_Click);
            this.checkBoxCheckForUpdate.Location = new System.Drawing.Point(12, 376);
            this.checkBoxCheckForUpdate.Size = new System.Drawing.Size(250, 24);
            this.checkBoxCheckForUpdate.Name = "checkBoxCheckForUpdate";
            this.checkBoxCheckForUpdate.Text = "Проверять обновления:";
            this.checkBoxCheckForUpdate.CheckedChanged += new System.EventHandler(this.settings_Changed);
            this.comboBoxPeriodicity.Location = new System.Drawing.Point(272, 376);
            this.comboBoxPeriodicity.Size = new System.Drawing.Size(200, 24);
            this.comboBoxPeriodicity.Name = "comboBoxPeriodicity";
            this.comboBoxPeriodicity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPeriodicity.SelectedIndexChanged += new System.EventHandler(this.settings_Changed);
            this.checkBoxNotify.Location = new System.Drawing.Point(12, 404);
            this.checkBoxNotify.Size = new System.Drawing.Size(460, 24);
            this.checkBoxNotify.Name = "checkBoxNotify";
            this.checkBoxNotify.Text = "Сообщать о доступном обновлении";
            this.checkBoxNotify.CheckedChanged += new System.EventHandler(this.settings_Changed);
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 440);
            this.Controls.Add(this.labelInstalled);
            this.Controls.Add(this.labelServer);
            this.Controls.Add(this.textBoxReleaseNotes);
            this.Controls.Add(this.buttonCheck);
            this.Controls.Add(this.buttonInstall);
            this.Controls.Add(this.labelBackups);
            this.Controls.Add(this.updateListBox);
            this.Controls.Add(this.buttonRevert);
            this.Controls.Add(this.checkBoxCheckForUpdate);
            this.Controls.Add(this.comboBoxPeriodicity);
            this.Controls.Add(this.checkBoxNotify);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Обновления";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelInstalled;
        private System.Windows.Forms.Label labelServer;
        private System.Windows.Forms.TextBox textBoxReleaseNotes;
        private System.Windows.Forms.Button buttonCheck;
        private System.Windows.Forms.Button buttonInstall;
        private System.Windows.Forms.Label labelBackups;
        private Calnorel.Egaiska.Client.Update.UpdateListBox updateListBox;
        private System.Windows.Forms.Button buttonRevert;
        private System.Windows.Forms.CheckBox checkBoxCheckForUpdate;
        private System.Windows.Forms.ComboBox comboBoxPeriodicity;
        private System.Windows.Forms.CheckBox checkBoxNotify;
    }
}
