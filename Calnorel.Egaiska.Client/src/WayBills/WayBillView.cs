using System;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using Calnorel.Egaiska.Client.Forms.Marks;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.WayBills
{
    public partial class WayBillView : UserControl
    {

        private readonly CompanyInfoVm _companyInfo;

        [System.ComponentModel.Category("Data")]
        [System.ComponentModel.Browsable(false)]
        public InvoiceVm Model
        {
            get
            {
                return ((InvoiceVm)invoiceVmBindingSource.DataSource);
            }

            set
            {
                // A null model empties the grid and the binding source but leaves the act status
                // control as it was.
                if (value == null)
                {
                    listView1.Items.Clear();
                    invoiceVmBindingSource.Clear();
                    return;
                }
                // The binding source is set before filling the grid because ShowMarks reads
                // positions through Current, so grid rows and positions must stay index-aligned.
                invoiceVmBindingSource.DataSource = value;
                FillPositions(value);
                ShowErrorInfo(value);
                // ShowErrorInfo calls Reset on the act status control, so ShowActDetails must run
                // after it or the act flags would be cleared. Without an act number, only the
                // three Marked statuses show act details.
                if (value?.ActNumber != null || (value.Status == DocumentStatusVm.MarkedAsNew || value.Status == DocumentStatusVm.MarkedAsAccepted || value.Status == DocumentStatusVm.MarkedAsRejected))
                {
                    ShowActDetails(value);
                }

            }
        }

        /// <summary>
        /// Заполняет компонент "Параметры акта"
        /// </summary>
        /// <param name="value"></param>
        private void ShowActDetails(InvoiceVm value)
        {
            // Each status flag compares against a single status, so at most one of them is true;
            // the confirm flags come from ConfirmStatus separately.
            actStatusControl.IsAccepted =
                value.Status == DocumentStatusVm.Accepted;
            actStatusControl.IsRejected =
                value.Status == DocumentStatusVm.Rejected;
            actStatusControl.IsDiffAccepted =
                value.Status == DocumentStatusVm.DiffAccepted;
            actStatusControl.IsDiffRejected =
                value.Status == DocumentStatusVm.DiffRejected;
            actStatusControl.IsMarkedAsNew =
                value.Status == DocumentStatusVm.MarkedAsNew;
            actStatusControl.IsMarkedAsAccepted =
                value.Status == DocumentStatusVm.MarkedAsAccepted;
            actStatusControl.IsMarkedAsRejected =
                value.Status == DocumentStatusVm.MarkedAsRejected;
            actStatusControl.IsConfirmed =
                value.ConfirmStatus == InvoiceConfirmStatus.Confirmed;
            actStatusControl.IsActRejected =
                value.ConfirmStatus == InvoiceConfirmStatus.Cancelled;
            actStatusControl.IsRepealed =
                value.ConfirmStatus == InvoiceConfirmStatus.RepealRequested;
        }

        /// <summary>
        /// Заполняет компонент "Ошибки акта"
        /// </summary>
        /// <param name="value"></param>
        private void ShowErrorInfo(InvoiceVm value)
        {
            actStatusControl.Reset();
            // The designer starts this control hidden; it becomes visible once a model is
            // assigned.
            actStatusControl.Visible = true;
            actStatusControl.IsFaulty = value.Status == DocumentStatusVm.Error;
            actStatusControl.ErrorMsg = value.Error;
        }

        private void FillPositions(InvoiceVm inv)
        {
            listView1.Items.Clear();
            if (inv == null) return;
            foreach (PositionVm pos in inv.Positions)
            {
                // Cell order must follow the designer's column header order; the first twenty
                // cells map one-to-one onto the twenty headers.
                listView1.Items.Add(new ListViewItem(new[] {
                                pos.Identity,
                                pos.Name,
                                pos.Capacity,
                                pos.Price.ToString("N", CultureInfo.CurrentCulture),
                                pos.Quantity.ToString("N", CultureInfo.CurrentCulture),
                                pos.Summ.ToString("N", CultureInfo.CurrentCulture),
                                (pos.Capacity == "0" ? "ДАЛ" : "ШТ"),
                                pos.AlcVolume.ToString(),
                                inv.IsDiffAct? pos.DiffQuantity.ToString("N", CultureInfo.CurrentCulture) : string.Empty,
                                inv.IsDiffAct? pos.DiffSumm.ToString("N", CultureInfo.CurrentCulture) : string.Empty,
                                pos.Marks != null ? pos.Marks.Length.ToString() : "",
                                pos.InformARegId,
                                pos.InformBRegId,
                                pos.InformBClOutRegId,
                                pos.AlcCode,
                                pos.ProducerName,
                                pos.ProducerInn,
                                pos.ProducerKpp,
                                pos.ProducerAddress,
                                pos.BottlingDate,
                                pos.Identity.ToString()
                }));
            }
        }

        public WayBillView()
        {
            InitializeComponent();
            // An invoice without an act has no act date; .NET then keeps the picker's value, Mono throws.
            dateTimePickerActDate.DataBindings[0].Format += (s, e) => { if ((DateTime)e.Value < DateTimePicker.MinimumDateTime) e.Value = dateTimePickerActDate.Value; };
        }

        private void ShowMarks()
        {
            try
            {
                // With no selected row the first position is used.
                int index = 0;
                var item = listView1.SelectedItems
                                        .Cast<ListViewItem>()
                                        .FirstOrDefault();
                if (item != null)
                {
                    index = item.Index;
                }
                InvoiceVm model = (InvoiceVm)invoiceVmBindingSource.Current;
                if (model.Positions[index].MarksCount == "")
                {
                    MessageBox.Show("В данной позиции нет марок!", "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                else
                {
                    List<MarksItemVm> marksitems = new List<MarksItemVm>();
                    // Each mark becomes one list item carrying its position's alc code and name.
                    foreach (var item_mark in model.Positions[index].Marks)
                    {
                        MarksItemVm MarkVm = new MarksItemVm();

                        MarkVm.AlcCode = model.Positions[index].AlcCode;
                        MarkVm.FullName = model.Positions[index].Name;
                        MarkVm.MarksCode = item_mark;
                        marksitems.Add(MarkVm);
                    }
                    {
                        MarksListViewList form = new MarksListViewList(_companyInfo, marksitems, "Алкокод " + model.Positions[index].AlcCode + " " + model.Positions[index].Name);
                        form.ShowDialog();
                    }

                }
            }
            catch
            {
            }
        }

        private void ShowMarksbutton_Click(object sender, EventArgs e)
        {
            ShowMarks();
        }
    }
}
