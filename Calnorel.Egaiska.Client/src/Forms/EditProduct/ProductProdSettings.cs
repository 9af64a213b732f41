using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Forms.EditProduct
{
	/// <summary>
	/// Настройка дополнительных данных товара
	/// </summary>
	public class ProductProdSettings : UserControl
	{
		#region Объявление делегата
		/// <summary>
		/// Изменить Продукцию товара
		/// </summary>
		public delegate void DetailProductChange();

		/// <summary>
		/// Изменить вид Касательн. товара
		/// </summary>
		public delegate void VendorCodeProductChange();

		/// <summary>
		/// Изменить Ед. измерения в товаре
		/// </summary>
		public delegate void UnitOfMeasureChange();

		/// <summary>
		/// Изменить Ед. измерения в товаре
		/// </summary>
		public delegate void CodeUnitsChange();

		/// <summary>
		/// Изменить код весов в товаре
		/// </summary>
		public delegate void CodeWeightChange();
		#endregion

		#region Объявление события
		/// <summary>
		/// Изменение продукции
		/// </summary>
		public event DetailProductChange ChangeDetailProduct;

		/// <summary>
		/// Изменение вида касательного товара
		/// </summary>
		public event VendorCodeProductChange ChangeVendorCodeProduct;

		/// <summary>
		/// Изменение ед. измерения в товаре
		/// </summary>
		public event UnitOfMeasureChange ChangeUnitOfMeasure;

		/// <summary>
		/// Изменение единиц ед. измерения товара
		/// </summary>
		public event CodeUnitsChange ChangeCodeUnits;

		/// <summary>
		/// Изменение код весов
		/// </summary>
		public event CodeWeightChange ChangeCodeWeight;
		#endregion

		#region Объявление компонентов
		private IContainer components;
		private TextBox codeWeightTextBox;
		private Label label6;
		private TextBox detailProduct;
		private Label detailProductLabel;
		private Label unitOfMeasureLabel;
		private ComboBox unitOfMeasure;
		private TextBox vendorCode;
		private Label vendorCodeLabel;
		#endregion

		#region Конструктор
		/// <summary>
		/// Конструктор
		/// </summary>
		public ProductProdSettings()
		{
			InitializeComponent();
			// The combo box is filled on the first load, not here. IsInitialize records whether
			// that has happened.
			IsInitialize = false;
		}
		#endregion

		#region Дополнительная свойство
		/// <summary>
		/// Код весов на товар
		/// </summary>
		private CodeWeightProductVm _codeWeight { get; set; }

		/// <summary>
		/// Инициализация компонентов
		/// </summary>
		public bool IsInitialize { get; private set; }
		#endregion

		#region Внутренние процедуры
		/// <summary>
		/// Инициализация данных из необходимых полей
		/// </summary>
		public void InitializeCombobox()
		{
			DataTable combobox = new DataTable();
			combobox.Columns.Add("Keys");
			combobox.Columns.Add("Values");
			// A missing map gives an empty list, and the loop runs over a copy of the returned
			// dictionary.
			var lookupMapCodeUnitsForUnitOfMeasure = Program.Utm.MapCodeUnitsForUnitOfMeasure() ?? new System.Collections.Generic.Dictionary<int, string>();
			foreach (var mapCode in new System.Collections.Generic.Dictionary<int, string>(lookupMapCodeUnitsForUnitOfMeasure))
			{
				combobox.Rows.Add(mapCode.Key, mapCode.Value);
			}
			// Keys is added without a type, so it is a string column and SelectedValue is a string
			// such as "796". That is why Convert.ToInt32 and the "as string" check below work.
			// Both members are set before DataSource, so binding uses them at once.
			unitOfMeasure.DisplayMember = "Values";
			unitOfMeasure.ValueMember = "Keys";
			unitOfMeasure.DataSource = combobox;
			// The change events are attached only after binding, so the selection that binding
			// makes does not raise them.
			AdviseToControlEvents();
			IsInitialize = true;
		}

		/// <summary>
		/// Инициализация данных из необходимых полей
		/// </summary>
		/// <returns></returns>
		public void ProductProdSettings_Load(ProductVm product)
		{
			_codeWeight = new CodeWeightProductVm();
			// A scale code is fetched only for a non-empty unit other than шт. A null result
			// leaves _codeWeight null and the text box as it was.
			if (product.UnitOfMeasure != UnitOfMeasure.шт.ToString() && !string.IsNullOrEmpty(product.UnitOfMeasure))
			{
				_codeWeight = Program.Utm.GetCodeWeightProduct(product);
				if (_codeWeight != null)
				{
					codeWeightTextBox.Text = _codeWeight.Code.ToString();
				}
			}

			if (!IsInitialize)
			{
				InitializeCombobox();
			}

			if (!string.IsNullOrEmpty(product.UnitOfMeasure))
			{
				// The value must match one of the Keys strings.
				unitOfMeasure.SelectedValue = product.CodeUnits;
			}
			detailProduct.Text = product.DetailProduct;
			vendorCode.Text = product.VendorCodeProduct;
		}
		/// <summary>
		/// Получить продукцию
		/// </summary>
		/// <returns></returns>
		public string GetDetailProduct()
		{
			return detailProduct.Text;
		}

		/// <summary>
		/// Получить вид Касательн. товара
		/// </summary>
		/// <returns></returns>
		public string GetVendorCode()
		{
			return vendorCode.Text;
		}

		/// <summary>
		/// Сохранить вид Касательн. товара
		/// </summary>
		/// <param name="value"></param>
		public void SetVendorCode(string value)
		{
			vendorCode.Text = value;
		}

		/// <summary>
		/// Получить вид Касательн. товара
		/// </summary>
		/// <returns></returns>
		public string GetVendorCodeName()
		{
			return vendorCode.Name;
		}

		/// <summary>
		/// Получить Ед. измерения
		/// </summary>
		/// <returns></returns>
		public string GetUnitOfMeasure()
		{
			var map = Program.Utm.MapCodeUnitsForUnitOfMeasure();
			// The indexer throws KeyNotFoundException if the selected code is not in the current
			// map.
			return map[GetCodeUnits()];
		}

		/// <summary>
		/// Получить коды Ед. измерения
		/// </summary>
		public int GetCodeUnits()
		{
			// With nothing selected the code falls back to 796, the same default GetProduct uses.
			if (unitOfMeasure.SelectedValue == null)
			{
				return 796;
			}
			return Convert.ToInt32(unitOfMeasure.SelectedValue);
		}

		/// <summary>
		/// Получить код весте
		/// </summary>
		/// <returns></returns>
		public CodeWeightProductVm GetCodeWeight()
		{
			return _codeWeight;
		}

		/// <summary>
		/// Задать события
		/// </summary>
		private void AdviseToControlEvents()
		{
			detailProduct.TextChanged += (o, e) => ChangeDetailProduct?.Invoke();
			vendorCode.TextChanged += (o, e) => ChangeVendorCodeProduct?.Invoke();
			unitOfMeasure.SelectedIndexChanged += (o, e) =>
			{
				// One selection sets both the unit and its code, so both events fire together.
				ChangeUnitOfMeasure?.Invoke();
				ChangeCodeUnits?.Invoke();
			};
			codeWeightTextBox.TextChanged += (o, e) =>
			{
				// After any edit _codeWeight is non-null. Empty or non-numeric text, or a value
				// outside the int range, stores 0.
				if (_codeWeight == null)
				{
					_codeWeight = new CodeWeightProductVm();
				}
				int code;
				int.TryParse(codeWeightTextBox.Text, out code);
				_codeWeight.Code = code;
				ChangeCodeWeight?.Invoke();
			};
		}

		/// <summary>
		/// Получить товар
		/// </summary>
		/// <returns></returns>
		public ProductVm GetProduct()
		{
			var code = unitOfMeasure.SelectedValue != null ? Convert.ToInt32(unitOfMeasure.SelectedValue) : 796;
			var lookupMap = Program.Utm.MapCodeUnitsForUnitOfMeasure();
			string unitOfMeasureValue = null;
			if (lookupMap != null)
			{
				lookupMap.TryGetValue(code, out unitOfMeasureValue);
			}
			return new ProductVm
			{
				DetailProduct = detailProduct.Text,
				VendorCodeProduct = vendorCode.Text,
				UnitOfMeasure = unitOfMeasureValue,
				CodeUnits = code.ToString()
			};
		}
		#endregion

		#region Обработчики
		/// <summary>
		/// Изменение единицы измерения в товаре
		/// </summary>
		private void unitOfMeasure_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Only string values pass, which is what the Keys column gives. The scale code box
			// starts disabled and is enabled for any unit other than шт.
			if (!string.IsNullOrEmpty(unitOfMeasure.SelectedValue as string))
			{
				var map = Program.Utm.MapCodeUnitsForUnitOfMeasure();
				var unitOfMeasureValue = map[Convert.ToInt32(unitOfMeasure.SelectedValue)];
				codeWeightTextBox.Enabled = !unitOfMeasureValue.Equals(UnitOfMeasure.шт.ToString());
			}
		}
		#endregion

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			codeWeightTextBox = new TextBox();
			label6 = new Label();
			detailProduct = new TextBox();
			detailProductLabel = new Label();
			unitOfMeasureLabel = new Label();
			unitOfMeasure = new ComboBox();
			vendorCode = new TextBox();
			vendorCodeLabel = new Label();
			SuspendLayout();
			// 
			// codeWeightTextBox
			// 
			codeWeightTextBox.Enabled = false;
			codeWeightTextBox.Location = new System.Drawing.Point(286, 29);
			codeWeightTextBox.Name = "codeWeightTextBox";
			codeWeightTextBox.Size = new System.Drawing.Size(100, 20);
			codeWeightTextBox.TabIndex = 3;
			codeWeightTextBox.KeyDown += HandlerKey.IsDigit_KeyDown;
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(207, 32);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(73, 13);
			label6.TabIndex = 48;
			label6.Text = "Код на весах";
			// 
			// detailProduct
			// 
			detailProduct.Location = new System.Drawing.Point(118, 55);
			detailProduct.Multiline = true;
			detailProduct.Name = "detailProduct";
			detailProduct.RightToLeft = RightToLeft.Yes;
			detailProduct.Size = new System.Drawing.Size(189, 43);
			detailProduct.TabIndex = 4;
			detailProduct.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// detailProductLabel
			// 
			detailProductLabel.AutoSize = true;
			detailProductLabel.Location = new System.Drawing.Point(3, 58);
			detailProductLabel.Name = "detailProductLabel";
			detailProductLabel.Size = new System.Drawing.Size(57, 13);
			detailProductLabel.TabIndex = 47;
			detailProductLabel.Text = "Описание";
			// 
			// unitOfMeasureLabel
			// 
			unitOfMeasureLabel.AutoSize = true;
			unitOfMeasureLabel.Location = new System.Drawing.Point(3, 32);
			unitOfMeasureLabel.Name = "unitOfMeasureLabel";
			unitOfMeasureLabel.Size = new System.Drawing.Size(109, 13);
			unitOfMeasureLabel.TabIndex = 46;
			unitOfMeasureLabel.Text = "Единица измерения";
			// 
			// unitOfMeasure
			// 
			unitOfMeasure.DropDownStyle = ComboBoxStyle.DropDownList;
			unitOfMeasure.FormattingEnabled = true;
			unitOfMeasure.Location = new System.Drawing.Point(118, 28);
			unitOfMeasure.Name = "unitOfMeasure";
			unitOfMeasure.Size = new System.Drawing.Size(83, 21);
			unitOfMeasure.TabIndex = 2;
			unitOfMeasure.SelectedIndexChanged += unitOfMeasure_SelectedIndexChanged;
			// 
			// vendorCode
			// 
			vendorCode.Location = new System.Drawing.Point(118, 2);
			vendorCode.Name = "vendorCode";
			vendorCode.Size = new System.Drawing.Size(189, 20);
			vendorCode.TabIndex = 1;
			vendorCode.KeyDown += HandlerKey.IsDigit_KeyDown;
			// 
			// vendorCodeLabel
			// 
			vendorCodeLabel.AutoSize = true;
			vendorCodeLabel.Location = new System.Drawing.Point(3, 5);
			vendorCodeLabel.Name = "vendorCodeLabel";
			vendorCodeLabel.Size = new System.Drawing.Size(48, 13);
			vendorCodeLabel.TabIndex = 45;
			vendorCodeLabel.Text = "Артикул";
			// 
			// ProductProdSettings
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(codeWeightTextBox);
			Controls.Add(label6);
			Controls.Add(detailProduct);
			Controls.Add(detailProductLabel);
			Controls.Add(unitOfMeasureLabel);
			Controls.Add(unitOfMeasure);
			Controls.Add(vendorCode);
			Controls.Add(vendorCodeLabel);
			Name = "ProductProdSettings";
			Size = new System.Drawing.Size(390, 101);
			ResumeLayout(false);
			PerformLayout();

		}

		#endregion
	}
}
