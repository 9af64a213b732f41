using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.BonusCard
{
    /// <summary>
    /// The company's bonus cards and the settings of its bonus program.
    /// </summary>
    public partial class BonusCardForm : Form
    {
        public BonusCardForm()
        {
            InitializeComponent();
        }

        public void BonusCardForm_Load(int companyId)
        {
            bonusCardView.BonusCardView_Load(companyId);
            bonusCardsSettings.BonusCardsSettings_Load(companyId);
        }

        private void tabControl_Selected(object sender, TabControlEventArgs e)
        {
            // Cards may have changed their type in the settings.
            if (e.TabPage == tabPageCards)
                bonusCardView.UpdateCardsList();
        }
    }
}
