using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Forms.KKMSettingsUC
{
    public partial class KKMSettings : UserControl
    {
        public KKMSettings()
        {
            InitializeComponent();
        }

        public void SetValue(OptionToKkmSettings value)
        {
            Value = value;
            OnLoadValue();
        }

        /// <summary>
        /// Установитвает то какой тип выборки был выбран в настройках.
        /// </summary>
        /// <param name="method"> Тип выборки </param>
        public void SetMethodDivision(MethodDivision method)
        {
            // Any other value leaves visibility as it was.
            switch (method)
            {
                case MethodDivision.ProductType:
                    groupBox1.Visible = true;
                    label3.Visible = false;
                    departmentComboBox.Visible = false;
                    break;
                case MethodDivision.DepartmentNumber:
                    groupBox1.Visible = false;
                    label3.Visible = true;
                    departmentComboBox.Visible = true;
                    break;
            }
        }

        /// <summary>
        /// Получает объект настроек ккм из текущих выбранных данных.
        /// </summary>
        public OptionToKkmSettings GetSettings()
        {
            if (SaveRegInfo() != 0)
                throw new Exception("Ошибка сохранение настроек ККМ");

            // Each checked box adds its flag; none checked gives 0.
            var productType = (alcWithMarkCheckBox.Checked ? ProductType.AlcWithMark : 0) |
                              (alcWithoutMarkCheckBox.Checked ? ProductType.AlcWithoutMark : 0) |
                              (prodCheckBox.Checked ? ProductType.Prod : 0);
            return new OptionToKkmSettings()
            {
                Company = Convert.ToInt32(companyComboBox.SelectedValue),
                KkmNumber = Convert.ToInt32(kkmComboBox.SelectedValue),
                Department = Convert.ToInt32(departmentComboBox.SelectedValue),
                ProductType = Convert.ToInt32(productType)
            };
        }

        /// <summary>
        /// Returns 0 when there is nothing to save or the save succeeds, and 1 when the service call throws.
        /// </summary>
        private int SaveRegInfo()
        {
            var data = kkmsets.SaveData();
            if (data == null)
                return 0;
            //полезная информация отравляется в ИС УТМ для обновления ключей
            try
            {
                Program.Utm.UpdateCashRegister(data);
            }
            catch
            {
                return 1;
            }
            return 0;
        }


        /// <summary>
        /// Инкапсуляция выбранного значения
        /// </summary>
        public OptionToKkmSettings Value;

        /// <summary>
        /// Also fires while the company list is rebound, so registers and departments are loaded
        /// for company 0 first.
        /// </summary>
        private void companyComboBox_SelectedValueChanged(object sender, EventArgs e)
        {
            FillKKM();
            FillDepartment();
        }

        /// <summary>
        /// Заполенние компаний.
        /// </summary>
        private void FillCompanies()
        {
            // ToDictionary throws on a duplicate Id.
            ComboBoxInitialize(comboBox: companyComboBox, array: Program.Utm.GetCompanies().ToDictionary(
                item => item.Id,
                item => item.CompanyName).ToArray());
        }

        /// <summary>
        /// Заполнение окна ККМ.
        /// </summary>
        private void FillKKM()
        {
            ComboBoxInitialize(comboBox: kkmComboBox,
                array: Program.Utm.GetCashRegistersList(Convert.ToInt32(companyComboBox.SelectedValue)).ToDictionary(
                    item => item.Id,
                    item => item.Number != null ? item.Number : "без номера").ToArray());
        }

        /// <summary>
        /// Заполнение отделов.
        /// </summary>
        private void FillDepartment()
        {
            ComboBoxInitialize(comboBox: departmentComboBox,
                array: Program.Utm.GetDepartmentListByCompanyId(Convert.ToInt32(companyComboBox.SelectedValue))
                    .ToDictionary(item => item.Id, item => item.DepartmentName).ToArray());
        }

        /// <summary>
        /// Заполнение текущего комбо бокса.
        /// </summary>
        /// <param name="comboBox"> комбо бокс </param>
        /// <param name="array"> массив пар ключей </param>
        private void ComboBoxInitialize<T>(ComboBox comboBox, KeyValuePair<T, string>[] array)
        {
            var dt = new DataTable();
            // The key column has the key's type, so SelectedValue set to a key finds its row.
            dt.Columns.Add("Keys", typeof(T));
            dt.Columns.Add("Values");
            foreach (var item in array)
                dt.Rows.Add(item.Key, item.Value);
            comboBox.DisplayMember = "Values";
            comboBox.ValueMember = "Keys";
            comboBox.DataSource = new BindingSource { DataSource = dt };
            // Binding a non-empty source selects its first row; resetting the index leaves nothing
            // selected until the caller sets a value. This also fires the combo's change handlers.
            comboBox.SelectedIndex = -1;
        }

        private void KKMSettings_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Начальное заполнение данных для текущего окна.
        /// </summary>
        private void OnLoadValue()
        {
            // Any failure, including a null Value or a duplicate Id, is swallowed and leaves the
            // controls partly filled.
            try
            {
                FillCompanies();
                // Setting the company fires SelectedValueChanged, which already reloads registers
                // and departments. That is why departments are ready before the department is set.
                companyComboBox.SelectedValue = Value.Company;
                FillKKM();
                // Selecting the register fires SelectedIndexChanged, which loads general settings
                // too.
                kkmComboBox.SelectedValue = Value.KkmNumber;
                FillGeneralSettings();
                departmentComboBox.SelectedValue = Value.Department;
                var productType = (ProductType)Value.ProductType;
                alcWithMarkCheckBox.Checked = productType.HasFlag(ProductType.AlcWithMark);
                alcWithoutMarkCheckBox.Checked = productType.HasFlag(ProductType.AlcWithoutMark);
                prodCheckBox.Checked = productType.HasFlag(ProductType.Prod);
            }
            catch { }
        }

        private void FillGeneralSettings()
        {
            var item = GetCurrentReg();
            kkmsets.LoadData(item);
        }

        public CashRegisterVm GetCurrentReg()
        {
            var company = Convert.ToInt32(companyComboBox.SelectedValue);
            var currentid = Convert.ToInt32(kkmComboBox.SelectedValue);
            // The list is fetched again from the service on every call. Returns null when no
            // register is selected (id 0) or it is no longer listed.
            var item = Program.Utm.GetCashRegistersList(company).FirstOrDefault(x => x.Id == currentid);
            return item;
        }

        private void bDelete_Click(object sender, EventArgs e)
        {
            var item = GetCurrentReg();
            // With no register selected, the button does nothing.
            if (item == null)
                return;
            var res = MessageBox.Show(@"Вы уверены, что хотите удалить ККМ?", @"Удаление ККМ", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (res == DialogResult.No)
                return;
            //полезная информация отравляется в ИС УТМ для удаления ККМ утм
            try
            {
                Program.Utm.DeleteCashRegister(item.Id);
                // The list is reloaded only after a successful delete, which leaves no register
                // selected.
                FillKKM();
            }
            catch
            {
                // ignored
            }
        }

        private void bAdd_Click(object sender, EventArgs e)
        {
            //создание объекта ККМ с заполнением полей по умолчанию
            var regVm = new CashRegisterVm()
            {
                CompanyId = Convert.ToInt32(companyComboBox.SelectedValue),
                Number = "1",
                CurrentCheque = 1,
                CurrentShift = 1,
                AdminPassword = 30
            };

            //полезная информация отравляется в ИС УТМ для создание нового объекта
            try
            {
                // Failure is reported, but the list is still reloaded and a register selected
                // below.
                Program.Utm.UpdateCashRegister(regVm);
            }
            catch (Exception ex)
            {
                MessageBox.Show(@"Ошибка: " + ex.Message + " ", @"Ошибка добавления ККМ", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            //заполнение ккм
            FillKKM();
            //выделение в окне нового объекта
            kkmComboBox.SelectedValue = regVm.Id;
            //получения информации об объекте для заполнения полей
            FillGeneralSettings();
            //получение максимального идентификатора ККМ в окне выбора ККМ
            var max = ((from DataRowView o in kkmComboBox.Items.Cast<DataRowView>().ToList() select Convert.ToInt32(o.Row.ItemArray[0])).Concat(new[] { 0 })).Max();
            //выделение для показа в окне
            kkmComboBox.SelectedValue = max;

        }

        /// <summary>
        /// Обработка видимости окон выбора типа ккм.
        /// </summary>
        /// <param name="isEnabled"> видимость </param>
        public void EnabledSettings(bool isEnabled)
        {
            // Shows or hides both the product-type group and the department picker together,
            // whatever the division method.
            groupBox1.Visible = isEnabled;
            label3.Visible = isEnabled;
            departmentComboBox.Visible = isEnabled;
        }

        private void kkmComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            FillGeneralSettings();
        }
    }
}
