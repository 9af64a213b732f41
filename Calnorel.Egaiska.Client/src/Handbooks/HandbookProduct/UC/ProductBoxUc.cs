using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Handbooks.HandbookProduct.UC
{
	/// <summary>
	/// Shows the chosen product's name and opens ProductSelectForm to change it.
	/// </summary>
	public class ProductBoxUc : UserControl
	{
		public event EventHandler ValueChanged;

		private ProductVm _value;
		public ProductVm Value
		{
			get => _value;
			// Setting Value in code refreshes the text but does not raise ValueChanged.
			set
			{
				_value = value;
				UpdatePresent();
			}
		}

		private IContainer components;
		private TextBox presentTextBox;
		private Button selectButton;

		public ProductBoxUc()
		{
			InitializeComponent();
		}

		public ProductBoxUc(ProductVm value)
			: this()
		{
			Value = value;
		}

		public void SetFocusButton()
		{
			selectButton.Focus();
		}

		public void PerformClickSelect()
		{
			selectButton_Click(this, EventArgs.Empty);
		}

		protected virtual void OnValueChanged(EventArgs e)
		{
			ValueChanged?.Invoke(this, e);
		}

		private void presentTextBox_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			PerformClickSelect();
		}

		private void presentTextBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				PerformClickSelect();
		}

		/// <summary>
		/// The picker opens preset to the current product. ValueChanged is raised only when the
		/// user confirms with OK.
		/// </summary>
		private void selectButton_Click(object sender, EventArgs e)
		{
			var formSelect = new ProductSelectForm(_value);
			var result = formSelect.ShowDialog();
			if (result != DialogResult.OK)
				return;

			Value = formSelect.SelectedValue;
			UpdatePresent();
			OnValueChanged(EventArgs.Empty);
		}

		private void UpdatePresent()
		{
			// A null product shows as empty text.
			presentTextBox.Text = (Value != null) ? Value.FullName : "";
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			presentTextBox = new TextBox();
			selectButton = new Button();
			SuspendLayout();
			// 
			// presentTextBox
			// 
			presentTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			presentTextBox.BackColor = Color.White;
			presentTextBox.BorderStyle = BorderStyle.None;
			presentTextBox.Location = new Point(1, 3);
			presentTextBox.Name = "presentTextBox";
			presentTextBox.ReadOnly = true;
			presentTextBox.Size = new Size(176, 13);
			presentTextBox.TabIndex = 0;
			presentTextBox.MouseDoubleClick += presentTextBox_MouseDoubleClick;
			presentTextBox.PreviewKeyDown += presentTextBox_PreviewKeyDown;
			// 
			// selectButton
			// 
			selectButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			selectButton.Location = new Point(178, 0);
			selectButton.Name = "selectButton";
			selectButton.Size = new Size(31, 20);
			selectButton.TabIndex = 1;
			selectButton.Text = ". . .";
			selectButton.UseVisualStyleBackColor = true;
			selectButton.Click += selectButton_Click;
			// 
			// ProductBoxUc
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(selectButton);
			Controls.Add(presentTextBox);
			MaximumSize = new Size(450, 20);
			MinimumSize = new Size(0, 20);
			Name = "ProductBoxUc";
			Size = new Size(210, 20);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
