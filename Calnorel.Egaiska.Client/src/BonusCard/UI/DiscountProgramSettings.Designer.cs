namespace Calnorel.Egaiska.Client.BonusCard.UI
{
    partial class DiscountProgramSettings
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
            this.labelTiers = new System.Windows.Forms.Label();
            this.listBoxTiers = new System.Windows.Forms.ListBox();
            this.labelAmount = new System.Windows.Forms.Label();
            this.numericAmount = new System.Windows.Forms.NumericUpDown();
            this.labelDiscount = new System.Windows.Forms.Label();
            this.numericDiscount = new System.Windows.Forms.NumericUpDown();
            this.buttonAdd = new System.Windows.Forms.Button();
            this.buttonRemove = new System.Windows.Forms.Button();
            this.buttonSave = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numericAmount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDiscount)).BeginInit();
            this.SuspendLayout();
            this.labelTiers.Location = new System.Drawing.Point(8, 8);
            this.labelTiers.Name = "labelTiers";
            this.labelTiers.AutoSize = true;
            this.labelTiers.Text = "Скидка по общей сумме покупок:";
            this.Controls.Add(this.labelTiers);
            this.listBoxTiers.Location = new System.Drawing.Point(8, 30);
            this.listBoxTiers.Size = new System.Drawing.Size(320, 150);
            this.listBoxTiers.Name = "listBoxTiers";
            this.listBoxTiers.TabIndex = 0;
            this.Controls.Add(this.listBoxTiers);
            this.labelAmount.Location = new System.Drawing.Point(340, 30);
            this.labelAmount.Name = "labelAmount";
            this.labelAmount.AutoSize = true;
            this.labelAmount.Text = "Сумма покупок, руб.:";
            this.Controls.Add(this.labelAmount);
            this.numericAmount.Location = new System.Drawing.Point(340, 52);
            this.numericAmount.Size = new System.Drawing.Size(120, 23);
            this.numericAmount.Name = "numericAmount";
            this.numericAmount.Maximum = new decimal(new int[] { 100000000, 0, 0, 0 });
            this.numericAmount.DecimalPlaces = 0;
            this.Controls.Add(this.numericAmount);
            this.labelDiscount.Location = new System.Drawing.Point(340, 82);
            this.labelDiscount.Name = "labelDiscount";
            this.labelDiscount.AutoSize = true;
            this.labelDiscount.Text = "Скидка, %:";
            this.Controls.Add(this.labelDiscount);
            this.numericDiscount.Location = new System.Drawing.Point(340, 104);
            this.numericDiscount.Size = new System.Drawing.Size(120, 23);
            this.numericDiscount.Name = "numericDiscount";
            this.numericDiscount.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
            this.numericDiscount.DecimalPlaces = 1;
            this.Controls.Add(this.numericDiscount);
            this.buttonAdd.Location = new System.Drawing.Point(340, 134);
            this.buttonAdd.Size = new System.Drawing.Size(120, 28);
            this.buttonAdd.Name = "buttonAdd";
            this.buttonAdd.Text = "Добавить";
            this.buttonAdd.UseVisualStyleBackColor = true;
            this.buttonAdd.Click += new System.EventHandler(this.buttonAdd_Click);
            this.Controls.Add(this.buttonAdd);
            this.buttonRemove.Location = new System.Drawing.Point(8, 188);
            this.buttonRemove.Size = new System.Drawing.Size(120, 28);
            this.buttonRemove.Name = "buttonRemove";
            this.buttonRemove.Text = "Удалить";
            this.buttonRemove.UseVisualStyleBackColor = true;
            this.buttonRemove.Click += new System.EventHandler(this.buttonRemove_Click);
            this.Controls.Add(this.buttonRemove);
            this.buttonSave.Location = new System.Drawing.Point(340, 188);
            this.buttonSave.Size = new System.Drawing.Size(120, 28);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Text = "Сохранить";
            this.buttonSave.UseVisualStyleBackColor = true;
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            this.Controls.Add(this.buttonSave);
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DiscountProgramSettings";
            this.Size = new System.Drawing.Size(527, 232);
            ((System.ComponentModel.ISupportInitialize)(this.numericAmount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericDiscount)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelTiers;
        private System.Windows.Forms.ListBox listBoxTiers;
        private System.Windows.Forms.Label labelAmount;
        private System.Windows.Forms.NumericUpDown numericAmount;
        private System.Windows.Forms.Label labelDiscount;
        private System.Windows.Forms.NumericUpDown numericDiscount;
        private System.Windows.Forms.Button buttonAdd;
        private System.Windows.Forms.Button buttonRemove;
        private System.Windows.Forms.Button buttonSave;
    }
}
