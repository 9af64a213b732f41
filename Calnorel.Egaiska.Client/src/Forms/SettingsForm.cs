using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Forms.KKMSettingsUC;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Forms
{
    /// <summary>
    /// Program settings: the one or two registers and how a receipt is split between them, the
    /// till, database backups, and a check of the service.
    /// </summary>
    public partial class SettingsForm : Form
    {
        public SettingsForm()
        {
            InitializeComponent();
            methodDivisionComboBox.Items.AddRange(new object[] { MethodDivision.ProductType, MethodDivision.DepartmentNumber });
            taxTypeComboBox.Items.AddRange(new object[] { "Налог организации на весь чек", "Налог товара", "Налог товарной группы" });
            typeBackupComboBox.Items.AddRange(new object[] { "При запуске программы", "Раз в несколько дней" });
            cancelButton.Click += (sender, e) => Close();
        }

        private void SettingsForm_Load(object sender, EventArgs e)
        {
            var settings = Settings.Default;
            useMoreKkmCheckBox.Checked = settings.UseMoreKKM;
            methodDivisionComboBox.SelectedItem = Enum.TryParse(settings.MethodDivision, out MethodDivision method) ? method : MethodDivision.ProductType;
            taxTypeComboBox.SelectedIndex = settings.TaxType >= 0 && settings.TaxType < taxTypeComboBox.Items.Count ? settings.TaxType : 0;
            changePricesCheckBox.Checked = settings.CashierChangePrices;
            freePriceCheckBox.Checked = settings.IsSaleProductFreePrice;
            maximizeCheckBox.Checked = settings.CashierFormMaximize;
            beerCheckCheckBox.Checked = settings.GenerateBeerCheck;
            saleFromPicker.Value = DateTime.Today + settings.LimitTimeOfSaleMin;
            saleToPicker.Value = DateTime.Today + settings.LimitTimeOfSaleMax;
            receiptWidthNumeric.Value = Convert.ToDecimal(settings.ReceiptMaxWidth);
            pathToBackupTextBox.Text = settings.PathToBackup;
            typeBackupComboBox.SelectedIndex = settings.TypeBackup == 1 ? 1 : 0;
            timerToBackupNumeric.Value = Convert.ToDecimal(settings.TimerToBackup);
            storageTimeBackupNumeric.Value = Convert.ToDecimal(settings.StorageTimeBackup);
            rotationNumeric.Value = Convert.ToDecimal(settings.Rotation);
            try
            {
                kkmSettingsFirst.SetValue(GetKkmOption(settings.KKMFirstCompany, settings.KKMFirstDepartment, settings.KKMFirstProductType));
                kkmSettingsSecond.SetValue(GetKkmOption(settings.KKMSecondCompany, settings.KKMSecondDepartment, settings.KKMSecondProductType));
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
            UpdateKkmControls();
        }

        /// <summary>
        /// The register shown first is the company's first one.
        /// </summary>
        private static OptionToKkmSettings GetKkmOption(int company, int department, int productType)
        {
            return new OptionToKkmSettings
            {
                Company = company,
                KkmNumber = company > 0 ? Program.Utm.GetCashRegistersList(company).FirstOrDefault()?.Id ?? 0 : 0,
                Department = department,
                ProductType = productType
            };
        }

        private void UpdateKkmControls()
        {
            var useMore = useMoreKkmCheckBox.Checked;
            groupBoxSecond.Visible = useMore;
            methodDivisionComboBox.Enabled = useMore;
            foreach (var kkm in new[] { kkmSettingsFirst, kkmSettingsSecond })
            {
                kkm.EnabledSettings(useMore);
                if (useMore && methodDivisionComboBox.SelectedItem is MethodDivision method)
                    kkm.SetMethodDivision(method);
            }
        }

        private void kkmControls_Changed(object sender, EventArgs e)
        {
            UpdateKkmControls();
        }

        private void browseButton_Click(object sender, EventArgs e)
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = pathToBackupTextBox.Text })
            {
                if (dialog.ShowDialog() == DialogResult.OK)
                    pathToBackupTextBox.Text = dialog.SelectedPath;
            }
        }

        private void backupButton_Click(object sender, EventArgs e)
        {
            SaveSettings();
            Backuper.Backuper.BackUpDataBase();
            Backuper.Backuper.CleaningBackUpDataBase();
            Notification.Info("Резервное копирование выполнено, подробности в журнале");
        }

        private void testButton_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            testListBox.Items.Clear();
            foreach (KeyValuePair<string, int> line in ServiceTest.ServiceTest.RunServiceTest())
                testListBox.Items.Add(line.Key);
            Cursor = Cursors.Default;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            try
            {
                SaveSettings();
                Close();
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }

        private void SaveSettings()
        {
            var settings = Settings.Default;
            settings.UseMoreKKM = useMoreKkmCheckBox.Checked;
            settings.MethodDivision = methodDivisionComboBox.SelectedItem?.ToString();
            var first = kkmSettingsFirst.GetSettings();
            settings.KKMFirstCompany = first.Company;
            settings.KKMFirstDepartment = first.Department;
            settings.KKMFirstProductType = first.ProductType;
            if (settings.UseMoreKKM)
            {
                var second = kkmSettingsSecond.GetSettings();
                settings.KKMSecondCompany = second.Company;
                settings.KKMSecondDepartment = second.Department;
                settings.KKMSecondProductType = second.ProductType;
            }
            settings.TaxType = taxTypeComboBox.SelectedIndex;
            settings.CashierChangePrices = changePricesCheckBox.Checked;
            settings.IsSaleProductFreePrice = freePriceCheckBox.Checked;
            settings.CashierFormMaximize = maximizeCheckBox.Checked;
            settings.GenerateBeerCheck = beerCheckCheckBox.Checked;
            settings.LimitTimeOfSaleMin = saleFromPicker.Value.TimeOfDay;
            settings.LimitTimeOfSaleMax = saleToPicker.Value.TimeOfDay;
            settings.ReceiptMaxWidth = (int)receiptWidthNumeric.TypedValue();
            settings.PathToBackup = pathToBackupTextBox.Text;
            settings.TypeBackup = typeBackupComboBox.SelectedIndex;
            settings.TimerToBackup = (int)timerToBackupNumeric.TypedValue();
            settings.StorageTimeBackup = (int)storageTimeBackupNumeric.TypedValue();
            settings.Rotation = (int)rotationNumeric.TypedValue();
            settings.Save();
        }
    }
}
