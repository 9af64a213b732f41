using System.Collections.Generic;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Forms.Marks
{
    /// <summary>
    /// Shows a given list of marks, for example those of a waybill position or a rests document.
    /// </summary>
    public partial class MarksListViewList : Form
    {
        public MarksListViewList(CompanyInfoVm companyInfo, List<MarksItemVm> marks, string title)
        {
            InitializeComponent();
            Text = $"{title} — {companyInfo?.CompanyName}";
            dataGridViewMarks.DataSource = marks;
            labelCount.Text = $"Всего марок: {marks.Count}";
        }
    }
}
