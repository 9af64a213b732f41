namespace Calnorel.Egaiska.Client.Products.UC
{
    partial class DocBrowser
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
            this.labelDocument = new System.Windows.Forms.Label();
            this.openButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.labelDocument.AutoSize = true;
            this.labelDocument.Location = new System.Drawing.Point(8, 12);
            this.labelDocument.Name = "labelDocument";
            this.labelDocument.Text = "Штрихкоды ещё не сгенерированы";
            this.openButton.Enabled = false;
            this.openButton.Location = new System.Drawing.Point(8, 40);
            this.openButton.Name = "openButton";
            this.openButton.Size = new System.Drawing.Size(160, 28);
            this.openButton.TabIndex = 0;
            this.openButton.Text = "Открыть документ";
            this.openButton.Click += new System.EventHandler(this.openButton_Click);
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelDocument);
            this.Controls.Add(this.openButton);
            this.Name = "DocBrowser";
            this.Size = new System.Drawing.Size(797, 415);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelDocument;
        private System.Windows.Forms.Button openButton;
    }
}
