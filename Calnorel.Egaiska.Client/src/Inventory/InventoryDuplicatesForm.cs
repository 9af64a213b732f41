using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Properties;

namespace Calnorel.Egaiska.Client.Inventory {
    public class InventoryDuplicatesForm : Form {
        /// <summary>
        /// Cancel is the default because the Cancel button and Esc close the dialog without any
        /// handler setting an action.
        /// </summary>
        public InventoryDuplicateAction SelectedAction { get; private set; } = InventoryDuplicateAction.Cancel;
        public InventoryDuplicatesForm(InventoryDuplicatesFormMode dupeType)
        {
            InitializeComponent();
            // InFile mode offers only Add and Cancel, and InList mode adds Replace and Skip. Any
            // other value keeps the designer state with all four buttons visible.
            switch (dupeType) {
                case InventoryDuplicatesFormMode.InFile:
                    label.Text = Resources.inventoryDupeFile;
                    buttonAdd.Visible = true;
                    buttonCancel.Visible = true;
                    buttonReplace.Visible = false;
                    buttonSkip.Visible = false;
                    break;
                case InventoryDuplicatesFormMode.InList:
                    label.Text = Resources.inventoryDupeList;
                    buttonAdd.Visible = true;
                    buttonCancel.Visible = true;
                    buttonReplace.Visible = true;
                    buttonSkip.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Every action button also carries DialogResult.OK, so a click both records the choice and
        /// closes the dialog.
        /// </summary>
        private void ButtonAdd_Click(object sender, EventArgs e)
        {
            SelectedAction = InventoryDuplicateAction.Sum;
        }

        private void ButtonReplace_Click(object sender, EventArgs e)
        {
            SelectedAction = InventoryDuplicateAction.Replace;
        }

        private void ButtonSkip_Click(object sender, EventArgs e)
        {
            SelectedAction = InventoryDuplicateAction.Skip;
        }

        private IContainer components;
        private TableLayoutPanel tableLayoutPanel;
        private FlowLayoutPanel flowLayoutPanelMsg;
        private PictureBox pictureBox;
        private Label label;
        private FlowLayoutPanel flowLayoutPanelButtons;
        private Button buttonAdd;
        private Button buttonReplace;
        private Button buttonSkip;
        private Button buttonCancel;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tableLayoutPanel = new TableLayoutPanel();
            flowLayoutPanelMsg = new FlowLayoutPanel();
            pictureBox = new PictureBox();
            label = new Label();
            flowLayoutPanelButtons = new FlowLayoutPanel();
            buttonAdd = new Button();
            buttonReplace = new Button();
            buttonSkip = new Button();
            buttonCancel = new Button();
            tableLayoutPanel.SuspendLayout();
            flowLayoutPanelMsg.SuspendLayout();
            ((ISupportInitialize)pictureBox).BeginInit();
            flowLayoutPanelButtons.SuspendLayout();
            SuspendLayout();

            tableLayoutPanel.AutoSize = true;
            tableLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            tableLayoutPanel.ColumnCount = 1;
            tableLayoutPanel.ColumnStyles.Add(new ColumnStyle());
            tableLayoutPanel.Controls.Add(flowLayoutPanelMsg, 0, 0);
            tableLayoutPanel.Controls.Add(flowLayoutPanelButtons, 0, 1);
            tableLayoutPanel.Dock = DockStyle.Fill;
            tableLayoutPanel.Location = new Point(0, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            tableLayoutPanel.RowCount = 2;
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.RowStyles.Add(new RowStyle());
            tableLayoutPanel.Size = new Size(544, 115);
            tableLayoutPanel.TabIndex = 0;

            flowLayoutPanelMsg.Anchor = AnchorStyles.None;
            flowLayoutPanelMsg.AutoSize = true;
            flowLayoutPanelMsg.Controls.Add(pictureBox);
            flowLayoutPanelMsg.Controls.Add(label);
            flowLayoutPanelMsg.Location = new Point(227, 10);
            flowLayoutPanelMsg.Margin = new Padding(10);
            flowLayoutPanelMsg.Name = "flowLayoutPanelMsg";
            flowLayoutPanelMsg.Size = new Size(89, 38);
            flowLayoutPanelMsg.TabIndex = 0;

            pictureBox.Image = Resources.exclamation;
            pictureBox.Location = new Point(3, 3);
            pictureBox.Name = "pictureBox";
            pictureBox.Size = new Size(32, 32);
            pictureBox.SizeMode = PictureBoxSizeMode.AutoSize;
            pictureBox.TabIndex = 0;
            pictureBox.TabStop = false;

            label.AutoSize = true;
            label.Dock = DockStyle.Fill;
            label.Location = new Point(48, 0);
            label.Margin = new Padding(10, 0, 3, 0);
            label.Name = "label";
            label.Size = new Size(38, 38);
            label.TabIndex = 0;
            label.Text = "label";
            label.TextAlign = ContentAlignment.MiddleCenter;

            flowLayoutPanelButtons.Anchor = AnchorStyles.None;
            flowLayoutPanelButtons.AutoSize = true;
            flowLayoutPanelButtons.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            flowLayoutPanelButtons.Controls.Add(buttonAdd);
            flowLayoutPanelButtons.Controls.Add(buttonReplace);
            flowLayoutPanelButtons.Controls.Add(buttonSkip);
            flowLayoutPanelButtons.Controls.Add(buttonCancel);
            flowLayoutPanelButtons.Location = new Point(53, 70);
            flowLayoutPanelButtons.Margin = new Padding(10);
            flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
            flowLayoutPanelButtons.Size = new Size(438, 33);
            flowLayoutPanelButtons.TabIndex = 1;

            buttonAdd.AutoSize = true;
            buttonAdd.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonAdd.DialogResult = DialogResult.OK;
            buttonAdd.Location = new Point(3, 3);
            buttonAdd.Name = "buttonAdd";
            buttonAdd.Size = new Size(154, 27);
            buttonAdd.TabIndex = 0;
            buttonAdd.Text = "Сложить количество";
            buttonAdd.UseVisualStyleBackColor = true;
            buttonAdd.Click += ButtonAdd_Click;

            buttonReplace.AutoSize = true;
            buttonReplace.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonReplace.DialogResult = DialogResult.OK;
            buttonReplace.Location = new Point(163, 3);
            buttonReplace.Name = "buttonReplace";
            buttonReplace.Size = new Size(82, 27);
            buttonReplace.TabIndex = 1;
            buttonReplace.Text = "Заменить";
            buttonReplace.UseVisualStyleBackColor = true;
            buttonReplace.Click += ButtonReplace_Click;

            buttonSkip.AutoSize = true;
            buttonSkip.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonSkip.DialogResult = DialogResult.OK;
            buttonSkip.Location = new Point(251, 3);
            buttonSkip.Name = "buttonSkip";
            buttonSkip.Size = new Size(95, 27);
            buttonSkip.TabIndex = 2;
            buttonSkip.Text = "Пропустить";
            buttonSkip.UseVisualStyleBackColor = true;
            buttonSkip.Click += ButtonSkip_Click;

            buttonCancel.AutoSize = true;
            buttonCancel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            buttonCancel.DialogResult = DialogResult.Cancel;
            buttonCancel.Location = new Point(352, 3);
            buttonCancel.Name = "buttonCancel";
            buttonCancel.Size = new Size(83, 27);
            buttonCancel.TabIndex = 3;
            buttonCancel.Text = "Отменить";
            buttonCancel.UseVisualStyleBackColor = true;

            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            CancelButton = buttonCancel;
            ClientSize = new Size(544, 115);
            ControlBox = false;
            Controls.Add(tableLayoutPanel);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimumSize = new Size(550, 47);
            Name = "InventoryDuplicatesForm";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Обработка дубликатов";
            tableLayoutPanel.ResumeLayout(false);
            tableLayoutPanel.PerformLayout();
            flowLayoutPanelMsg.ResumeLayout(false);
            flowLayoutPanelMsg.PerformLayout();
            ((ISupportInitialize)pictureBox).EndInit();
            flowLayoutPanelButtons.ResumeLayout(false);
            flowLayoutPanelButtons.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
