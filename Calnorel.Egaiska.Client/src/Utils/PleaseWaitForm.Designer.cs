namespace Calnorel.Egaiska.Client.Utils
{
    partial class PleaseWaitForm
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
            this.labelWait = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            this.labelWait.Location = new System.Drawing.Point(12, 12);
            this.labelWait.Name = "labelWait";
            this.labelWait.Size = new System.Drawing.Size(276, 24);
            this.labelWait.Text = "Пожалуйста, подождите...";
            this.labelWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.progressBar.Location = new System.Drawing.Point(12, 44);
            this.progressBar.MarqueeAnimationSpeed = 30;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(276, 20);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 80);
            this.ControlBox = false;
            this.Controls.Add(this.labelWait);
            this.Controls.Add(this.progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "PleaseWaitForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.Disposed += new System.EventHandler(this.PleaseWaitForm_Disposed);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label labelWait;
        private System.Windows.Forms.ProgressBar progressBar;
    }
}
