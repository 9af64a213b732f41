namespace Calnorel.Egaiska.Client.Forms.Marks
{
    partial class MarksListViewList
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
            this.dataGridViewMarks = new System.Windows.Forms.DataGridView();
            this.alcCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.fullNameColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.marksCodeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.labelCount = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMarks)).BeginInit();
            this.SuspendLayout();
            this.dataGridViewMarks.AllowUserToAddRows = false;
            this.dataGridViewMarks.AllowUserToDeleteRows = false;
            this.dataGridViewMarks.AutoGenerateColumns = false;
            this.dataGridViewMarks.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridViewMarks.BackgroundColor = System.Drawing.Color.White;
            this.dataGridViewMarks.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.alcCodeColumn, this.fullNameColumn, this.marksCodeColumn });
            this.dataGridViewMarks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewMarks.Name = "dataGridViewMarks";
            this.dataGridViewMarks.ReadOnly = true;
            this.dataGridViewMarks.RowHeadersVisible = false;
            this.dataGridViewMarks.TabIndex = 0;
            this.alcCodeColumn.DataPropertyName = "AlcCode";
            this.alcCodeColumn.HeaderText = "Алкокод";
            this.alcCodeColumn.Name = "alcCodeColumn";
            this.alcCodeColumn.FillWeight = 40F;
            this.fullNameColumn.DataPropertyName = "FullName";
            this.fullNameColumn.HeaderText = "Наименование";
            this.fullNameColumn.Name = "fullNameColumn";
            this.marksCodeColumn.DataPropertyName = "MarksCode";
            this.marksCodeColumn.HeaderText = "Марка";
            this.marksCodeColumn.Name = "marksCodeColumn";
            this.marksCodeColumn.FillWeight = 150F;
            this.labelCount.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.labelCount.Name = "labelCount";
            this.labelCount.Size = new System.Drawing.Size(900, 24);
            this.labelCount.TabIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 420);
            this.Controls.Add(this.dataGridViewMarks);
            this.Controls.Add(this.labelCount);
            this.Name = "MarksListViewList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewMarks)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridViewMarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn alcCodeColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn fullNameColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn marksCodeColumn;
        private System.Windows.Forms.Label labelCount;
    }
}
