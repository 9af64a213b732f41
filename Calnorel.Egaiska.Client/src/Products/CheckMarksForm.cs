using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Products
{
    /// <summary>
    /// Checks scanned or typed marks: whether the mark is well formed, its alcohol code, the
    /// product of the handbook and the register-B id the company holds it under.
    /// </summary>
    public partial class CheckMarksForm : Form
    {
        public CheckMarksForm()
        {
            InitializeComponent();
        }

        private void CheckMarksForm_Load(object sender, EventArgs e)
        {
            try
            {
                companyComboBox.DisplayMember = nameof(CompanyInfoVm.CompanyName);
                companyComboBox.ValueMember = nameof(CompanyInfoVm.Id);
                companyComboBox.DataSource = Program.Utm.GetCompanies();
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
            if (Program.BarcodeReader != null)
                Program.BarcodeReader.OnRead += OnBarcodeRead;
        }

        private void CheckMarksForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (Program.BarcodeReader != null)
                Program.BarcodeReader.OnRead -= OnBarcodeRead;
        }

        private void OnBarcodeRead(string data)
        {
            if (InvokeRequired)
                BeginInvoke((Action)(() => CheckMark(data)));
            else
                CheckMark(data);
        }

        private void markTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Return)
                return;
            CheckMark(markTextBox.Text.Trim());
            markTextBox.Clear();
            e.SuppressKeyPress = true;
        }

        private void CheckMark(string data)
        {
            var companyId = companyComboBox.SelectedValue as int? ?? 0;
            var mark = Barcode.CreateNewFsrarMark(data.TranslateFromCyrillic(), companyId);
            string name = "", regId = "";
            if (mark.IsValid)
            {
                try
                {
                    name = Program.Utm.GetProductByAlcCode(mark.AlcCode)?.FullName ?? "нет в справочнике";
                    regId = Program.Utm.GetF2RegIdByMark(companyId, mark.MarkSource);
                }
                catch (Exception ex)
                {
                    Notification.Error(ex);
                }
            }
            marksGridView.Rows.Insert(0, mark.MarkSource, mark.IsValid ? "Да" : "Нет", mark.AlcCode, name, regId);
        }
    }
}
