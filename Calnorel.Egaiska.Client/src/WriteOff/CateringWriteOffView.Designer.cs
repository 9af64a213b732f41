using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.WriteOff
{
	partial class CateringWriteOffView
	{
		private System.ComponentModel.IContainer components;

		private TableLayoutPanel tableLayoutPanel;

		private TextBox textBoxDescription;

		private Label labelStatus;

		private Label labelStatusVal;

		private WriteOffGridView writeOffGridView;

		private Timer timer;

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			textBoxDescription = new System.Windows.Forms.TextBox();
			labelStatus = new System.Windows.Forms.Label();
			labelStatusVal = new System.Windows.Forms.Label();
			writeOffGridView = new WriteOffGridView();
			timer = new System.Windows.Forms.Timer(components);
			tableLayoutPanel.SuspendLayout();
			SuspendLayout();
			tableLayoutPanel.AutoSize = true;
			tableLayoutPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			tableLayoutPanel.ColumnCount = 2;
			tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
			tableLayoutPanel.Controls.Add(textBoxDescription, 0, 1);
			tableLayoutPanel.Controls.Add(labelStatus, 0, 0);
			tableLayoutPanel.Controls.Add(labelStatusVal, 1, 0);
			tableLayoutPanel.Controls.Add(writeOffGridView, 0, 2);
			tableLayoutPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			tableLayoutPanel.Location = new System.Drawing.Point(0, 0);
			tableLayoutPanel.Name = "tableLayoutPanel";
			tableLayoutPanel.RowCount = 3;
			tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle());
			tableLayoutPanel.Size = new System.Drawing.Size(499, 212);
			tableLayoutPanel.TabIndex = 0;
			textBoxDescription.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			textBoxDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tableLayoutPanel.SetColumnSpan(textBoxDescription, 2);
			textBoxDescription.Location = new System.Drawing.Point(3, 25);
			textBoxDescription.Multiline = true;
			textBoxDescription.Name = "textBoxDescription";
			textBoxDescription.ReadOnly = true;
			textBoxDescription.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			textBoxDescription.Size = new System.Drawing.Size(519, 68);
			textBoxDescription.TabIndex = 1;
			labelStatus.AutoSize = true;
			labelStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 204);
			labelStatus.Location = new System.Drawing.Point(3, 5);
			labelStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			labelStatus.Name = "labelStatus";
			labelStatus.Size = new System.Drawing.Size(161, 17);
			labelStatus.TabIndex = 2;
			labelStatus.Text = "Текущее состояние:";
			labelStatusVal.AutoSize = true;
			labelStatusVal.Location = new System.Drawing.Point(170, 5);
			labelStatusVal.Margin = new System.Windows.Forms.Padding(3, 5, 3, 0);
			labelStatusVal.Name = "labelStatusVal";
			labelStatusVal.Size = new System.Drawing.Size(116, 17);
			labelStatusVal.TabIndex = 3;
			labelStatusVal.Text = "Готово к работе";
			writeOffGridView.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			tableLayoutPanel.SetColumnSpan(writeOffGridView, 2);
			writeOffGridView.IsInAppendScanMode = true;
			writeOffGridView.Items = null;
			writeOffGridView.Location = new System.Drawing.Point(3, 99);
			writeOffGridView.MinimumSize = new System.Drawing.Size(400, 70);
			writeOffGridView.Name = "writeOffGridView";
			writeOffGridView.Size = new System.Drawing.Size(519, 144);
			writeOffGridView.TabIndex = 5;
			timer.Interval = 30000;
			timer.Tick += new System.EventHandler(Timer_TickAsync);
			base.AutoScaleDimensions = new System.Drawing.SizeF(8f, 16f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(tableLayoutPanel);
			Name = "CateringWriteOffView";
			Size = new System.Drawing.Size(499, 212);
			base.Load += new System.EventHandler(CateringWriteOffView_LoadAsync);
			tableLayoutPanel.ResumeLayout(false);
			tableLayoutPanel.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
