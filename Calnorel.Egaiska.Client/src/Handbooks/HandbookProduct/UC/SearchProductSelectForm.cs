using System;
using System.Drawing;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Cashier;
using Calnorel.Egaiska.Client.Manager.Custom.Admin;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Handbooks.HandbookProduct.UC {
    /// <summary>
    /// Product picker dialog. The caller reads SelectedValue once it returns OK. With the
    /// free-price setting on, F9 sells an item at a free price through CashierView instead of
    /// picking one.
    /// </summary>
    public class SearchProductSelectForm : Form {
        public SearchProductSelectForm() {
            InitializeComponent();
            productListView.IsModeSelect = true;
            if (Settings.Default.IsSaleProductFreePrice) {
                productListView.SetVisibleFreePriceButton();
            }
        }


        public ServiceUtm.ProductVm SelectedValue { get; set; }

        public bool IsFreeProduct { get; set; }
        public CashierView CashierView { get; set; }

        /// <summary>
        /// Pre-selects the product the caller put into SelectedValue before showing the dialog.
        /// </summary>
        private void ProductSelectForm_Load(object sender, EventArgs e) {
            if (SelectedValue != null) {
                productListView.SetSelectedProduct(SelectedValue);
            }
        }

        /// <summary>
        /// Form-level keys depend on KeyPreview being set in InitializeComponent.
        /// </summary>
        private void ProductSelectForm_KeyDown(object sender, KeyEventArgs e) {
            // Enter 
            if (e.KeyCode == Keys.Return && !productListView.IsFocusFilterTextBox) {
                selectButton.PerformClick();
            }
            // Esc 
            else if (e.KeyCode == Keys.Escape) {
                cancelButton.PerformClick();
            }
            // F9 free product
            else if (e.KeyCode == Keys.F9 && Settings.Default.IsSaleProductFreePrice) {
                // Set before the dialog so that selectButton_Click takes the cashier path instead
                // of reading the list. It is reset on any result other than OK so normal selection
                // works again.
                IsFreeProduct = true;
                ProductFreePrice.ShowDialog();
                if (ProductFreePrice.DialogResult != DialogResult.OK) {
                    IsFreeProduct = false;
                    return;
                }
                SelectedValue = ProductFreePrice.ProductVm;
                selectButton.PerformClick();
            }
        }

        private void ProductSelectForm_KeyPress(object sender, KeyPressEventArgs e) {
            var inputTextBox = productListView.textFilterTextBox.TextBox;
            // This returns when the box is null or already focused. Otherwise the pressed key
            // replaces the filter text and the caret moves to the end.
            if (inputTextBox is not {Focused: false}) return;
            inputTextBox.Focus();
            inputTextBox.Text = e.KeyChar.ToString();
            inputTextBox.SelectionStart = inputTextBox.TextLength;
        }

        private void selectButton_Click(object sender, EventArgs e) {
            if (!IsFreeProduct) {
                SelectedValue = productListView.GetSelectedProduct();
            }
            else {
                // CashierView must be assigned by the caller before the F9 path is used.
                CashierView.Routing(SelectedValue, SelectedValue.Barcode, ProductFreePrice.Count);
            }

            // With nothing selected the dialog stays open.
            if (SelectedValue != null) {
                DialogResult = DialogResult.OK;
            }
        }

        private void cancelButton_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
        }
        private void ProductListView_DoubleClickSelectValue(object sender, DoubleClickSelectValueEventArgs e) {
            SelectedValue = e.Value;
            if (SelectedValue != null) {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// One instance is kept for the form's lifetime; its Count is read again in
        /// selectButton_Click.
        /// </summary>
        public ProductFreePrice ProductFreePrice = new() {Barcode = "*не известно*", CashierView = null};

        public Button SelectButton => selectButton;

        private System.ComponentModel.IContainer components;
        private ProductListView productListView;
        private Button cancelButton;
        private Button selectButton;
        private Panel panel1;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            cancelButton = new Button();
            selectButton = new Button();
            panel1 = new Panel();
            productListView = new ProductListView();
            panel1.SuspendLayout();
            SuspendLayout();

            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(1049, 459);
            cancelButton.Margin = new Padding(4);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new Size(116, 28);
            cancelButton.TabIndex = 9;
            cancelButton.Text = "Отмена";
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += cancelButton_Click;

            selectButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            selectButton.Location = new Point(918, 459);
            selectButton.Margin = new Padding(4);
            selectButton.Name = "selectButton";
            selectButton.Size = new Size(123, 28);
            selectButton.TabIndex = 8;
            selectButton.Text = "Выбрать";
            selectButton.UseVisualStyleBackColor = true;
            selectButton.Click += selectButton_Click;

            productListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            productListView.Location = new Point(0, 0);
            productListView.Margin = new Padding(0);
            productListView.Name = "productListView";
            productListView.Padding = new Padding(0, 1, 0, 0);
            productListView.Size = new Size(1169, 455);
            productListView.TabIndex = 0;

            panel1.Controls.Add(selectButton);
            panel1.Controls.Add(productListView);
            panel1.Controls.Add(cancelButton);
            panel1.Dock = DockStyle.Fill;
            panel1.Location = new Point(0, 0);
            panel1.Margin = new Padding(0);
            panel1.Name = "panel1";
            panel1.Size = new Size(1169, 491);
            panel1.TabIndex = 10;

            AutoScaleDimensions = new SizeF(8f, 16f);
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new Size(1169, 491);
            Controls.Add(panel1);
            KeyPreview = true;
            Margin = new Padding(4);
            Name = "ProductSelectForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            Text = "Выбор номенклатуры";
            Load += ProductSelectForm_Load;
            KeyDown += ProductSelectForm_KeyDown;
            KeyPress += ProductSelectForm_KeyPress;
            panel1.ResumeLayout(false);
            ResumeLayout(false);
            productListView.DoubleClickSelectValue += ProductListView_DoubleClickSelectValue;
        }
    }
}
