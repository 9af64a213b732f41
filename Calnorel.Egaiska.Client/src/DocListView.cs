using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client
{
    public partial class DocListView : UserControl
    {
        #region #### Свойства ####

        public ListView ListView => listViewDocs;

        private List<DocumentListItemVm> Documents { get; set; }
            = new List<DocumentListItemVm>();

        private readonly CompanyInfoVm _companyInfo;

        #endregion

        #region #### .ctor ####

        public DocListView()
        {
            Init();
        }

        public DocListView(CompanyInfoVm companyInfo)
        {
            _companyInfo = companyInfo;
            Init();
        }

        private void Init()
        {
            InitializeComponent();

            ListView.DoubleBuffered(true);
            moveToToolStripMenuItem.DropDown = new ContextMenuStrip();
            BegindateTimePicker.Value = DateTime.Today.AddDays(-30);
        }

        #endregion

        #region #### Методы ####

        private void listViewDocs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When several rows are selected, one document's XML can't be shown, so the pane is
            // emptied. With no selection, the pane keeps its last text.
            if (listViewDocs.SelectedItems.Count > 1)
            {
                ClearContent();
                return;
            }

            var item = listViewDocs.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
            if (item == null) return;

            try
            {
                // Column 5 is a sixth subitem with no header of its own. It holds the document Id
                // written by LoadList with format "D", so Convert.ToInt32 reads it back as the Id.
                var xml = Program.Utm.GetOriginalDocument(Convert.ToInt32(item.SubItems[5].Text));
                textBoxDocSource.Text = xml;
            }
            catch (EndpointNotFoundException) { }
        }

        private void ClearContent()
        {
            textBoxDocSource.Text = "";
        }

        internal void LoadList()
        {
            ListView.BeginUpdate();
            ListView.Items.Clear();
            // Rows are listed newest first by Id.
            foreach (var item in Documents.OrderByDescending(x => x.Id).Select(item => new ListViewItem(new[]
            {
                item.UtmDocId.ToString(), item.DocumentType, item.OwnerFsrarId, item.ReceivedOn?.ToShortDateString(),
                item.SentOn?.ToShortDateString(), item.Id.ToString("D")
            })))
            {
                ListView.Items.Add(item);
            }
            ListView.EndUpdate();
        }

        internal async Task GetDocumentsListAsync()
        {
            // With no company info, 0 is sent as the company Id.
            var companyId = _companyInfo?.Id ?? 0;
            var docs = await Program.Utm.GetDocumentListByParamsAsync(BegindateTimePicker.Value,
                EnddateTimePicker.Value, DocumentTypecomboBox.Text, UtmDocNumtextBox.Text, companyId);

            // The list is replaced, not merged, so LoadList must follow.
            Documents = docs.ToList();
        }

        private async void DocListView_Load(object sender, EventArgs e)
        {
            await LoadDataAsync();
        }

        internal async Task LoadDataAsync()
        {
            // The list stays disabled while loading and is enabled again even if loading fails.
            ListView.Enabled = false;
            try
            {
                await GetDocumentsListAsync();
                LoadList();
            }
            catch (Exception)
            {
            }
            ListView.Enabled = true;
        }

        private void contextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
            // The submenu is rebuilt on every opening, so it must be cleared first or the entries
            // pile up.
            moveToToolStripMenuItem.DropDown.Items.Clear();
            var currentCompanyId = _companyInfo?.Id ?? 0;
            // Id 0 and the current company are left out, so the menu only offers other real
            // companies.
            foreach (var item in Program.MainForm.Info.Companies.Where(x => x.Id != 0 && x.Id != currentCompanyId))
            {
                var menuItem = new ToolStripMenuItem
                {
                    Text = item.CompanyName,
                    Tag = item.Id
                };
                menuItem.Click += Item_Click;
                moveToToolStripMenuItem.DropDown.Items.Add(menuItem);
            }
        }

        private async void Item_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (ListViewItem item in listViewDocs.SelectedItems)
                {
                    // The same hidden Id column is used here. The target company Id comes from the
                    // menu item Tag set in contextMenuStrip_Opening.
                    Program.Utm.AssignDocToCompany(Convert.ToInt32(item.SubItems[5].Text), (int)((ToolStripMenuItem)sender).Tag);
                }
                await Program.MainForm.UpdateData();
            }
            catch (Exception exception)
            {
                Notification.Error(exception);
            }
        }

        private async void Searchbutton_Click(object sender, EventArgs e)
        {
            try
            {
                await GetDocumentsListAsync();
                LoadList();
            }
            catch (Exception exception)
            {
                Notification.Error(exception);
            }
        }


        #endregion
    }
}
