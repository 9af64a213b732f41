using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Controls;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client
{
    public partial class RestsListView : UserControl, ISectionSelectable, IKeyboardListener
    {
        private readonly CompanyInfoVm _companyInfo;

        /// <summary>
        /// Drafts of the transfer to the shop floor and of the shop write-off, bound to their grids.
        /// </summary>
        private readonly BindingList<StockItemVm> _transferList = new BindingList<StockItemVm>();
        private readonly BindingList<StockItemVm> _shopWriteOffList = new BindingList<StockItemVm>();

        /// <summary>
        /// Warehouse rests, shop rests and rests documents as last loaded; the grids show them
        /// through the filters.
        /// </summary>
        private List<StockItemVm> _StokList = new List<StockItemVm>();
        private List<StockItemVm> _ShopList = new List<StockItemVm>();
        private List<RestsDocListItemVm> _DocList = new List<RestsDocListItemVm>();

        private RestsDocListItemVm _selectedDoc;

        private readonly Image _stub = new Bitmap(1, 1);

        public RestsListView(CompanyInfoVm companyInfo)
        {
            _companyInfo = companyInfo;
            InitializeComponent();
            dataGridViewStock.DoubleBuffered(true);
            dataGridViewShop.DoubleBuffered(true);
            dataGridViewDocs.DoubleBuffered(true);
            stockItemVmBindingSourceTransfer.DataSource = _transferList;
            stockItemVmBindingSourceShopWriteOff.DataSource = _shopWriteOffList;
            dropDownListWriteOffType.Items.AddRange(EgaisConstants.WriteOffReasons);
            dropDownListWriteOffType.SelectedIndex = 0;
            DocWriteOffReasonsBox.Items.AddRange(EgaisConstants.WriteOffReasons);
            BegindateTimePicker.Value = DateTime.Today.AddDays(-30);
            RestsStoreTypecomboBox.SelectedIndex = 0;
            RestsStoreOrTypecomboBox.SelectedIndex = 0;
            RestsShopTypecomboBox.SelectedIndex = 0;
            RestsShopOrderTypecomboBox.SelectedIndex = 0;
            DocStatusesBox.SelectedIndex = 0;
            DocumentTypecomboBox.SelectedIndex = 0;
            DocWriteOffReasonsBox.SelectedIndex = 0;
        }

        private async void RestsListView_Load(object sender, EventArgs e)
        {
            await LoadDataAsync();
        }

        /// <summary>
        /// Reloads the three lists and shows them through the current filters. A failed load keeps
        /// the lists as they were.
        /// </summary>
        internal async Task LoadDataAsync()
        {
            try
            {
                _StokList = (await Program.Utm.GetStockRestsAsync(_companyInfo.Id)).ToList();
                _ShopList = (await Program.Utm.GetShopRestsAsync(_companyInfo.Id)).ToList();
                _DocList = (await Program.Utm.GetRestsDocsAsync(_companyInfo.Id)).ToList();
            }
            catch (Exception)
            {
            }

            SetRestsStoreFilter();
            SetShopFilter();
            SetDocFilter();
        }

        internal void AddItemsToTransfer()
        {
            foreach (DataGridViewRow row in dataGridViewStock.SelectedRows)
            {
                AddTransferItem((StockItemVm)row.DataBoundItem);
            }
        }

        internal void AddItemsToShopWriteOff()
        {
            foreach (DataGridViewRow row in dataGridViewShop.SelectedRows)
            {
                AddWriteOffItem((StockItemVm)row.DataBoundItem);
            }
        }

        /// <summary>
        /// Shop write-off lines are unique by AlcCode, so a second add of the same product is
        /// ignored. A copy is added, as for the transfer.
        /// </summary>
        internal void AddWriteOffItem(StockItemVm item)
        {
            if (_shopWriteOffList.Any(x => x.AlcCode == item.AlcCode))
            {
                return;
            }

            stockItemVmBindingSourceShopWriteOff.Add(new StockItemVm
            {
                AlcCode = item.AlcCode,
                Capacity = item.Capacity,
                FullName = item.FullName,
                InformBRegId = item.InformBRegId,
                Quantity = item.Quantity,
                Price = item.Price,
                ProductCode = item.ProductCode
            });
        }

        /// <summary>
        /// Appends the lines of a warehouse write-off act to the items of the catering write-off
        /// kept by the service, where its section loads them from.
        /// </summary>
        internal void AddActWriteOffV3Items(IEnumerable<StockItemVm> items)
        {
            var current = Program.Utm.GetCateringWriteOffItems(_companyInfo.Id) ?? new CateringWriteOffItemVm[0];
            var added = items.Select(x => new CateringWriteOffItemVm
            {
                AlcCode = x.AlcCode,
                F2RegId = x.InformBRegId,
                Price = x.Price,
                Marks = x.Marks?.ToArray() ?? new string[0],
                Quantity = x.Marks?.Any() == true ? x.Marks.Count() : x.Quantity,
                IsNewMark = x.Marks?.Any(m => m.Length == 150) == true
            });
            Program.Utm.SaveCateringWriteOffItems(_companyInfo.Id, current.Concat(added).ToArray());
        }

        public void OnSelected()
        {
            ActivatePanelForTab(tabControl.SelectedTab);
        }

        public void OnDeselected()
        {
            DisableRestsControls();
            Program.MainForm.HideRestsPanel();
            Program.MainForm.HideMarksPanel();
        }
    }
}
