using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Subscription
{
    /// <summary>
    /// With no control box, OK, Enter and Esc are the only ways to close the dialog, and all of
    /// them give DialogResult.Cancel.
    /// </summary>
    public class SubscriptionForm : Form
    {
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel1;
        private Label labelMessage;
        private LinkLabel linkLabel;
        private Label labelPhone;
        private Label labelKey;
        private Label labelInn;
        private Label labelFsrarId;
        private FlowLayoutPanel flowLayoutPanel;
        private Button buttonOk;
        private TextBox textBoxInnVal;
        private TextBox textBoxFsrarIdVal;

        public SubscriptionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Trial mode hides the key-data caption and both value rows. Their rows are auto-sized, so
        /// they take no space. The day count goes into the message as passed.
        /// </summary>
        public SubscriptionForm(int days) : this()
        {
            labelMessage.Text = "Егаиска работает в демо-режиме. По окончании пробного" +
                                $" периода через {days} дней" +
                                " для продолжения работы потребуется приобрести лицензионный ключ";

            textBoxInnVal.Visible = false;
            textBoxFsrarIdVal.Visible = false;

            labelInn.Visible = false;
            labelFsrarId.Visible = false;
            labelKey.Visible = false;
        }

        /// <summary>
        /// Unlicensed mode keeps the message set in InitializeComponent and shows the key's values
        /// read-only.
        /// </summary>
        public SubscriptionForm(string inn, string fsrarId) : this()
        {
            textBoxInnVal.Text = inn;
            textBoxFsrarIdVal.Text = fsrarId;
        }

        private void LinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Browser.Open(Properties.Resources.egaiskaUrl);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.labelMessage = new Label();
            this.linkLabel = new LinkLabel();
            this.labelPhone = new Label();
            this.labelKey = new Label();
            this.labelInn = new Label();
            this.labelFsrarId = new Label();
            this.flowLayoutPanel = new FlowLayoutPanel();
            this.buttonOk = new Button();
            this.textBoxInnVal = new TextBox();
            this.textBoxFsrarIdVal = new TextBox();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 24.75728F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 75.24272F));
            this.tableLayoutPanel1.Controls.Add(this.labelMessage, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.linkLabel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.labelPhone, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.labelKey, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.labelInn, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.labelFsrarId, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.flowLayoutPanel, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.textBoxInnVal, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.textBoxFsrarIdVal, 1, 5);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(0, 0);
            this.tableLayoutPanel1.MinimumSize = new Size(400, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new Padding(5);
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle());
            this.tableLayoutPanel1.Size = new Size(422, 262);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // labelMessage
            // 
            this.labelMessage.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tableLayoutPanel1.SetColumnSpan(this.labelMessage, 2);
            this.labelMessage.Location = new Point(10, 10);
            this.labelMessage.Margin = new Padding(5);
            this.labelMessage.Name = "labelMessage";
            this.labelMessage.Size = new Size(402, 68);
            this.labelMessage.TabIndex = 0;
            this.labelMessage.Text = "Для данного ключа УТМ отсутствует активный лицензионный ключ \"Егаиски\". Функционал недоступен.\r\nДля продолжения работы Вы можете приобрести лицензию в ООО \"Алсион\"";
            // 
            // linkLabel
            // 
            this.linkLabel.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.linkLabel, 2);
            this.linkLabel.Location = new Point(10, 88);
            this.linkLabel.Margin = new Padding(5, 5, 5, 3);
            this.linkLabel.Name = "linkLabel";
            this.linkLabel.Size = new Size(183, 17);
            this.linkLabel.TabIndex = 1;
            this.linkLabel.TabStop = true;
            this.linkLabel.Text = "Сайт программы \"Егаиска\"";
            this.linkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LinkLabel_LinkClicked);
            // 
            // labelPhone
            // 
            this.labelPhone.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelPhone, 2);
            this.labelPhone.Location = new Point(10, 111);
            this.labelPhone.Margin = new Padding(5, 3, 5, 5);
            this.labelPhone.Name = "labelPhone";
            this.labelPhone.Size = new Size(200, 17);
            this.labelPhone.TabIndex = 2;
            this.labelPhone.Text = "Телефон: +7 (800) 555-01-23";
            // 
            // labelKey
            // 
            this.labelKey.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.labelKey, 2);
            this.labelKey.Location = new Point(10, 138);
            this.labelKey.Margin = new Padding(5, 5, 5, 3);
            this.labelKey.Name = "labelKey";
            this.labelKey.Size = new Size(110, 17);
            this.labelKey.TabIndex = 3;
            this.labelKey.Text = "Данные ключа:";
            // 
            // labelInn
            // 
            this.labelInn.AutoSize = true;
            this.labelInn.Location = new Point(10, 161);
            this.labelInn.Margin = new Padding(5, 3, 5, 3);
            this.labelInn.Name = "labelInn";
            this.labelInn.Size = new Size(38, 17);
            this.labelInn.TabIndex = 4;
            this.labelInn.Text = "ИНН";
            // 
            // labelFsrarId
            // 
            this.labelFsrarId.AutoSize = true;
            this.labelFsrarId.Location = new Point(10, 189);
            this.labelFsrarId.Margin = new Padding(5, 3, 5, 3);
            this.labelFsrarId.Name = "labelFsrarId";
            this.labelFsrarId.Size = new Size(82, 17);
            this.labelFsrarId.TabIndex = 5;
            this.labelFsrarId.Text = "ФСРАР ИД";
            // 
            // flowLayoutPanel
            // 
            this.flowLayoutPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.flowLayoutPanel.AutoSize = true;
            this.flowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel1.SetColumnSpan(this.flowLayoutPanel, 2);
            this.flowLayoutPanel.Controls.Add(this.buttonOk);
            this.flowLayoutPanel.FlowDirection = FlowDirection.RightToLeft;
            this.flowLayoutPanel.Location = new Point(10, 219);
            this.flowLayoutPanel.Margin = new Padding(5);
            this.flowLayoutPanel.Name = "flowLayoutPanel";
            this.flowLayoutPanel.Size = new Size(402, 33);
            this.flowLayoutPanel.TabIndex = 8;
            // 
            // buttonOk
            // 
            this.buttonOk.AutoSize = true;
            this.buttonOk.DialogResult = DialogResult.Cancel;
            this.buttonOk.Location = new Point(299, 3);
            this.buttonOk.MinimumSize = new Size(100, 0);
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Size = new Size(100, 27);
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Text = "OK";
            this.buttonOk.UseVisualStyleBackColor = true;
            // 
            // textBoxInnVal
            // 
            this.textBoxInnVal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxInnVal.Location = new Point(109, 161);
            this.textBoxInnVal.Name = "textBoxInnVal";
            this.textBoxInnVal.ReadOnly = true;
            this.textBoxInnVal.Size = new Size(305, 22);
            this.textBoxInnVal.TabIndex = 9;
            // 
            // textBoxFsrarIdVal
            // 
            this.textBoxFsrarIdVal.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.textBoxFsrarIdVal.Location = new Point(109, 189);
            this.textBoxFsrarIdVal.Name = "textBoxFsrarIdVal";
            this.textBoxFsrarIdVal.ReadOnly = true;
            this.textBoxFsrarIdVal.Size = new Size(305, 22);
            this.textBoxFsrarIdVal.TabIndex = 10;
            // 
            // SubscriptionForm
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.CancelButton = this.buttonOk;
            this.ClientSize = new Size(422, 262);
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanel1);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.Name = "SubscriptionForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Лицензионный ключ";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel.ResumeLayout(false);
            this.flowLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
