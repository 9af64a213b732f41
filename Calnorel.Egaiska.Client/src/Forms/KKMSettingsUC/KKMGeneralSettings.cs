using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;
using Equipment;

namespace Calnorel.Egaiska.Client.Forms.KKMSettingsUC
{
    /// <summary>
    /// Editor of one cash register's connection and counters.
    /// </summary>
    public partial class KKMGeneralSettings : UserControl
    {
        private CashRegisterVm _register;

        public KKMGeneralSettings()
        {
            InitializeComponent();
            typeComboBox.Items.AddRange(new object[] { KKMType.Shtrich, KKMType.Atol, KKMType.Dream, KKMType.Emul });
            speedComboBox.Items.AddRange(new object[] { 2400, 4800, 9600, 19200, 38400, 57600, 115200 });
            Enabled = false;
        }

        /// <summary>
        /// Shows the register; null empties and locks the editor.
        /// </summary>
        public void LoadData(CashRegisterVm register)
        {
            _register = register;
            Enabled = register != null;
            numberTextBox.Text = register?.Number;
            nameTextBox.Text = register?.Name;
            typeComboBox.SelectedItem = register?.Type;
            portNumeric.Value = Math.Max(portNumeric.Minimum, Math.Min(portNumeric.Maximum, register?.COMPort ?? 1));
            speedComboBox.SelectedItem = register?.COMPortSpeed;
            adminPasswordNumeric.Value = Math.Min(adminPasswordNumeric.Maximum, Math.Max(0, register?.AdminPassword ?? 0));
            cashierPasswordNumeric.Value = Math.Min(cashierPasswordNumeric.Maximum, Math.Max(0, register?.KashierPassword ?? 0));
            active54CheckBox.Checked = register?.Active54 ?? false;
        }

        /// <summary>
        /// The shown register with the edits applied, or null when none is shown.
        /// </summary>
        public CashRegisterVm SaveData()
        {
            if (_register == null)
                return null;
            _register.Number = numberTextBox.Text;
            _register.Name = nameTextBox.Text;
            _register.Type = typeComboBox.SelectedItem as string;
            _register.COMPort = (int)portNumeric.TypedValue();
            _register.COMPortSpeed = speedComboBox.SelectedItem as int? ?? 0;
            _register.AdminPassword = (int)adminPasswordNumeric.TypedValue();
            _register.KashierPassword = (int)cashierPasswordNumeric.TypedValue();
            _register.Active54 = active54CheckBox.Checked;
            return _register;
        }
    }
}
