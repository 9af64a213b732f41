using System.Drawing;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Inventory
{
    /// <summary>
    /// Shows whether every product in a list is known to the EGAIS handbook.
    /// </summary>
    public partial class ProductValidityIndicator : UserControl
    {
        public ProductValidityIndicator()
        {
            InitializeComponent();
            SetValid();
        }

        public void SetValid()
        {
            labelState.ForeColor = Color.DarkGreen;
            labelState.Text = "Все позиции определены";
        }

        public void SetInvalid(int count)
        {
            labelState.ForeColor = Color.Firebrick;
            labelState.Text = $"Не определено позиций: {count}. Загрузите сведения о продукции из ЕГАИС";
        }
    }
}
