using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Forms.Marks
{
    /// <summary>
    /// Marks held on the warehouse under one register-B id, as the last mark query returned them.
    /// </summary>
    public partial class MarksListView : Form
    {
        private readonly CompanyInfoVm _companyInfo;
        private readonly string _informBRegId;

        public MarksListView(CompanyInfoVm companyInfo, string informBRegId, string fullName)
        {
            InitializeComponent();
            _companyInfo = companyInfo;
            _informBRegId = informBRegId;
            Text = $"Марки: {fullName} ({informBRegId})";
        }

        private async void MarksListView_Load(object sender, EventArgs e)
        {
            try
            {
                var marks = await Program.Utm.GetMarksListRestsAsync(_companyInfo.Id, _informBRegId);
                dataGridViewMarks.DataSource = marks;
                labelCount.Text = $"Всего марок: {marks.Length}";
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }
    }
}
