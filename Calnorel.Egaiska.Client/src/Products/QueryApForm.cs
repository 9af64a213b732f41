using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Handbooks;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Products
{
    /// <summary>
    /// Asks what to query in the EGAIS products register: one alcohol code, or a producer's INN.
    /// </summary>
    public partial class QueryApForm : Form
    {
        public ApQueryType QueryType => queryTypeComboBox.SelectedIndex == 1 ? ApQueryType.Inn : ApQueryType.AlcCode;

        public string QueryData => queryDataTextBox.Text.Trim();

        public QueryApForm()
        {
            InitializeComponent();
            queryTypeComboBox.Items.AddRange(new object[] { "Алкокоду", "ИНН производителя" });
            queryTypeComboBox.SelectedIndex = 0;
        }

        private void queryButton_Click(object sender, EventArgs e)
        {
            if (QueryType == ApQueryType.AlcCode ? !QueryData.IsNumeric() : !CheckRequisite.ИНН(QueryData))
            {
                Notification.Error(QueryType == ApQueryType.AlcCode ? "Алкокод должен состоять из цифр" : "ИНН указан некорректно");
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
