/*
 * Drives the cashier screen: it binds the grid to the positions of one receipt held by a single
 * shift, opens that shift when the form is built, and turns scanned or searched products into
 * receipt positions. Barcodes arrive through the global reader's OnRead event, are resolved to a
 * product and passed to Routing, which checks register availability, shift state and sale-time
 * limits before adding the position. Every change to the position list re-enables the edit and
 * delete buttons and refreshes the register indicators, while price and quantity edits recompute
 * row sums and the total. Payment, service and cancel actions register or drop the receipt and
 * then clear it. The shift's open result is kept so later additions can refuse products whose
 * register failed to open.
 */
using static Equipment.Register;
using Calnorel.Egaiska.Client.Forms.EditProduct;
using Calnorel.Egaiska.Client.Forms.KKMSettingsUC;
using Calnorel.Egaiska.Client.Handbooks.HandbookProduct;
using Calnorel.Egaiska.Client.Handbooks.HandbookProduct.UC;
using Calnorel.Egaiska.Client.RetailEquipment;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Dto.Fsrar;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.ServiceModel;
using System.Text;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Cashier
{
    public partial class CashierView : Form
    {
        #region Fields

        /// <summary>
        /// Created once per form and never replaced; its receipt's position list is the grid's data
        /// source for the form's whole lifetime.
        /// </summary>
        private readonly Shift _currentShift;
        /// <summary>
        /// Result of the most recent OpenShift call; CheckAbilityToAdd reads its per-register
        /// flags, so it must be set before any product is routed.
        /// </summary>
        private CorrectOpenShift _resultOpenShift;
        /// <summary>
        /// The grid's current text editing control, captured in
        /// cashierGridView_EditingControlShowing so the key and text handlers can read and rewrite
        /// its text.
        /// </summary>
        private TextBox _tempTextBox;

        #endregion

        #region Cnstr

        /// <summary>
        /// Order matters: the grid is bound and the ListChanged handler attached before OpenShift,
        /// and DisableControls runs first so the screen stays locked unless the shift really opens.
        /// </summary>
        public CashierView()
        {
            this.InitializeComponent();
            // The reader is optional; without one only manual search adds products.
            if (Program.BarcodeReader != null)
            {
                Program.BarcodeReader.OnRead += this.OnBarcodeRead;
            }

            _currentShift = new Shift();
            // Binding directly to the positions list means adding or removing a position updates
            // the grid without manual row handling.
            cashierGridItemBindingSource.DataSource = _currentShift.Receipt.Positions;

            _currentShift.Receipt.Positions.ListChanged += this.PositionsOnListChanged;

            this.DisableControls();

            this.CheckCashierPriceChange();

            DateTimeOffset utmBufferAge = Program.Utm.GetUtmBufferAge();
            // An old UTM buffer only raises a notification; construction goes on and the shift is
            // still opened.
            if (DateTimeOffset.Now - utmBufferAge > TimeSpan.FromDays(3))
            {
                Notification.Error("Возраст буфера УТМ превышает 3 дня. Дальнейшее подписание чеков и генерация QR-кодов возможна только после фиксации старых чеков в ЕГАИС. Проверьте подключение УТМ к Интернету");
            }

            // A failed or declined shift opening aborts construction, so the form is never shown
            // without an open shift.
            if (OpenShift() != (int)ConstUtil.ResultState.OK) throw new Exception("Ошибка открытия смены");
        }

        #endregion

        #region Methods

        /// <summary>
        /// Switches between the connected and not-connected label of each of the two registers
        /// according to whether the receipt holds positions that would go to that register.
        /// </summary>
        private void ChangeKkmStatus()
        {
            // An empty receipt marks both registers as not connected, without asking the receipt
            // for per-register positions.
            if (_currentShift.Receipt.Positions.Count == 0)
            {
                toolStripFirstCompanyNonConnection.Visible = true;
                toolStripSecondCompanyNonConnection.Visible = true;

                toolStripFirstCompanyConnection.Visible = false;
                toolStripSecondCompanyConnection.Visible = false;
                return;
            }

            // Each register's positions are picked by the product type and department stored in
            // settings for that register.
            var firstType = (ProductType)Settings.Default.KKMFirstProductType;
            List<CashierGridItem> firstPositions =
                _currentShift.Receipt.GetPositionsToKkm(firstType, Settings.Default.KKMFirstDepartment);
            ProductType secondType = (ProductType)Settings.Default.KKMSecondProductType;
            List<CashierGridItem> secondPositions =
                _currentShift.Receipt.GetPositionsToKkm(secondType, Settings.Default.KKMSecondDepartment);

            // A register counts as connected here as soon as at least one position is routed to
            // it.
            if (firstPositions.Count == 0)
            {
                toolStripFirstCompanyNonConnection.Visible = true;
                toolStripFirstCompanyConnection.Visible = false;
            }
            else
            {
                toolStripFirstCompanyNonConnection.Visible = false;
                toolStripFirstCompanyConnection.Visible = true;
            }

            if (secondPositions.Count == 0)
            {
                toolStripSecondCompanyNonConnection.Visible = true;
                toolStripSecondCompanyConnection.Visible = false;
            }
            else
            {
                toolStripSecondCompanyNonConnection.Visible = false;
                toolStripSecondCompanyConnection.Visible = true;
            }
        }

        /// <summary>
        /// Runs on every add, remove or item change of the positions, so button states always
        /// follow the list, including after a receipt is cleared.
        /// </summary>
        private void PositionsOnListChanged(object sender, ListChangedEventArgs listChangedEventArgs)
        {
            if (_currentShift.Receipt.Positions.Count == 0)
            {
                bDelete.Enabled = false;
                buttonEditPrice.Enabled = false;
                buttonEditQuantity.Enabled = false;
            }
            else
            {
                // Price editing also depends on the setting that allows cashiers to change prices;
                // quantity editing and deletion only need a non-empty list.
                buttonEditPrice.Enabled = Settings.Default.CashierChangePrices;
                bDelete.Enabled = true;
                buttonEditQuantity.Enabled = true;
            }

            ChangeKkmStatus();
        }

        #region Validations

        /// <summary>
        /// Accepts digits and backspace (char 8) always, and a comma only when the text has none
        /// yet; a typed dot is turned into a comma first. Example: with "12,5" in the box a second
        /// comma is rejected, while "7" is accepted.
        /// </summary>
        private void Valid_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.') e.KeyChar = ',';
            e.Handled = (e.KeyChar != ',' || _tempTextBox.Text.IndexOf(",", StringComparison.Ordinal) != -1)
                && !(char.IsDigit(e.KeyChar) || e.KeyChar == '.' || e.KeyChar == 8);
        }

        private void IsDigit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Integer-only input: anything other than a digit or backspace is swallowed.
            e.Handled = !(char.IsDigit(e.KeyChar) || e.KeyChar == 8);
        }

        /// <summary>
        /// Chooses the key filter for the cell editor depending on whether the price or the
        /// quantity column is being edited.
        /// </summary>
        private void cashierGridView_EditingControlShowing(object sender,
            DataGridViewEditingControlShowingEventArgs e)
        {
            DataGridViewColumn priceColumn = cashierGridView.Columns[priceDataGridViewTextBoxColumn.Name];
            DataGridViewColumn quantityColumn = cashierGridView.Columns[quantityDataGridViewTextBoxColumn.Name];
            // Cells other than price and quantity keep the default editor behaviour.
            if (quantityColumn != null && priceColumn != null &&
                cashierGridView.CurrentCell.ColumnIndex != priceColumn.Index && cashierGridView.CurrentCell.ColumnIndex != quantityColumn.Index)
            {
                return;
            }

            // The grid reuses its editing control between edits, so the same text box can come
            // back here many times.
            _tempTextBox = cashierGridView.EditingControl as TextBox;

            // Any non-text editor is left alone; under a debugger execution stops here first.
            if (_tempTextBox == null)
            {
                Debugger.Break();
                return;
            }

            _tempTextBox.TextChanged += TempTextBoxOnTextChanged;

            DataGridViewCell cell = cashierGridView.CurrentCell;
            CashierGridItem item = (CashierGridItem)cashierGridView.SelectedRows[0].DataBoundItem;
            // Quantity of a piece-counted product (unit "шт" or no unit) must be whole, while
            // other units and prices allow a decimal comma.
            if (cell.OwningColumn == quantityColumn)
            {
                if (item.Product.UnitOfMeasure == UnitOfMeasure.шт.ToString() ||
                    item.Product.UnitOfMeasure == null)
                {
                    // Each handler is removed before the other is added so the reused text box
                    // carries at most one of the two filters.
                    _tempTextBox.KeyPress -= this.Valid_KeyPress;
                    _tempTextBox.KeyPress += this.IsDigit_KeyPress;
                }
                else
                {
                    _tempTextBox.KeyPress -= this.IsDigit_KeyPress;
                    _tempTextBox.KeyPress += this.Valid_KeyPress;
                }
            }
            else
            {
                _tempTextBox.KeyPress -= this.IsDigit_KeyPress;
                _tempTextBox.KeyPress += this.Valid_KeyPress;
            }
        }

        /// <summary>
        /// Keeps the editor from ever being empty: cleared text becomes "0" and is selected so the
        /// next typed digit replaces it.
        /// </summary>
        private void TempTextBoxOnTextChanged(object sender, EventArgs eventArgs)
        {
            if (_tempTextBox.Text.Length == 0)
            {
                _tempTextBox.Text = "0";
                _tempTextBox.SelectAll();
            }
        }

        #endregion

        /// <summary>
        /// When price changes are allowed the price column stays editable; otherwise it is greyed
        /// like the other read-only columns and locked.
        /// </summary>
        private void CheckCashierPriceChange()
        {
            if (Settings.Default.CashierChangePrices)
            {
                priceDataGridViewTextBoxColumn.ReadOnly = !Settings.Default.CashierChangePrices;
                return;
            }

            priceDataGridViewTextBoxColumn.DefaultCellStyle.BackColor = Color.LightGray;
            priceDataGridViewTextBoxColumn.ReadOnly = !Settings.Default.CashierChangePrices;
        }

        private void CashierView_Load(object sender, EventArgs e)
        {
            // DoubleBuffered is an extension on the grid, applied once the form loads.
            cashierGridView.DoubleBuffered(true);
            this.UpdateTotalSumm();
            UpdateBShift();
        }

        /// <summary>
        /// Redraws the total and decides whether payment is possible.
        /// </summary>
        private void UpdateTotalSumm()
        {
            // Restores the large font, since a successful payment shows a multi-line message in a
            // smaller font in this same label.
            labelTotalSumm.Font = new Font("Microsoft Sans Serif", 22, FontStyle.Bold);
            decimal sum = _currentShift.Receipt.Total;
            labelTotalSumm.Text = sum.ToString("N2");

            // Проверка на отрицательное (0) значение ПЕРЕД включением кнопки оплаты
            if (ValidatePrices() && ValidateQuantity())
            {
                this.buttonPayment.Enabled = true;
                return;
            }

            this.buttonPayment.Enabled = false;
        }

        /// <summary>
        /// The row number and row sum columns have no bound property, so their values are written
        /// here each time a row is formatted; header rows (index below zero) are skipped.
        /// </summary>
        private void cashierGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            if (e.RowIndex < 0)
            {
                return;
            }

            string name = cashierGridView.Columns[e.ColumnIndex].Name;
            if (name == RowTotal.Name)
            {
                this.CalculateRowTotal(e.RowIndex);
                return;
            }

            if (name != Number.Name) return;

            this.DisplayRowNumber(e.RowIndex);
        }

        /// <summary>
        /// Row sum is price times quantity, quantity converted from double to decimal; for price
        /// 150.00 and quantity 2.5 the cell gets 375.00.
        /// </summary>
        private void CalculateRowTotal(int rowIndex)
        {
            CashierGridItem item = cashierGridView.Rows[rowIndex].DataBoundItem as CashierGridItem;
            if (item == null)
            {
                return;
            }

            decimal sum = item.Price * Convert.ToDecimal(item.Quantity);
            cashierGridView.Rows[rowIndex].Cells[RowTotal.Name].Value = sum;
        }

        private void DisplayRowNumber(int rowIndex)
        {
            cashierGridView.Rows[rowIndex].Cells[Number.Name].Value = rowIndex + 1;
        }

        /// <summary>
        /// Only price or quantity edits change money, so only they recompute the row sum and the
        /// receipt total.
        /// </summary>
        private void cashierGridView_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (priceDataGridViewTextBoxColumn.Name == "" || quantityDataGridViewTextBoxColumn.Name == "")
            {
                return;
            }

            if (cashierGridView.Columns[e.ColumnIndex].Name != priceDataGridViewTextBoxColumn.Name &&
                cashierGridView.Columns[e.ColumnIndex].Name != quantityDataGridViewTextBoxColumn.Name)
            {
                return;
            }

            this.CalculateRowTotal(e.RowIndex);
            this.UpdateTotalSumm();
        }

        private void cashierGridView_SelectionChanged(object sender, EventArgs e)
        {
            this.UpdateCurrentInfo();
        }

        /// <summary>
        /// While a cell is edited the form stops previewing keys, so keys such as Delete or Escape
        /// act on the editor instead of triggering the toolbar buttons through CashierView_KeyDown.
        /// </summary>
        private void cashierGridView_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            KeyPreview = false;
        }

        /// <summary>
        /// Key preview comes back on after the edit, and the current product panel shows the edited
        /// values.
        /// </summary>
        private void cashierGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                KeyPreview = true;
                this.UpdateCurrentInfo();
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Opens the shift and asks the cashier whether to go on when a register failed to open;
        /// returns OK only if the shift is open and the cashier did not answer No.
        /// </summary>
        private int OpenShift()
        {
            _resultOpenShift = _currentShift.Open();
            var dr = DialogResult.Yes;

            // A shift that did not open at all fails immediately, without any prompt.
            if (!_currentShift.IsOpen) return (int)ConstUtil.ResultState.Error;
            if (!_resultOpenShift.FirstCorrectOpen)
                dr = MessageBox.Show("ККМ " + _currentShift.Register1.RegVM.CompanyName +
                    " недоступна. Товары для данной ККМ не будут доступны к продаже. Продолжить?",
                    "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
            // When both registers are unavailable the second answer overwrites the first, so that
            // answer alone decides.
            if (!_resultOpenShift.SecondCorrectOpen)
                dr = MessageBox.Show("ККМ " + _currentShift.Register2.RegVM.CompanyName +
                    " недоступна. Товары для данной ККМ не будут доступны к продаже. Продолжить?",
                    "Внимание", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);

            if (dr == DialogResult.No) return (int)ConstUtil.ResultState.Error;

            // Controls are enabled only on success; the total and register status are refreshed
            // for the newly opened shift.
            EnableControls();
            UpdateTotalSumm();
            ActivateStatus();
            UpdatetoolStripOnOpenShift();
            return (int)ConstUtil.ResultState.OK;
        }

        /// <summary>
        /// Drops the current receipt before closing, so unsent positions are lost, as the
        /// confirmation in bShift_Click warns.
        /// </summary>
        private int CloseShift()
        {
            _currentShift.Receipt.Remove();
            int res = _currentShift.Close();

            // On a failed close the controls stay enabled and the caller receives ClosedWithError.
            if (res != (int)ConstUtil.ResultState.OK)
            {
                return (int)ConstUtil.ResultState.ClosedWithError;
            }

            this.DisableControls();

            UpdatetoolStripOnCloseShift();
            return (int)ConstUtil.ResultState.OK;
        }

        private void CashierView_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyData includes modifiers, so Ctrl+F2 is matched separately from plain F2. Going
            // through PerformClick keeps the buttons' Enabled state in force for the keys as well.
            switch (e.KeyData)
            {
                case Keys.Escape:
                    bCancelReceipt.PerformClick();
                    break;
                case Keys.F2:
                    buttonEditQuantity.PerformClick();
                    break;
                case Keys.F2 | Keys.Control:
                    buttonEditPrice.PerformClick();
                    break;
                case Keys.F6:
                    buttonPayment.PerformClick();
                    break;
                case Keys.F5:
                    buttonService.PerformClick();
                    break;
                case Keys.F8:
                    buttonSearch.PerformClick();
                    break;
                case Keys.F9:
                // F9 and Delete both trigger removal of the selected position.
                case Keys.Delete:
                    bDelete.PerformClick();
                    break;
                case Keys.F11:
                    bExit.PerformClick();
                    break;
                case Keys.F12:
                    // F12 для Смены
                    bShift.PerformClick();
                    break;
            }
        }

        /// <summary>
        /// After confirmation the check is cancelled on the shift side, then the local receipt is
        /// cleared and the display reset.
        /// </summary>
        private void bCancelReceipt_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Подтвердить отмену чека?", "Отмена чека",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                return;
            }

            _currentShift.CancelCheck();
            // The cancel button is disabled here too; EnableControls, called from Routing, turns
            // it back on when the next product is added.
            UpdateButtonsForEmptyList();

            _currentShift.Receipt.Remove();
            this.UpdateTotalSumm();
            this.UpdateCurrentInfo();
        }

        /// <summary>
        /// Метод валидации цены
        /// </summary>
        private bool ValidatePrices()
        {
            List<CashierGridItem> list = _currentShift.Receipt.Positions.ToList();
            if (list.Count == 0)
                return false;
            return list.All(x => x.Price > 0);
        }

        /// <summary>
        /// Метод валидации количества
        /// </summary>
        private bool ValidateQuantity()
        {
            List<CashierGridItem> list = _currentShift.Receipt.Positions.ToList();
            if (list.Count == 0)
                return false;
            return list.All(x => x.Quantity > 0);
        }

        /// <summary>
        /// Opens the service dialog with the receipt total and acts on the receipt type chosen
        /// there.
        /// </summary>
        private void buttonService_Click(object sender, EventArgs e)
        {
            using var serviceForm = new RegisterReceiptFormService(_currentShift.Receipt.Total, true);
            DialogResult dr = serviceForm.ShowDialog();

            if (dr == DialogResult.No) return;

            _currentShift.Receipt._PaymentType = serviceForm.PaymentType;
            // Cash deposit or withdrawal is registered on its own and leaves the receipt positions
            // untouched.
            if (serviceForm.ReceiptType == CheckTypes.cashincome ||
                serviceForm.ReceiptType == CheckTypes.cashoutcame)
            {
                int result = _currentShift.Receipt.CashOperation(
                    Convert.ToDecimal(serviceForm.Cash), serviceForm.ReceiptType);
                if (result != (int)ConstUtil.ResultState.OK)
                {
                    Notification.Error("Ошибка регистрации чека");
                }

                return;
            }

            // Any other service receipt type is sent to UTM with the chosen bonus card; the
            // receipt is cleared only if that succeeds.
            if (!_currentShift.Receipt.RegisterToUtm(serviceForm.ReceiptType, serviceForm.BonusCard))
            {
                Notification.Error("Ошибка регистрации чека");
                return;
            }

            UpdateButtonsForEmptyList();

            _currentShift.Receipt.Remove();
            this.UpdateTotalSumm();
        }

        /// <summary>
        /// The dialog class depends on the bonus card setting; both are used through the same
        /// interface, and the cast to Form lets using dispose either one.
        /// </summary>
        private void buttonPayment_Click(object sender, EventArgs e)
        {
            IRegisterReceiptForm registerForm;
            if (Settings.Default.TypeBonusCard == TypeBonusCard.Nope.ToString())
                registerForm = new RegisterReceiptForm(_currentShift.Receipt.Total, false);
            else
                registerForm = new RegisterReceiptFormWithBonus(_currentShift.Receipt.Total, false);
            using var dialog = (Form)registerForm;

            DialogResult dr = registerForm.ShowDialog();

            if (dr == DialogResult.No) return;

            _currentShift.Receipt._PaymentType = registerForm.PaymentType;
            // The receipt is registered as a sale; on failure it stays in place so the cashier can
            // retry.
            if (!_currentShift.Receipt.RegisterToUtm(CheckTypes.sale, registerForm.BonusCard))
            {
                Notification.Error("Ошибка регистрации чека продажи");
                return;
            }

            UpdateButtonsForEmptyList();
            _currentShift.Receipt.Remove();
            this.UpdateTotalSumm();
            // After success the total label is reused to show cash, change and a success line in a
            // smaller font; UpdateTotalSumm restores the normal view on the next change.
            StringBuilder s = new StringBuilder();
            s.Append("Наличные ").Append(decimal.Parse(registerForm.Cash).ToString("N2")).Append("\n")
                .Append("Сдача ").Append(registerForm.Delivery).Append("\n")
                .Append("Успешно оплачено");

            labelTotalSumm.Text = s.ToString();
            labelTotalSumm.Font = new Font("Microsoft Sans Serif", 10, FontStyle.Bold);
        }

        private void buttonRefund_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Вы действительно хотите выполнить возврат?", "Внимание",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.No)
            {
                return;
            }

            if (!_currentShift.Receipt.RegisterToUtm(CheckTypes.returnsale, "0"))
            {
                Notification.Error("Ошибка регистрации чека");
                return;
            }

            UpdateButtonsForEmptyList();

            _currentShift.Receipt.Remove();
            this.UpdateTotalSumm();
        }

        /// <summary>
        /// Disables every action that needs positions, used right before a receipt is cleared.
        /// </summary>
        private void UpdateButtonsForEmptyList()
        {
            buttonEditQuantity.Enabled = false;
            buttonEditPrice.Enabled = false;
            buttonPayment.Enabled = false;
            bCancelReceipt.Enabled = false;
            bDelete.Enabled = false;
        }

        /// <summary>
        /// A product picked in the search dialog is added through the same Routing path as a
        /// scanned one, with its own barcode; free-product selections are not routed here.
        /// </summary>
        private void buttonSearch_Click(object sender, EventArgs e)
        {
            using (SearchProductSelectForm searchForm = new SearchProductSelectForm() { CashierView = this })
            {
                searchForm.StartPosition = FormStartPosition.CenterScreen;
                if (searchForm.ShowDialog() == DialogResult.OK)
                {
                    if (!searchForm.IsFreeProduct)
                    {
                        Routing(searchForm.SelectedValue, searchForm.SelectedValue.Barcode);
                    }
                }
            }
        }

        /// <summary>
        /// Moves the current cell to the quantity of the first selected row and starts editing with
        /// the content selected, which triggers the editor setup in
        /// cashierGridView_EditingControlShowing.
        /// </summary>
        private void buttonEditQuantity_Click(object sender, EventArgs e)
        {
            int count = cashierGridView.SelectedRows.Count;
            if (count <= 0)
            {
                return;
            }

            cashierGridView.CurrentCell = cashierGridView.SelectedRows[0].Cells[quantityDataGridViewTextBoxColumn.Index];
            cashierGridView.BeginEdit(true);
        }

        /// <summary>
        /// Same as quantity editing but on the price column, whose editability follows
        /// CheckCashierPriceChange.
        /// </summary>
        private void buttonEditPrice_Click(object sender, EventArgs e)
        {
            int count = cashierGridView.SelectedRows.Count;
            if (count <= 0)
            {
                return;
            }

            cashierGridView.CurrentCell = cashierGridView.SelectedRows[0].Cells[priceDataGridViewTextBoxColumn.Index];
            cashierGridView.BeginEdit(true);
        }

        private void buttonEditField_Click(object sender, EventArgs e)
        {
            cashierGridView.CurrentCell = cashierGridView.SelectedCells[0];
            cashierGridView.BeginEdit(true);
        }

        /// <summary>
        /// Toggles the shift: an open shift is closed after confirmation, a closed one is opened;
        /// the button caption is refreshed in both cases.
        /// </summary>
        private void bShift_Click(object sender, EventArgs e)
        {
            if (_currentShift == null) return;

            if (_currentShift.IsOpen)
            {
                DialogResult dr = MessageBox.Show(
                    "Вы уверены, что хотите закрыть смену? Все неотправленные позиции будут удалены из чека",
                    "Закрытие смены", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (dr != DialogResult.Yes) return;

                if (CloseShift() != (int)ConstUtil.ResultState.OK)
                {
                    Notification.Error("Ошибка закрытия смены");
                }
            }
            else
            {
                if (OpenShift() != (int)ConstUtil.ResultState.OK)
                {
                    Notification.Error("Ошибка открытия смены");
                }
            }

            UpdateBShift();
        }

        /// <summary>
        /// With no selected row, SelectedRows[0] throws and the handler returns without doing
        /// anything.
        /// </summary>
        private void bDelete_Click(object sender, EventArgs e)
        {
            CashierGridItem item = null;
            try
            {
                item = cashierGridView.SelectedRows[0].DataBoundItem as CashierGridItem;
            }
            catch
            {
                return;
            }

            if (MessageBox.Show(
                    "Удалить из чека?", "Внимание", MessageBoxButtons.OKCancel,
                    MessageBoxIcon.Asterisk)
                == DialogResult.Cancel)
                return;

            // Removing from the bound list fires PositionsOnListChanged, which updates the buttons
            // and register labels.
            _currentShift.Receipt.Positions.Remove(item);

            cashierGridView.Update();
            cashierGridView.Refresh();
            this.UpdateTotalSumm();

            cashierGridView.Focus();
            // After removal the selection moves to the last remaining row so the current product
            // panel keeps showing something.
            if (cashierGridView.RowCount > 0)
                cashierGridView.CurrentCell = cashierGridView.Rows[cashierGridView.RowCount - 1].Cells[0];

            this.UpdateCurrentInfo();
        }

        private void bExit_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Вы уверены, что хотите выйти", "",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                Close();
        }

        /// <summary>
        /// Shows the binding source's current position, or clears both labels when there is none.
        /// Example: price 150 and quantity 2 gives "150.00 x 2 = 300.00", separators per current
        /// culture.
        /// </summary>
        private void UpdateCurrentInfo()
        {
            if (!(cashierGridItemBindingSource.Current is CashierGridItem item))
            {
                labelCurProdName.Text = string.Empty;
                labelCurSumm.Text = string.Empty;
            }
            else
            {
                labelCurProdName.Text = item.ProductName;
                labelCurSumm.Text =
                    $@"{item.Price:N2} x {item.Quantity} = {item.Price * Convert.ToDecimal(item.Quantity):N2}";
            }
        }

        private void UpdatetoolStripOnOpenShift()
        {
        }

        private void UpdatetoolStripOnCloseShift()
        {
            toolStripStatusLabel_KKM.Text = "ККМ ";
            toolStripStatusLabel_Shift.Text = "Смена ";
        }

        /// <summary>
        /// Register labels and company names are shown only when more than one register is
        /// configured; the names come from UTM for both configured companies.
        /// </summary>
        private void ActivateStatus()
        {
            if (Settings.Default.UseMoreKKM)
            {
                statusKkmStrip.Visible = true;
                toolStripStatusLabel1.Visible = true;
                this.toolStripFirstCompanyNonConnection.Visible = true;
                this.toolStripSecondCompanyNonConnection.Visible = true;
                this.toolStripFirstCompanyNonConnection.Text = this.toolStripFirstCompanyConnection.Text =
                    Program.Utm.GetCompanyInfo(Settings.Default.KKMFirstCompany).CompanyName;
                this.toolStripSecondCompanyNonConnection.Text = this.toolStripSecondCompanyConnection.Text =
                    Program.Utm.GetCompanyInfo(Settings.Default.KKMSecondCompany).CompanyName;
            }
        }

        /// <summary>
        /// Edit and delete buttons are not touched here; they follow the position list in
        /// PositionsOnListChanged.
        /// </summary>
        private void EnableControls()
        {
            panelCurProd.Enabled = true;
            panelTotal.Enabled = true;
            cashierGridView.Enabled = true;
            buttonPayment.Enabled = true;
            buttonService.Enabled = true;
            buttonSearch.Enabled = true;
            bCancelReceipt.Enabled = true;
        }

        private void DisableControls()
        {
            panelCurProd.Enabled = false;
            panelTotal.Enabled = false;
            cashierGridView.Enabled = false;
            buttonEditQuantity.Enabled = false;
            buttonEditPrice.Enabled = false;
            buttonPayment.Enabled = false;
            buttonService.Enabled = false;
            buttonSearch.Enabled = false;
        }

        private void UpdateBShift()
        {
            if (_currentShift != null)
                bShift.Text = _currentShift.IsOpen ? "F12 Закрыть смену" : "F12 Открыть смену";
        }

        #region OnBarcodeRead

        /// <summary>
        /// The reader raises this event for every window, so only the active cashier form with a
        /// created handle reacts, and the work is moved to the UI thread with Invoke.
        /// </summary>
        private void OnBarcodeRead(string data)
        {
            // Check if current window is active
            if (ActiveForm != this)
            {
                return;
            }

            // Ignore the barcode if the handle isn't created yet.
            if (!this.IsHandleCreated) return;

            // Call ProcessBarcode from currentWindow thread.
            if (InvokeRequired) Invoke(new Action(() => this.ProcessBarcode(data)));
            else this.ProcessBarcode(data);
        }

        /// <summary>
        /// Turns raw scanner data into a barcode, rejects codes of unknown type, finds the product
        /// and routes it.
        /// </summary>
        private void ProcessBarcode(string data)
        {
            string barcode = data.TranslateFromCyrillic();

            if (Barcode.DetectBarcodeType(barcode) == Barcode.BarcodeType.NonType)
            {
                Notification.Error("Введен некорректный код");
                return;
            }

            ProductVm p = FindProductByBarcode(barcode);
            // An unknown barcode either offers to create the product (free-price sale off) or
            // opens the product-not-found window non-modally with this view attached (free-price
            // sale on).
            if (p == null)
            {
                if (!Settings.Default.IsSaleProductFreePrice)
                {
                    DialogResult tr = MessageBox.Show(
                        "Товар с таким штрихкодом не найден / не выбран. Добавить товар?", "Внимание",
                        MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
                    if (tr == DialogResult.OK)
                    {
                        using EditProductForm epf = new EditProductForm(barcode);
                        epf.ShowDialog();
                    }
                }
                else
                {
                    new ProductNotFound()
                    {
                        Barcode = barcode,
                        CashierView = this,
                    }.Show();
                    return;
                }
            }

            // After the creation dialog the product is still null here, and Routing returns at
            // once for null.
            Routing(p, barcode);
        }

        /// <summary>
        /// Plain numeric codes are looked up in the local product handbook; excise marks are parsed
        /// and, if valid, looked up in UTM by their alcohol code.
        /// </summary>
        private ProductVm FindProductByBarcode(string barcode)
        {
            try
            {
                Barcode.BarcodeType barcodeType = Barcode.DetectBarcodeType(barcode);
                switch (barcodeType)
                {
                    case Barcode.BarcodeType.SimpleNumeric:
                        return Handbooks.HandbookProduct.ProductService.GetProductByBarcode(barcode);
                    case Barcode.BarcodeType.FsrarMark:
                        FsrarMark fsrarMark = Barcode.CreateNewFsrarMark(barcode, 0);
                        if (fsrarMark.IsValid)
                        {
                            return Program.Utm.GetProductByAlcCode(fsrarMark.AlcCode);
                        }

                        return null;
                    default:
                        return null;
                }
            }
            catch (EndpointNotFoundException)
            {
                Notification.ServiceUnavailable();
            }

            return null;
        }

        /// <summary>
        /// A product with a VCode is marked or unmarked alcohol depending on IsStrongAlcohol;
        /// without a VCode it is a plain product only when it has no capacity and is not flagged as
        /// alcohol, otherwise None.
        /// </summary>
        private ProductType GetProductType(ProductVm product)
        {
            if (!string.IsNullOrWhiteSpace(product.ProductVCode))
            {
                if (product.ProductVCode.IsStrongAlcohol())
                {
                    return ProductType.AlcWithMark;
                }

                if (!product.ProductVCode.IsStrongAlcohol())
                {
                    return ProductType.AlcWithoutMark;
                }
            }

            if (product.Capacity == null && !product.IsAlcohol && string.IsNullOrWhiteSpace(product.ProductVCode))
            {
                return ProductType.Prod;
            }

            return ProductType.None;
        }

        /// <summary>
        /// With a single register every product may be added. Otherwise a register that failed to
        /// open gets type None and department -1, so no product can be matched to it.
        /// </summary>
        private bool CheckAbilityToAdd(ProductVm product)
        {
            if (!Settings.Default.UseMoreKKM)
                return true;
            var firstRegisterType = _resultOpenShift.FirstCorrectOpen
                                        ? (ProductType)Settings.Default.KKMFirstProductType
                                        : ProductType.None;
            int? firstRegisterDepartment = _resultOpenShift.FirstCorrectOpen
                                               ? Settings.Default.KKMFirstDepartment
                                               : -1;
            ProductType secondRegisterType = _resultOpenShift.SecondCorrectOpen
                                                 ? (ProductType)Settings.Default.KKMSecondProductType
                                                 : ProductType.None;
            int? secondRegisterDepartment = _resultOpenShift.SecondCorrectOpen
                                                ? Settings.Default.KKMSecondDepartment
                                                : -1;

            // Department division accepts the product if its department equals the department of
            // either open register.
            if (Settings.Default.MethodDivision == MethodDivision.DepartmentNumber.ToString())
            {
                if (product.DepartmentId != firstRegisterDepartment && product.DepartmentId != secondRegisterDepartment)
                {
                    MessageBox.Show(@"ККМ недоступна, продажа товаров данного отдела невозможна", @"Внимание",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                // Product-type division accepts the product if either register's configured type
                // includes the product's type according to HasFlag; any other division method
                // accepts all products.
                if (Settings.Default.MethodDivision == MethodDivision.ProductType.ToString())
                {
                    if (!firstRegisterType.HasFlag(this.GetProductType(product))
                    && !secondRegisterType.HasFlag(this.GetProductType(product)))
                    {
                        MessageBox.Show(@"ККМ недоступна, продажа товаров данной продуктовой группы невозможна",
                        @"Внимание", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }


            return true;
        }

        /// <summary>
        /// Adds a product to the receipt after the checks: non-null product, a register able to
        /// take it, an open shift. Controls are enabled before the position is added.
        /// </summary>
        public void Routing(ProductVm product, string barcode, double quantity = 1)
        {
            if (product == null)
            {
                return;
            }

            if (!this.CheckAbilityToAdd(product))
            {
                return;
            }

            if (!_currentShift.IsOpen)
            {
                return;
            }

            this.EnableControls();
            this.buttonPayment.Enabled = ValidatePrices() && ValidateQuantity();
            CashierGridItem pos = null;
            // A product that has alcohol codes but no alcohol flag is confirmed with the cashier:
            // Yes sets the flag, No clears both codes, and the result is saved through UTM, where
            // a failure is only reported.
            if (!string.IsNullOrWhiteSpace(product.AlcCode) && !string.IsNullOrWhiteSpace(product.ProductVCode) && !product.IsAlcohol)
            {
                DialogResult result = MessageBox.Show(@"Выбранный продукт является алкогольной продукцией?", @"Уточнение данных",
                    MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    product.IsAlcohol = true;
                }
                else if (result == DialogResult.No)
                {
                    product.AlcCode = string.Empty;
                    product.ProductVCode = string.Empty;
                    product.IsAlcohol = false;
                }

                try
                {
                    Program.Utm.UpdateProduct(product);
                }
                catch (Exception ex)
                {
                    Notification.Error(ex);
                }
            }

            if (product.IsAlcohol)
            {
                TimeSpan time = DateTime.Now.TimeOfDay;
                // Both bounds are exclusive: with limits 08:00 and 23:00 a sale at exactly 23:00
                // is refused.
                if (!(time > Settings.Default.LimitTimeOfSaleMin && time < Settings.Default.LimitTimeOfSaleMax))
                {
                    MessageBox.Show("Продажа алкогольной продукции в данное время запрещена", "Внимание", 
                        MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    return;
                }

                pos = _currentShift.Receipt.AddProductAlc(product, barcode);
                if (pos == null)
                {
                    return;
                }
                else
                {
                    // Strong alcohol positions get a read-only quantity cell, so their quantity
                    // cannot be edited in the grid.
                    if (product.ProductVCode.IsStrongAlcohol())
                    {
                        int i = cashierGridItemBindingSource.IndexOf(pos);
                        cashierGridView[quantityDataGridViewTextBoxColumn.Name, i].ReadOnly = true;
                    }

                    this.UpdateTotalSumm();
                }
            }
            else
            {
                // When the caller keeps the default quantity of 1, the cashier is asked for the
                // count and that value replaces it.
                if (Math.Abs(quantity - 1) < double.Epsilon) // Весовой продукт - ввод веса по запросу
                {
                    using CountWeightedProduct count = new CountWeightedProduct()
                    {
                        ProductName = product.FullName,
                        StartPosition = FormStartPosition.CenterScreen
                    };
                    count.ShowDialog();
                    quantity = count.Count;
                }

                pos = _currentShift.Receipt.AddProductProd(product, barcode, quantity);
                if (pos == null)
                {
                    return;
                }

                this.UpdateTotalSumm();
            }

            // The new position becomes current so the grid scrolls to it and the product panel
            // shows it.
            cashierGridView.Focus();
            cashierGridItemBindingSource.Position = cashierGridItemBindingSource.IndexOf(pos);
            cashierGridView.Update();
            cashierGridView.Refresh();
            this.UpdateCurrentInfo();
        }

        #endregion

        #endregion
        #region ScanBarcodeMark

        /// <summary>
        /// The form also unsubscribes from the global barcode reader, so the reader no longer calls
        /// into a disposed form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();

                if (Program.BarcodeReader != null)
                {
                    Program.BarcodeReader.OnRead -= this.OnBarcodeRead;
                }
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
