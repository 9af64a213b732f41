using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.BonusCard.UI
{
    /// <summary>
    /// Discount program: tiers of a discount given from a total of purchases on, stored as
    /// "[amount:discount];..." in SettingsBonusCard.
    /// </summary>
    public partial class DiscountProgramSettings : UserControl
    {
        private int _companyId;
        private BindingList<DiscountTemp> _tiers = new BindingList<DiscountTemp>();

        /// <summary>
        /// Called after a save, so the owner can store its own settings too.
        /// </summary>
        public Delegate SaveSettings { get; set; }

        public DiscountProgramSettings()
        {
            InitializeComponent();
        }

        public void DiscountProgramSettings_Load(int companyId)
        {
            _companyId = companyId;
            if (Settings.Default.TypeBonusCard == TypeBonusCard.Discount.ToString())
                _tiers = BonusCardService.GetSettings();
            listBoxTiers.DataSource = _tiers;
        }

        private void buttonAdd_Click(object sender, EventArgs e)
        {
            _tiers.Add(new DiscountTemp
            {
                Id = _tiers.Count,
                Amount = numericAmount.TypedValue(),
                Discount = numericDiscount.TypedValue(),
                View = $"Скидка {numericDiscount.TypedValue()}% при общей сумме покупок {numericAmount.TypedValue()} руб."
            });
        }

        private void buttonRemove_Click(object sender, EventArgs e)
        {
            if (listBoxTiers.SelectedItem is DiscountTemp tier)
                _tiers.Remove(tier);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (_tiers.Count == 0)
            {
                Notification.Error("Добавьте хотя бы одну скидку");
                return;
            }
            var changed = Settings.Default.TypeBonusCard != TypeBonusCard.Discount.ToString();
            Settings.Default.TypeBonusCard = TypeBonusCard.Discount.ToString();
            Settings.Default.SettingsBonusCard = string.Join(";", _tiers.OrderBy(x => x.Amount)
                .Select(x => $"[{x.Amount.ToString(CultureInfo.InvariantCulture)}:{x.Discount.ToString(CultureInfo.InvariantCulture)}]"));
            Settings.Default.Save();
            SaveSettings?.DynamicInvoke();
            if (changed)
                BonusCardService.ChangeBonusCardType(_companyId, TypeBonusCard.Discount);
        }
    }
}
