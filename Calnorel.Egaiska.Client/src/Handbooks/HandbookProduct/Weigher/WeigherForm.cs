using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Handbooks.HandbookProduct.Weigher
{
	/// <summary>
	/// Lists the key codes assigned to products on the weighing scale, and lets staff add a code
	/// for a product or delete one.
	/// </summary>
	public class WeigherForm : Form
	{
		private readonly WeigherDataRetriever _retriever;

		private int _editRowIndex = -1;

		private DataGridViewCacheData _memoryCache;

		private IContainer components;
		private Button addButton;
		private Button deleteButton;
		private DataGridView codesGridView;
		private Label label1;
		private Label label2;
		private ComboBox fullNameComboBox;
		private TextBox codeTextBox;
		private DataGridViewTextBoxColumn codeColumn;
		private DataGridViewTextBoxColumn fullNameColumn;

		public WeigherForm()
		{
			_retriever = new WeigherDataRetriever();

			InitializeComponent();

			// Columns are added without a type, so they hold strings. SelectedValue is therefore a
			// string, which the cast in codeTextBox_TextChanged relies on.
			var codeTextBoxDataTable = new DataTable();
			codeTextBoxDataTable.Columns.Add("Keys");
			codeTextBoxDataTable.Columns.Add("Values");

			var products = new System.Collections.Generic.List<ProductVm>();
			// If loading fails, the product list stays empty. SelectedValue then stays null, so
			// the add button never enables.
			try
			{
				products = Program.Utm.GetProductListForWeigher().ToList();
			}
			catch (Exception)
			{
				// ignored
			}

			foreach (var product in products)
			{
				codeTextBoxDataTable.Rows.Add(product.Id, product.FullName);
			}

			fullNameComboBox.DisplayMember = "Values";
			fullNameComboBox.ValueMember = "Keys";

			var codeTextBoxBindingSource = new BindingSource {DataSource = codeTextBoxDataTable};
			fullNameComboBox.DataSource = codeTextBoxBindingSource;

			UpdateCodesList();
		}

		/// <summary>
		/// The grid runs in virtual mode. Each row's Tag is filled here so that deleteButton_Click
		/// can read the Id of the selected code.
		/// </summary>
		private void codesDataGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
		{
			if (_editRowIndex == e.RowIndex)
			{
				if (codesGridView.Rows[e.RowIndex].Tag == null)
					codesGridView.Rows[e.RowIndex].Tag = new CodeWeightProductVm();

				var codeWeightProductVm = (CodeWeightProductVm) codesGridView.Rows[e.RowIndex].Tag;

				switch (codesGridView.Columns[e.ColumnIndex].Name)
				{
					case "codeColumn":
						e.Value = codeWeightProductVm.Code;
						break;
					case "fullNameColumn":
						e.Value = codeWeightProductVm.Product.FullName;
						break;
				}
			}
			else
			{
				codesGridView.Rows[e.RowIndex].Tag = _memoryCache.RetrieveObj(e.RowIndex);
				e.Value = _memoryCache.RetrieveElement(e.RowIndex, e.ColumnIndex);
			}
		}

		private void UpdateCodesList(int focusRowIndex = -1)
		{
			_editRowIndex = -1;
			// A fresh cache is built so rows added or deleted on the service are fetched again
			// instead of served stale.
			_memoryCache = new DataGridViewCacheData(_retriever, 40);
			try
			{
				codesGridView.Rows.Clear();
			}
			catch
			{
			}

			codesGridView.RowCount = _retriever.RowCount;

			// -1 means no row should get focus. An index past the new row count, such as after a
			// deletion, is ignored.
			if (focusRowIndex == -1 || focusRowIndex >= codesGridView.RowCount)
				return;

			codesGridView.CurrentCell = codesGridView[0, focusRowIndex];
			codesGridView.FirstDisplayedScrollingRowIndex = focusRowIndex;
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			// The delete button is enabled only while a row is selected, and MultiSelect is off,
			// so exactly one row is here.
			var selectedRow = codesGridView.SelectedRows[0];
			var codeWeightProduct = (CodeWeightProductVm) selectedRow.Cells[0].OwningRow.Tag;
			Program.Utm.DeleteCodeWeight(codeWeightProduct.Id);
			UpdateCodesList();
		}

		private void addButton_Click(object sender, EventArgs e)
		{
			var newCode = new CodeWeightProductVm
			{
				Code = Convert.ToInt32(codeTextBox.Text),
				Product = new ProductVm {Id = Convert.ToInt32(fullNameComboBox.SelectedValue)},
			};

			try
			{
				Program.Utm.CreateCodeWeight(newCode);
			}
			catch (FaultException)
			{
				MessageBox.Show("Поле 'Код клавиши' должно быть уникальным",
					"Ошибка",
					MessageBoxButtons.OK,
					MessageBoxIcon.Error);
			}

			UpdateCodesList();
		}

		private void IsDigit_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Character 8 is backspace, so editing still works while only digits can be typed.
			e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8;
		}

		private void codeTextBox_TextChanged(object sender, EventArgs e)
		{
			// значение имени должно быть выбрано из комбокса, код ввести в поле
			if (!string.IsNullOrEmpty(codeTextBox.Text) && !string.IsNullOrEmpty((string) fullNameComboBox.SelectedValue))
				addButton.Enabled = true;
			else
				addButton.Enabled = false;
		}

		private void codesGridView_SelectionChanged(object sender, EventArgs e)
		{
			deleteButton.Enabled = codesGridView.SelectedRows.Count > 0;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			addButton = new Button();
			deleteButton = new Button();
			codesGridView = new DataGridView();
			label1 = new Label();
			label2 = new Label();
			fullNameComboBox = new ComboBox();
			codeTextBox = new TextBox();
			codeColumn = new DataGridViewTextBoxColumn();
			fullNameColumn = new DataGridViewTextBoxColumn();
			((ISupportInitialize) codesGridView).BeginInit();
			SuspendLayout();
			// 
			// addButton
			// 
			addButton.Enabled = false;
			addButton.Location = new Point(290, 20);
			addButton.Name = "addButton";
			addButton.Size = new Size(75, 23);
			addButton.TabIndex = 0;
			addButton.Text = "Добавить";
			addButton.UseVisualStyleBackColor = true;
			addButton.Click += addButton_Click;
			// 
			// deleteButton
			// 
			deleteButton.Enabled = false;
			deleteButton.Location = new Point(290, 360);
			deleteButton.Name = "deleteButton";
			deleteButton.Size = new Size(75, 23);
			deleteButton.TabIndex = 1;
			deleteButton.Text = "Удалить";
			deleteButton.TextImageRelation = TextImageRelation.ImageAboveText;
			deleteButton.UseVisualStyleBackColor = true;
			deleteButton.Click += deleteButton_Click;
			// 
			// codesGridView
			// 
			codesGridView.AllowUserToAddRows = false;
			codesGridView.AllowUserToDeleteRows = false;
			codesGridView.AllowUserToResizeRows = false;
			codesGridView.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			codesGridView.Columns.AddRange(new DataGridViewColumn[] {codeColumn, fullNameColumn});
			codesGridView.Location = new Point(12, 49);
			codesGridView.MultiSelect = false;
			codesGridView.Name = "codesGridView";
			codesGridView.RowHeadersVisible = false;
			codesGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			codesGridView.Size = new Size(353, 305);
			codesGridView.TabIndex = 2;
			codesGridView.VirtualMode = true;
			codesGridView.CellValueNeeded += codesDataGridView_CellValueNeeded;
			codesGridView.SelectionChanged += codesGridView_SelectionChanged;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(115, 5);
			label1.Name = "label1";
			label1.Size = new Size(132, 13);
			label1.TabIndex = 3;
			label1.Text = "Наименование продукта";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(9, 5);
			label2.Name = "label2";
			label2.Size = new Size(73, 13);
			label2.TabIndex = 4;
			label2.Text = "Код клавиши";
			// 
			// fullNameComboBox
			// 
			fullNameComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			fullNameComboBox.FormattingEnabled = true;
			fullNameComboBox.Location = new Point(118, 22);
			fullNameComboBox.Name = "fullNameComboBox";
			fullNameComboBox.Size = new Size(163, 21);
			fullNameComboBox.TabIndex = 5;
			// 
			// codeTextBox
			// 
			codeTextBox.Location = new Point(12, 23);
			codeTextBox.Name = "codeTextBox";
			codeTextBox.Size = new Size(100, 20);
			codeTextBox.TabIndex = 6;
			codeTextBox.TextChanged += codeTextBox_TextChanged;
			codeTextBox.KeyPress += IsDigit_KeyPress;
			// 
			// codeColumn
			// 
			codeColumn.HeaderText = "Код клавиши";
			codeColumn.Name = "codeColumn";
			codeColumn.ReadOnly = true;
			codeColumn.Resizable = DataGridViewTriState.False;
			// 
			// fullNameColumn
			// 
			fullNameColumn.HeaderText = "Наименование продукта";
			fullNameColumn.Name = "fullNameColumn";
			fullNameColumn.ReadOnly = true;
			fullNameColumn.Width = 250;
			// 
			// WeigherForm
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(377, 390);
			Controls.Add(codeTextBox);
			Controls.Add(fullNameComboBox);
			Controls.Add(label2);
			Controls.Add(label1);
			Controls.Add(codesGridView);
			Controls.Add(deleteButton);
			Controls.Add(addButton);
			Name = "WeigherForm";
			Text = "Настройки весов";
			((ISupportInitialize) codesGridView).EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
