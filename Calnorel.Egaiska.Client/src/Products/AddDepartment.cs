using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Products
{
    /// <summary>
    /// Adds a department, or edits the one it was loaded with.
    /// </summary>
    public partial class AddDepartment : Form
    {
        private DepartmentVm _department;

        public AddDepartment()
        {
            InitializeComponent();
        }

        public void AddDepartment_Load(DepartmentVm department = null)
        {
            _department = department ?? new DepartmentVm();
            Text = department == null ? "Новый отдел" : "Изменение отдела";
            numberNumeric.Value = Math.Max(0, Math.Min(numberNumeric.Maximum, _department.DepartmentNumber));
            nameTextBox.Text = _department.DepartmentName;
            try
            {
                companyComboBox.DisplayMember = nameof(CompanyInfoVm.CompanyName);
                companyComboBox.ValueMember = nameof(CompanyInfoVm.Id);
                companyComboBox.DataSource = Program.Utm.GetCompanies();
                if (_department.CompanyId.HasValue)
                    companyComboBox.SelectedValue = _department.CompanyId.Value;
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(nameTextBox.Text) || companyComboBox.SelectedValue == null)
            {
                Notification.Error("Укажите наименование отдела и организацию");
                return;
            }
            _department.DepartmentNumber = (int)numberNumeric.TypedValue();
            _department.DepartmentName = nameTextBox.Text;
            _department.CompanyId = (int)companyComboBox.SelectedValue;
            try
            {
                if (_department.Id == 0)
                    Program.Utm.CreateDepartment(_department);
                else
                    Program.Utm.UpdateDepartment(_department);
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }
    }
}
