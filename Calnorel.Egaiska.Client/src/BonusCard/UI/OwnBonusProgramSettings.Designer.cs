namespace Calnorel.Egaiska.Client.BonusCard.UI
{
    partial class OwnBonusProgramSettings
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
            this.labelTarget = new System.Windows.Forms.Label();
            this.numericTarget = new System.Windows.Forms.NumericUpDown();
            this.labelPercent = new System.Windows.Forms.Label();
            this.numericPercent = new System.Windows.Forms.NumericUpDown();
            this.buttonSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericTarget)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPercent)).BeginInit();
            this.SuspendLayout();
            this.labelTarget.Location = new System.Drawing.Point(8, 10);
            this.labelTarget.Name = "labelTarget";
            this.labelTarget.AutoSize = true;
            this.labelTarget.Text = "Баллов для получения приза:";
            this.Controls.Add(this.labelTarget);
            this.numericTarget.Location = new System.Drawing.Point(8, 34);
            this.numericTarget.Size = new System.Drawing.Size(120, 23);
            this.numericTarget.Name = "numericTarget";
            this.numericTarget.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.numericTarget.DecimalPlaces = 0;
            this.Controls.Add(this.numericTarget);
            this.labelPercent.Location = new System.Drawing.Point(8, 66);
            this.labelPercent.Name = "labelPercent";
            this.labelPercent.AutoSize = true;
            this.labelPercent.Text = "Начислять баллов, % от суммы покупки:";
            this.Controls.Add(this.labelPercent);
            this.numericPercent.Location = new System.Drawing.Point(8, 90);
            this.numericPercent.Size = new System.Drawing.Size(120, 23);
            this.numericPercent.Name = "numericPercent";
            this.numericPercent.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericPercent.DecimalPlaces = 1;
            this.Controls.Add(this.numericPercent);
            this.buttonSave.Location = new System.Drawing.Point(8, 126);
            this.buttonSave.Size = new System.Drawing.Size(120, 28);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Text = "Сохранить";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.Controls.Add(this.buttonSave);
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OwnBonusProgramSettings";
            this.Size = new System.Drawing.Size(527, 232);
            ((System.ComponentModel.ISupportInitialize)(this.numericTarget)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericPercent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTarget;
        private System.Windows.Forms.NumericUpDown numericTarget;
        private System.Windows.Forms.Label labelPercent;
        private System.Windows.Forms.NumericUpDown numericPercent;
        private System.Windows.Forms.Button buttonSave;
    }
}
