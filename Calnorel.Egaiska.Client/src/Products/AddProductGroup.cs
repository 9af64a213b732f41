using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Cashier;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Products
{
    /// <summary>
    /// Adds a product group, or edits the one it was loaded with.
    /// </summary>
    public partial class AddProductGroup : Form
    {
        private ProductGroupVm _group;

        public AddProductGroup()
        {
            InitializeComponent();
            taxComboBox.Items.AddRange(MiscStat.Taxes);
        }

        public void AddProductGroup_Load(ProductGroupVm group = null)
        {
            _group = group ?? new ProductGroupVm();
            Text = group == null ? "Новая товарная группа" : "Изменение товарной группы";
            nameTextBox.Text = _group.Name;
            taxComboBox.SelectedIndex = _group.Tax >= 0 && _group.Tax < MiscStat.Taxes.Length ? _group.Tax : 0;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(nameTextBox.Text))
            {
                Notification.Error("Укажите наименование группы");
                return;
            }
            _group.Name = nameTextBox.Text;
            _group.Tax = taxComboBox.SelectedIndex;
            try
            {
                if (_group.Id == 0)
                    Program.Utm.CreateProductGroup(_group);
                else
                    Program.Utm.UpdateProductGroup(_group);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }
    }
}
