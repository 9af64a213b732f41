using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;
using System.ComponentModel;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Forms.EditProduct
{
	/// <summary>
	/// Настройки алкогольных показателей товара
	/// </summary>
	public class ProductAlcSettings : UserControl
	{
		#region Объявление делегата
		/// <summary>
		/// Изменить Алкокод в товаре
		/// </summary>
		public delegate void AlcCodeChange();

		/// <summary>
		/// Изменить Объем алкоголя продукции в товаре
		/// </summary>
		public delegate void AlcVolumeChange();

		/// <summary>
		/// Изменить Объемная доза алкоголя продукции в товаре
		/// </summary>
		public delegate void CapacityChange();

		/// <summary>
		/// Изменить Код вида продукции в товаре
		/// </summary>
		public delegate void ProductVCodeChange();
		#endregion

		#region Объявление события
		/// <summary>
		/// Изменение Алкокода в товаре
		/// </summary>
		public event AlcCodeChange ChangeAlcCode;

		/// <summary>
		/// Изменение Объема алкоголя продукции в товаре
		/// </summary>
		public event AlcVolumeChange ChangeAlcVolume;

		/// <summary>
		/// Изменение Объемной дозы алкоголя продукции в товаре
		/// </summary>
		public event CapacityChange ChangeCapacity;

		/// <summary>
		/// Изменение Код вида продукции
		/// </summary>
		public event ProductVCodeChange ChangeProductVCode;
		#endregion

		#region Объявление компонентов
		private IContainer components;
		private Label label8;
		private Label label7;
		private Label label6;
		private Label label3;
		private Label label2;
		private Label alcVolumeLabel;
		private Label productVCodeLabel;
		private Label capacityLabel;
		private Label alcCodeLabel;
		private TextBox alcVolume;
		private TextBox productVCode;
		private TextBox capacity;
		private TextBox alcCode;
		private bool eventsAdvised;
		#endregion

		#region Конструктор
		public ProductAlcSettings()
		{
			InitializeComponent();
			AdviseToControlEvents();
		}
		#endregion

		#region Внутренние процедуры
		public void ProductAlcSettings_Load(ProductVm product)
		{
			// Each assignment raises TextChanged, so loading a product fires the matching change
			// events.
			alcCode.Text = product.AlcCode;
			alcVolume.Text = product.AlcVolume.ToString();
			capacity.Text = product.Capacity;
			productVCode.Text = product.ProductVCode;

			AdviseToControlEvents();
		}

		/// <summary>
		/// Получить Алкокод
		/// </summary>
		/// <returns></returns>
		public string GetAlcCodeValue()
		{
			return alcCode.Text;
		}

		/// <summary>
		/// Сохранить Алкокод
		/// </summary>
		/// <param name="value"></param>
		public void SetAlcCodeValue(string value)
		{
			alcCode.Text = value;
		}

		/// <summary>
		/// Получить название Алкокода элемента
		/// </summary>
		/// <returns></returns>
		public string GetAlcCodeName()
		{
			// Returns the control's Name, not the entered code.
			return alcCode.Name;
		}

		/// <summary>
		/// Получить объем алкоголя продукции
		/// </summary>
		/// <returns></returns>
		public string GetAlcVolume()
		{
			return alcVolume.Text;
		}

		/// <summary>
		/// Получить Объемная доза алкоголя продукции
		/// </summary>
		/// <returns></returns>
		public string GetCapacity()
		{
			return capacity.Text;
		}

		/// <summary>
		/// Получить код вида продукции
		/// </summary>
		/// <returns></returns>
		public string GetProductVCode()
		{
			return productVCode.Text;
		}

		/// <summary>
		/// Задать события
		/// </summary>
		private void AdviseToControlEvents()
		{
			if (eventsAdvised)
				return;
			eventsAdvised = true;
			alcCode.TextChanged += (o, e) => ChangeAlcCode?.Invoke();
			alcVolume.TextChanged += (o, e) =>
			{
				// An emptied field is put back to "0" and selected, so GetProduct can always parse
				// it and the next keystroke replaces the zero. Setting Text here re-enters this
				// handler once with non-empty text, so it does not loop.
				if (alcVolume.Text.Length == 0)
				{
					alcVolume.Text = "0";
					alcVolume.SelectAll();
				}
				ChangeAlcVolume?.Invoke();
			};
			capacity.TextChanged += (o, e) =>
			{
				// Same rule as for alcVolume: the designer default is "0.0", but an emptied field
				// becomes "0".
				if (capacity.Text.Length == 0)
				{
					capacity.Text = "0";
					capacity.SelectAll();
				}
				ChangeCapacity?.Invoke();
			};
			productVCode.TextChanged += (o, e) => ChangeProductVCode?.Invoke();
		}

		/// <summary>
		/// Получить товар
		/// </summary>
		/// <returns></returns>
		public ProductVm GetProduct()
		{
			// AlcVolume is parsed with the current culture, the same one ToString used on load;
			// text that does not parse throws FormatException. Capacity stays text and is not
			// checked here.
			return new ProductVm
			{
				AlcCode = alcCode.Text,
				AlcVolume = decimal.Parse(alcVolume.Text),
				Capacity = capacity.Text,
				ProductVCode = productVCode.Text
			};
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
			label8 = new Label();
			label7 = new Label();
			label6 = new Label();
			label3 = new Label();
			label2 = new Label();
			alcVolumeLabel = new Label();
			productVCodeLabel = new Label();
			capacityLabel = new Label();
			alcCodeLabel = new Label();
			alcVolume = new TextBox();
			productVCode = new TextBox();
			capacity = new TextBox();
			alcCode = new TextBox();
			SuspendLayout();
			// 
			// label8
			// 
			label8.AutoSize = true;
			label8.Location = new System.Drawing.Point(88, 2);
			label8.Margin = new Padding(0, 0, 3, 0);
			label8.Name = "label8";
			label8.Size = new System.Drawing.Size(11, 13);
			label8.TabIndex = 44;
			label8.Text = "*";
			// 
			// label7
			// 
			label7.AutoSize = true;
			label7.Location = new System.Drawing.Point(87, 55);
			label7.Margin = new Padding(0, 0, 3, 0);
			label7.Name = "label7";
			label7.Size = new System.Drawing.Size(11, 13);
			label7.TabIndex = 43;
			label7.Text = "*";
			// 
			// label6
			// 
			label6.AutoSize = true;
			label6.Location = new System.Drawing.Point(47, 29);
			label6.Margin = new Padding(0, 0, 3, 0);
			label6.Name = "label6";
			label6.Size = new System.Drawing.Size(11, 13);
			label6.TabIndex = 42;
			label6.Text = "*";
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(197, 82);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(15, 13);
			label3.TabIndex = 41;
			label3.Text = "%";
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(197, 30);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(22, 13);
			label2.TabIndex = 40;
			label2.Text = "(л.)";
			// 
			// alcVolumeLabel
			// 
			alcVolumeLabel.AutoSize = true;
			alcVolumeLabel.Location = new System.Drawing.Point(1, 82);
			alcVolumeLabel.Name = "alcVolumeLabel";
			alcVolumeLabel.Size = new System.Drawing.Size(55, 13);
			alcVolumeLabel.TabIndex = 37;
			alcVolumeLabel.Text = "Крепость";
			// 
			// productVCodeLabel
			// 
			productVCodeLabel.AutoSize = true;
			productVCodeLabel.Location = new System.Drawing.Point(1, 56);
			productVCodeLabel.Name = "productVCodeLabel";
			productVCodeLabel.Size = new System.Drawing.Size(91, 13);
			productVCodeLabel.TabIndex = 35;
			productVCodeLabel.Text = "Код вида товара";
			// 
			// capacityLabel
			// 
			capacityLabel.AutoSize = true;
			capacityLabel.Location = new System.Drawing.Point(1, 30);
			capacityLabel.Name = "capacityLabel";
			capacityLabel.Size = new System.Drawing.Size(51, 13);
			capacityLabel.TabIndex = 34;
			capacityLabel.Text = "Емкость";
			// 
			// alcCodeLabel
			// 
			alcCodeLabel.AutoSize = true;
			alcCodeLabel.Location = new System.Drawing.Point(1, 4);
			alcCodeLabel.Name = "alcCodeLabel";
			alcCodeLabel.Size = new System.Drawing.Size(92, 13);
			alcCodeLabel.TabIndex = 32;
			alcCodeLabel.Text = "Алкокод";
			// 
			// alcVolume
			// 
			alcVolume.Location = new System.Drawing.Point(108, 79);
			alcVolume.Name = "alcVolume";
			alcVolume.Size = new System.Drawing.Size(83, 20);
			alcVolume.TabIndex = 4;
			alcVolume.Text = "0";
			alcVolume.KeyPress += HandlerKey.Valid_KeyPress;
			// 
			// productVCode
			// 
			productVCode.Location = new System.Drawing.Point(108, 53);
			productVCode.Name = "productVCode";
			productVCode.Size = new System.Drawing.Size(83, 20);
			productVCode.TabIndex = 3;
			productVCode.KeyDown += HandlerKey.IsDigit_KeyDown;
			// 
			// capacity
			// 
			capacity.Location = new System.Drawing.Point(108, 27);
			capacity.Name = "capacity";
			capacity.Size = new System.Drawing.Size(83, 20);
			capacity.TabIndex = 2;
			capacity.Text = "0.0";
			capacity.KeyPress += HandlerKey.Valid_KeyPress;
			// 
			// alcCode
			// 
			alcCode.Location = new System.Drawing.Point(108, 1);
			alcCode.Name = "alcCode";
			alcCode.Size = new System.Drawing.Size(189, 20);
			alcCode.TabIndex = 1;
			alcCode.KeyDown += HandlerKey.IsDigit_KeyDown;
			// 
			// ProductAlcSettings
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(label8);
			Controls.Add(label7);
			Controls.Add(label6);
			Controls.Add(label3);
			Controls.Add(label2);
			Controls.Add(alcVolumeLabel);
			Controls.Add(productVCodeLabel);
			Controls.Add(capacityLabel);
			Controls.Add(alcCodeLabel);
			Controls.Add(alcVolume);
			Controls.Add(productVCode);
			Controls.Add(capacity);
			Controls.Add(alcCode);
			Name = "ProductAlcSettings";
			Size = new System.Drawing.Size(299, 101);
			ResumeLayout(false);
			PerformLayout();

		}

		#endregion
	}
}
