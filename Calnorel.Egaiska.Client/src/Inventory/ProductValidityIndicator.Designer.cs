namespace Calnorel.Egaiska.Client.Inventory
{
    partial class ProductValidityIndicator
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
            this.labelState = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelState
            // 
            this.labelState.AutoSize = true;
            this.labelState.Location = new System.Drawing.Point(3, 8);
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size(160, 17);
            this.labelState.TabIndex = 0;
            // 
            // ProductValidityIndicator
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelState);
            this.Name = "ProductValidityIndicator";
            this.Size = new System.Drawing.Size(214, 34);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelState;
    }
}
