namespace Calnorel.Egaiska.Client.Procedures
{
    partial class QueryResendForm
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
            this.labelWbRegId = new System.Windows.Forms.Label();
            this.textBoxWbRegId = new System.Windows.Forms.TextBox();
            this.buttonOk = new System.Windows.Forms.Button();
            this.buttonCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelWbRegId.AutoSize = true;
            this.labelWbRegId.Location = new System.Drawing.Point(12, 12);
            this.labelWbRegId.Name = "labelWbRegId";
            this.labelWbRegId.Text = "Регистрационный номер накладной в ЕГАИС (TTN-...):";
            this.textBoxWbRegId.Location = new System.Drawing.Point(12, 35);
            this.textBoxWbRegId.Name = "textBoxWbRegId";
            this.textBoxWbRegId.Size = new System.Drawing.Size(400, 23);
            this.textBoxWbRegId.TabIndex = 0;
            this.textBoxWbRegId.TextChanged += new System.EventHandler(this.textBoxWbRegId_TextChanged);
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.Enabled = false;
            this.buttonOk.Location = new System.Drawing.Point(226, 70);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new System.Drawing.Size(90, 28);
            this.buttonOk.TabIndex = 1;
            this.buttonOk.Text = "Запросить";
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.Location = new System.Drawing.Point(322, 70);
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Size = new System.Drawing.Size(90, 28);
            this.buttonCancel.TabIndex = 2;
            this.buttonCancel.Text = "Отмена";
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonCancel;
            this.ClientSize = new System.Drawing.Size(424, 110);
            this.Controls.Add(this.labelWbRegId);
            this.Controls.Add(this.textBoxWbRegId);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.buttonCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "QueryResendForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Повторный запрос накладной";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelWbRegId;
        private System.Windows.Forms.TextBox textBoxWbRegId;
        private System.Windows.Forms.Button buttonOk;
        private System.Windows.Forms.Button buttonCancel;
    }
}
