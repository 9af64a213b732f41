/*
 * Prepares an outgoing return waybill for an incoming one. The constructor binds the incoming
 * positions to the grid, and Load asks the service for the next number and the load points. On
 * send, BuildWayBill collects the fields, and the service creates the waybill linked to the
 * incoming waybill's id. Sending is enabled only once canBeReturned, or a later check through
 * buttonCheck, reports true.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.WayBills
{
    /// <summary>
    /// Return waybill for an incoming one: number, dates, transport and the quantities returned.
    /// Sending waits until the service holds the contractor and product data a return needs.
    /// </summary>
    public partial class WayBillReturnForm : Form
    {
        private readonly InvoiceVm _wayBill;
        private readonly BindingList<PositionVm> _positions;

        public WayBillReturnForm(InvoiceVm wayBill, bool canBeReturned)
        {
            InitializeComponent();
            _wayBill = wayBill;
            _positions = new BindingList<PositionVm>(wayBill.Positions.ToList());
            dataGridViewPositions.DataSource = _positions;
            // Every TranType value is offered, with Car preselected.
            comboBoxTranType.Items.AddRange(Enum.GetValues(typeof(TranType)).Cast<object>().ToArray());
            comboBoxTranType.SelectedItem = TranType.Car;
            Text = $"Возврат по накладной № {wayBill.Number} от {wayBill.CreatedOn:d}, {wayBill.Contractor}";
            SetCanBeReturned(canBeReturned);
        }

        private void SetCanBeReturned(bool canBeReturned)
        {
            // While returning is not possible, the not-ready label and the check button are shown
            // so the user can ask again.
            buttonSend.Enabled = canBeReturned;
            labelNotReady.Visible = !canBeReturned;
            buttonCheck.Visible = !canBeReturned;
        }

        private void WayBillReturnForm_Load(object sender, EventArgs e)
        {
            try
            {
                textBoxNumber.Text = Program.Utm.GetNextWayBillNumber().ToString();
                // The return goes back the way it came, so the points swap.
                var points = Program.Utm.GetLoadPoints(_wayBill.Id);
                // ElementAtOrDefault yields null when the list is shorter, so a single point fills
                // only the unloading box, and a null list leaves both boxes empty.
                textBoxLoadingPoint.Text = points?.ElementAtOrDefault(1);
                textBoxUnloadingPoint.Text = points?.ElementAtOrDefault(0);
            }
            catch (Exception ex)
            {
                // A failure here leaves the boxes empty, but the form stays usable and they can be
                // filled by hand.
                Notification.Error(ex);
            }
        }

        private void buttonCheck_Click(object sender, EventArgs e)
        {
            try
            {
                // The service answer replaces the current state, so a false answer keeps sending
                // disabled.
                SetCanBeReturned(Program.Utm.WayBillCanBeReturned(_wayBill.Id, true));
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }

        /// <summary>
        /// Positions with a returned quantity above zero make the waybill.
        /// </summary>
        internal OutInvoiceVm BuildWayBill()
        {
            // CreatedOn is taken at build time, not from user input. Rows with quantities 5, 0 and
            // 2 give a waybill of two positions.
            return new OutInvoiceVm
            {
                Number = textBoxNumber.Text,
                CreatedOn = DateTime.Now,
                ShippedOn = dateTimePickerShippedOn.Value,
                Base = textBoxBase.Text,
                Note = textBoxNote.Text,
                TranType = (TranType)comboBoxTranType.SelectedItem,
                Car = textBoxCar.Text,
                TranCompany = textBoxTranCompany.Text,
                Driver = textBoxDriver.Text,
                LoadingPoint = textBoxLoadingPoint.Text,
                UnloadingPoint = textBoxUnloadingPoint.Text,
                Positions = _positions.Where(x => x.Quantity > 0).ToArray()
            };
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            dataGridViewPositions.EndEdit();
            var wayBill = BuildWayBill();
            // An empty number or no quantity above zero stops the send before the service is
            // called.
            if (string.IsNullOrWhiteSpace(wayBill.Number) || wayBill.Positions.Length == 0)
            {
                Notification.Error("Укажите номер накладной и количество возвращаемой продукции");
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;
                Program.Utm.CreateWayBill(wayBill, _wayBill.Id);
                // This runs only when creation did not throw, so a failed send leaves the form
                // open for another try.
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
