using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Handbooks.HandbookProduct.UC
{
	public class ProductSelectForm : Form
	{
		public ProductVm SelectedValue { get; private set; }

		private IContainer components;
		private ProductListView productListView;
		private Button cancelButton;
		private Button selectButton;
		private Panel panel1;

		public ProductSelectForm()
		{
			InitializeComponent();
		}

		public ProductSelectForm(ProductVm selectValue)
			: this()
		{
			SelectedValue = selectValue;
			// Double-click selection is wired only in this constructor. A form opened by barcode
			// ignores double-clicks.
			productListView.DoubleClickSelectValue += ProductListView_DoubleClickSelectValue;
		}

		public ProductSelectForm(string barcode)
			: this()
		{
			productListView.SetBarcodeToFilter(barcode);
		}

		private void ProductSelectForm_Load(object sender, EventArgs e)
		{
			// The preset product is applied on Load, after the list control is built.
			if (SelectedValue != null)
				productListView.SetSelectedProduct(SelectedValue);
		}

		private void ProductSelectForm_KeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is on, so the form sees keys first. Return typed in the filter box is
			// left to the filter and does not select.
			if (e.KeyCode == Keys.Return && productListView.IsFocusFilterTextBox == false)
				selectButton.PerformClick();
			else if (e.KeyCode == Keys.Escape)
				cancelButton.PerformClick();
		}

		private void ProductListView_DoubleClickSelectValue(object sender, DoubleClickSelectValueEventArgs e)
		{
			if (e.Value == null)
				return;

			selectButton.PerformClick();
		}

		private void selectButton_Click(object sender, EventArgs e)
		{
			// If nothing is selected, the dialog stays open and any preset value is replaced by
			// null.
			SelectedValue = productListView.GetSelectedProduct();
			if (SelectedValue == null)
				return;
			DialogResult = DialogResult.OK;
		}

		private void cancelButton_Click(object sender, EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			cancelButton = new Button();
			selectButton = new Button();
			productListView = new ProductListView();
			panel1 = new Panel();
			panel1.SuspendLayout();
			SuspendLayout();
			// 
			// cancelButton
			// 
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
			// 
			// selectButton
			// 
			selectButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
			selectButton.Location = new Point(918, 459);
			selectButton.Margin = new Padding(4);
			selectButton.Name = "selectButton";
			selectButton.Size = new Size(123, 28);
			selectButton.TabIndex = 8;
			selectButton.Text = "Выбрать";
			selectButton.UseVisualStyleBackColor = true;
			selectButton.Click += selectButton_Click;
			// 
			// productListView
			// 
			productListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			productListView.Location = new Point(0, 0);
			productListView.Margin = new Padding(0);
			productListView.Name = "productListView";
			productListView.Padding = new Padding(0, 1, 0, 0);
			productListView.Size = new Size(1169, 455);
			productListView.TabIndex = 0;
			// 
			// panel1
			// 
			panel1.Controls.Add(selectButton);
			panel1.Controls.Add(productListView);
			panel1.Controls.Add(cancelButton);
			panel1.Dock = DockStyle.Fill;
			panel1.Location = new Point(0, 0);
			panel1.Margin = new Padding(0);
			panel1.Name = "panel1";
			panel1.Size = new Size(1169, 491);
			panel1.TabIndex = 10;
			// 
			// ProductSelectForm
			// 
			AutoScaleDimensions = new SizeF(8F, 16F);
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
			panel1.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
