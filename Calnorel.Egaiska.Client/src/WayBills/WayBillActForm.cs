/*
 * Turns an incoming waybill into an editable list of received quantities, then either accepts the
 * waybill or sends a discrepancy act through the service. In admission by marks, scans come from
 * the shared barcode reader or from the mark box. Both kinds of scan go through ProcessMark, which
 * records each mark once per position in _scanned and sets that position's received quantity to
 * the count. BuildAct reads the grid rows and _scanned together, so any open cell edit is
 * committed before it runs. The reader handler is attached on Load and detached on FormClosed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.WayBills
{
    /// <summary>
    /// Acceptance of an incoming waybill. Received quantities start at the waybill's; in admission
    /// by marks a marked position starts at zero and counts the marks scanned. When every quantity
    /// matches, the waybill is accepted, otherwise a discrepancy act is sent.
    /// </summary>
    public partial class WayBillActForm : Form
    {
        private readonly InvoiceVm _wayBill;
        private readonly bool _isAdmissionByBrand;
        private readonly BindingList<WayBillActPositionVm> _positions;
        /// <summary>
        /// For each row built in the constructor, the distinct marks scanned so far. Their count
        /// becomes RealQuantity, and the marks not in the set become the act's missing marks.
        /// </summary>
        private readonly Dictionary<WayBillActPositionVm, HashSet<string>> _scanned = new Dictionary<WayBillActPositionVm, HashSet<string>>();

        public WayBillActForm(InvoiceVm wayBill, bool isAdmissionByBrand)
        {
            InitializeComponent();
            _wayBill = wayBill;
            _isAdmissionByBrand = isAdmissionByBrand;
            // A null Marks makes `x.Marks?.Length > 0` false, so such a position keeps the waybill
            // quantity even in admission by marks. A position of 6 with 6 marks starts at 0 and
            // reaches 6 after six distinct scans.
            _positions = new BindingList<WayBillActPositionVm>(wayBill.Positions.Select(x => new WayBillActPositionVm
            {
                Identity = x.Identity,
                Name = x.Name,
                Capacity = x.Capacity,
                InformBRegId = x.InformBRegId,
                Marks = x.Marks,
                MarksCount = x.MarksCount,
                OriginalQuantity = x.Quantity,
                WayBillQuantity = x.Quantity,
                RealQuantity = isAdmissionByBrand && x.Marks?.Length > 0 ? 0 : x.Quantity,
                ScanedMarksCount = "0"
            }).ToList());
            // Every row gets an empty set here, so ProcessMark and BuildAct can index _scanned
            // without checking for a missing key.
            foreach (var position in _positions)
                _scanned[position] = new HashSet<string>();
            dataGridViewPositions.DataSource = _positions;
            Text = $"{(isAdmissionByBrand ? "Приёмка" : "Акт расхождений")}: накладная № {wayBill.Number} от {wayBill.CreatedOn:d}, {wayBill.Contractor}";
            panelScan.Visible = isAdmissionByBrand;
            scanedMarksCountColumn.Visible = isAdmissionByBrand;
        }

        /// <summary>
        /// Counts a scanned mark on the position whose marks hold it; returns the error text or null.
        /// </summary>
        internal string ProcessMark(string mark)
        {
            // If one mark were listed under two positions, only the first such position would
            // count it.
            var position = _positions.FirstOrDefault(x => x.Marks != null && x.Marks.Contains(mark));
            if (position == null)
                return "Марка не найдена в накладной";
            // HashSet.Add returns false for a repeat, so scanning the same mark twice never raises
            // the count.
            if (!_scanned[position].Add(mark))
                return "Марка уже отсканирована";
            // This replaces any quantity typed into the grid for this position with the number of
            // scans.
            position.RealQuantity = _scanned[position].Count;
            position.ScanedMarksCount = _scanned[position].Count.ToString();
            dataGridViewPositions.Refresh();
            return null;
        }

        /// <summary>
        /// The discrepancy act, or null when every received quantity matches the waybill. Only the
        /// differing positions go in, each with the marks not received.
        /// </summary>
        internal WayBillActVm BuildAct()
        {
            // The comparison is against OriginalQuantity, so a row whose received quantity was
            // edited and then set back to the waybill value is not sent.
            var differing = _positions.Where(x => x.RealQuantity != x.OriginalQuantity).ToList();
            if (differing.Count == 0)
                return null;
            // Under admission by marks, each position carries its marks minus the scanned ones.
            // For example, marks {A, B, C} with A and C scanned give {B}. Otherwise each position
            // carries an empty array.
            return new WayBillActVm
            {
                WayBillId = _wayBill.Id,
                ActDate = dateTimePickerActDate.Value,
                Note = textBoxNote.Text,
                Positions = differing.Select(x => new WayBillActPositionVm
                {
                    Identity = x.Identity,
                    Name = x.Name,
                    InformBRegId = x.InformBRegId,
                    RealQuantity = x.RealQuantity,
                    OriginalQuantity = x.OriginalQuantity,
                    Marks = _isAdmissionByBrand ? (x.Marks ?? new string[0]).Except(_scanned[x]).ToArray() : new string[0]
                }).ToArray()
            };
        }

        /// <summary>
        /// The reader may raise OnRead off the UI thread; BeginInvoke reposts the call so controls
        /// are touched only on the form's thread.
        /// </summary>
        private void OnBarcodeRead(string data)
        {
            if (InvokeRequired)
                BeginInvoke((Action)(() => OnBarcodeRead(data)));
            else
                ShowScanResult(data.TranslateFromCyrillic());
        }

        private void ShowScanResult(string mark)
        {
            // A null result from ProcessMark means the mark was accepted.
            labelScanResult.Text = ProcessMark(mark) ?? $"Принята марка {mark}";
        }

        private void textBoxMark_KeyDown(object sender, KeyEventArgs e)
        {
            // Typed marks are trimmed and then translated the same way as reader scans;
            // SuppressKeyPress keeps the Enter key from reaching the box.
            if (e.KeyCode != Keys.Return)
                return;
            ShowScanResult(textBoxMark.Text.Trim().TranslateFromCyrillic());
            textBoxMark.Clear();
            e.SuppressKeyPress = true;
        }

        private void WayBillActForm_Load(object sender, EventArgs e)
        {
            if (_isAdmissionByBrand && Program.BarcodeReader != null)
                Program.BarcodeReader.OnRead += OnBarcodeRead;
        }

        private void WayBillActForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Detaching here stops the shared reader from calling into a closed form.
            if (Program.BarcodeReader != null)
                Program.BarcodeReader.OnRead -= OnBarcodeRead;
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            // EndEdit commits a cell still being edited, so BuildAct sees its value.
            dataGridViewPositions.EndEdit();
            var act = BuildAct();
            // A null act means every quantity matches, and no question is asked. A discrepancy is
            // sent only after the user answers Yes.
            if (act != null && Notification.Question("Количество принятой продукции отличается от накладной. Отправить акт расхождений?", "Приёмка накладной") != DialogResult.Yes)
                return;

            try
            {
                Cursor = Cursors.WaitCursor;
                if (act == null)
                    Program.Utm.AcceptWayBillAct(_wayBill.Id);
                else
                    Program.Utm.CreateDiffWayBillAct(act);
                // This is reached only if the service call did not throw; on failure the error is
                // shown and the form stays open.
                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }
}
