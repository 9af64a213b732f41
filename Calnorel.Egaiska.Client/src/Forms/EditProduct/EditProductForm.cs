/*
 * Edits one ProductVm in a dialog. On Load the product's fields and the department and
 * product-group lists go into the controls. On save the controls are written back into that same
 * ProductVm, which is then created or updated through ProductService. AlcCode, volume, capacity
 * and ProductVCode come from productAlcSettings, and the unit, vendor code and detail fields come
 * from productProdSettings. A product whose unit is not шт can also get a weight code stored
 * through Program.Utm. Errors are reported through Notification, and the dialog stays open.
 */
using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Cashier;
using Calnorel.Egaiska.Client.Handbooks.HandbookProduct;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Forms.EditProduct
{
    /// <summary>
    /// Card of one product of the handbook: a new one (with a known barcode) or an existing one.
    /// </summary>
    public partial class EditProductForm : Form
    {
        private readonly ProductVm _product;

        /// <summary>
        /// Id keeps its default of 0, so saving this product goes through ProductService.Create.
        /// </summary>
        public EditProductForm(string barcode)
            : this(new ProductVm { Barcode = barcode, AlcVolume = 0, IsAlcohol = true })
        {
        }

        public EditProductForm(ProductVm product)
        {
            InitializeComponent();
            _product = product;
            taxComboBox.Items.AddRange(MiscStat.Taxes);
        }

        private void EditProductForm_Load(object sender, EventArgs e)
        {
            fullNameTextBox.Text = _product.FullName;
            shortNameTextBox.Text = _product.ShortName;
            barcodeTextBox.Text = _product.Barcode;
            // Out-of-range values are clamped to the designer's range of 0 to 10,000,000, because
            // NumericUpDown throws on them. For example, a price of -5 shows as 0.
            priceNumeric.Value = Math.Max(0, Math.Min(priceNumeric.Maximum, _product.Price));
            // A tax index outside MiscStat.Taxes, such as -1, selects the first tax instead of
            // throwing.
            taxComboBox.SelectedIndex = _product.Tax >= 0 && _product.Tax < MiscStat.Taxes.Length ? _product.Tax : 0;
            isAlcoholCheckBox.Checked = _product.IsAlcohol;
            // Only the service calls and the panel loads sit in the try, so if they fail the text
            // fields above stay filled and the error is reported.
            try
            {
                departmentComboBox.DisplayMember = nameof(DepartmentVm.DepartmentName);
                departmentComboBox.ValueMember = nameof(DepartmentVm.Id);
                departmentComboBox.DataSource = Program.Utm.GetDepartmentList();
                departmentComboBox.SelectedValue = _product.DepartmentId ?? -1;
                productGroupComboBox.DisplayMember = nameof(ProductGroupVm.Name);
                productGroupComboBox.ValueMember = nameof(ProductGroupVm.Id);
                productGroupComboBox.DataSource = Program.Utm.GetProductGroups();
                productGroupComboBox.SelectedValue = _product.ProductGroupId ?? -1;
                productAlcSettings.ProductAlcSettings_Load(_product);
                productProdSettings.ProductProdSettings_Load(_product);
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }

        /// <summary>
        /// This only disables the panel: its values are still read and stored on save.
        /// </summary>
        private void isAlcoholCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            productAlcSettings.Enabled = isAlcoholCheckBox.Checked;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(fullNameTextBox.Text))
            {
                Notification.Error("Укажите наименование товара");
                return;
            }

            try
            {
                // Both panels are read before any field changes, so an exception here leaves
                // _product untouched.
                var alc = productAlcSettings.GetProduct();
                var prod = productProdSettings.GetProduct();
                _product.FullName = fullNameTextBox.Text;
                _product.ShortName = shortNameTextBox.Text;
                _product.Barcode = barcodeTextBox.Text;
                _product.Price = priceNumeric.TypedValue();
                _product.Tax = taxComboBox.SelectedIndex;
                _product.IsAlcohol = isAlcoholCheckBox.Checked;
                // When nothing is selected, `as int?` gives null, which clears the link.
                _product.DepartmentId = departmentComboBox.SelectedValue as int?;
                _product.ProductGroupId = productGroupComboBox.SelectedValue as int?;
                _product.AlcCode = alc.AlcCode;
                _product.AlcVolume = alc.AlcVolume;
                _product.Capacity = alc.Capacity;
                _product.ProductVCode = alc.ProductVCode;
                _product.DetailProduct = prod.DetailProduct;
                _product.VendorCodeProduct = prod.VendorCodeProduct;
                _product.UnitOfMeasure = prod.UnitOfMeasure;
                _product.CodeUnits = prod.CodeUnits;

                // Update keeps _product as the result, while Create's return value replaces it. A
                // null from Create ends the save with the dialog open and no weight code written.
                var saved = _product;
                if (_product.Id == 0)
                    saved = ProductService.Create(_product);
                else
                    ProductService.Update(_product);
                if (saved == null)
                    return;

                var codeWeight = productProdSettings.GetCodeWeight();
                // The weight code is stored only when the code is positive and the unit is not шт.
                // It is linked to the saved product, so a new product's created instance is used.
                if (codeWeight != null && codeWeight.Code > 0 && _product.UnitOfMeasure != UnitOfMeasure.шт.ToString())
                {
                    codeWeight.Product = saved;
                    // An Id of 0 marks a weight code that has not been stored yet.
                    if (codeWeight.Id == 0)
                        Program.Utm.CreateCodeWeight(codeWeight);
                    else
                        Program.Utm.UpdateCodeWeight(codeWeight);
                }
                // The modal dialog closes with OK only after every save step has succeeded.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }
    }
}
