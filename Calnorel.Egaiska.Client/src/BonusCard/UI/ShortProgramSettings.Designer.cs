namespace Calnorel.Egaiska.Client.BonusCard.UI
{
    partial class ShortProgramSettings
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
            this.labelPercent = new System.Windows.Forms.Label();
            this.numericPercent = new System.Windows.Forms.NumericUpDown();
            this.buttonSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericPercent)).BeginInit();
            this.SuspendLayout();
            this.labelPercent.Location = new System.Drawing.Point(8, 10);
            this.labelPercent.Name = "labelPercent";
            this.labelPercent.AutoSize = true;
            this.labelPercent.Text = "Начислять баллов, % от суммы покупки:";
            this.Controls.Add(this.labelPercent);
            this.numericPercent.Location = new System.Drawing.Point(8, 34);
            this.numericPercent.Size = new System.Drawing.Size(120, 23);
            this.numericPercent.Name = "numericPercent";
            this.numericPercent.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericPercent.DecimalPlaces = 1;
            this.Controls.Add(this.numericPercent);
            this.buttonSave.Location = new System.Drawing.Point(8, 70);
            this.buttonSave.Size = new System.Drawing.Size(120, 28);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Text = "Сохранить";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.Controls.Add(this.buttonSave);
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ShortProgramSettings";
            this.Size = new System.Drawing.Size(527, 232);
            ((System.ComponentModel.ISupportInitialize)(this.numericPercent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelPercent;
        private System.Windows.Forms.NumericUpDown numericPercent;
        private System.Windows.Forms.Button buttonSave;
    }
}
