/*
 * Shows a company's waybills in two owner-drawn lists, incoming and outgoing, above a detail pane,
 * and runs the commands that act on the selected row. On Load, LoadDataAsync fetches every invoice
 * from Program.Utm in pages into the shared Invoices cache and rebuilds both lists from it, each
 * row carrying its invoice id in a trailing hidden cell. Selecting a row fetches the full invoice
 * into wayBillView and runs UpdateControlsForIncoming or UpdateControlsForOutgoing, which read the
 * status cells as enum-name text and show or hide both the main form's buttons and the context
 * menu items. Command methods read the id back, call the service and then overwrite the status
 * cells in place, and the drawing handlers turn those same texts into icons. Tab switches and
 * OnSelected re-apply the command state for the current row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.ServiceModel;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Controls;
using Calnorel.Egaiska.Client.Logger;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Subscription;
using Calnorel.Egaiska.Client.Utils;
using Extensions = Calnorel.Egaiska.Client.Utils.Extensions;
using Calnorel.Egaiska.Client.Licensing;

namespace Calnorel.Egaiska.Client.WayBills
{
    /// <summary>
    /// Waybill screen with two owner-drawn lists over a detail pane. After a successful call,
    /// handlers update the row's status cells in place rather than reloading.
    /// </summary>
    public class WayBillListView : UserControl, ISectionSelectable
    {
        /// <summary>
        /// Shared by both lists through ListView_Enter and ListView_Leave, and read only by
        /// DrawSelection. It starts false, so a selected row painted before either list has been
        /// entered gets the grey unfocused fill.
        /// </summary>
        private bool _isFocused;
        /// <summary>
        /// One sorter instance serves both lists. Init creates it and sets it as each list's
        /// ListViewItemSorter, and only ListView_ColumnClick changes its SortColumn and Order.
        /// </summary>
        private ListViewColumnSorter _lvwColumnSorter;

        /// <summary>
        /// Holds every invoice for the company in both directions; both lists are built from it.
        /// </summary>
        private List<InvoiceListItemVm> Invoices { get; } = new List<InvoiceListItemVm>();
        /// <summary>
        /// Stays null when the parameterless constructor is used, and GetWayBillsListAsync then
        /// queries company id 0. RequestQueryRestBCode reads its Id directly, with no null check.
        /// </summary>
        private readonly CompanyInfoVm _companyInfo;

        /// <summary>
        /// Exposes the designer's listViewIncoming; inside this class both the field and this
        /// property are used for the same control.
        /// </summary>
        public ListView ListViewIncoming => listViewIncoming;

        public ListView ListViewOutgoing => listViewOutgoing;

        /// <summary>
        /// Builds the control without company info, leaving _companyInfo null.
        /// </summary>
        public WayBillListView()
        {
            Init();
        }

        /// <summary>
        /// The company is stored before Init runs, though nothing in Init reads it. It is first
        /// used when Load triggers the invoice fetch.
        /// </summary>
        public WayBillListView(CompanyInfoVm companyInfo)
        {
            _companyInfo = companyInfo;
            Init();
        }

        /// <summary>
        /// All command controls start hidden and appear only once a row is selected.
        /// </summary>
        private void Init()
        {
            // Must run first, because every later line and every helper that Init calls uses
            // controls this method creates.
            InitializeComponent();

            Extensions.DoubleBuffered(listViewIncoming, true);
            Extensions.DoubleBuffered(listViewOutgoing, true);

            _lvwColumnSorter = new ListViewColumnSorter();
            listViewIncoming.ListViewItemSorter = _lvwColumnSorter;
            listViewOutgoing.ListViewItemSorter = _lvwColumnSorter;

            // These helpers also call Program.MainForm, so the main form must already exist when
            // this control is constructed.
            DisableConfirmActControls();
            DisableReturnControls();

            DisableWayBillAcceptControls();
        }

        /// <summary>
        /// Opens the act form through DiffAct instead of sending an accept directly. This handler
        /// and the discrepancy-act one differ only in the flag they pass.
        /// </summary>
        private void AcceptWayBillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DiffAct(true);
        }

        private void DiffActToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DiffAct(false);
        }

        private void RejectWayBillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only an explicit No stops here; RejectWayBill sends the reject without asking again.
            if (MessageBox.Show("Вы действительно хотите отклонить накладную?\n", @"Подтверждение",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            RejectWayBill();
        }

        private void ReturnWayBillToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Not awaited: ReturnTTNAsync is async void, so this handler returns as soon as that
            // method reaches its first await, which happens only after the return form closes with
            // OK.
            ReturnTTNAsync();
        }

        /// <summary>
        /// The context menu belongs to both lists, so whether the act items appear depends on the
        /// Visible flags set by UpdateControlsForOutgoing. ConfirmAct reads the outgoing selection,
        /// whichever list opened the menu.
        /// </summary>
        private void AcceptActToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ConfirmAct();
        }

        private void RejectActToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RejectAct();
        }

        /// <summary>
        /// RequestRepealWB checks the tab and asks its own question, so no confirmation is needed
        /// here.
        /// </summary>
        private void RepealWBToolStripMenuItem_Click(object sender, EventArgs e)
        {
            RequestRepealWB();
        }

        /// <summary>
        /// Each of the three mark handlers goes ahead only on an explicit Yes from
        /// Notification.Question; any other result leaves the row unchanged.
        /// </summary>
        private void MarkAsNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Notification.Question("При пометке новой не отправляются данные в ЕГАИС, а ставится визуальное отображение в программе. Для отправки данных в Егаис используйте кнопки - принять, отклонить. Вы уверены что ходите пометить накладную как новую?",
                    "Обработка накладной") == DialogResult.Yes)
            {
                MarkWayBillAsNew();
            }
        }

        private void MarkAsAcceptedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Notification.Question("При пометке принятой не отправляются данные в ЕГАИС, а ставится визуальное отображение в программе. Для отправки данных в Егаис используйте кнопки - принять, отклонить. Вы уверены что ходите пометить накладную как принятую?",
                    "Обработка накладной") == DialogResult.Yes)
            {
                MarkWayBillAsAccepted();
            }
        }

        private void MarkAsRejectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Notification.Question("При пометке отклонённой не отправляются данные в ЕГАИС, а ставится визуальное отображение в программе. Для отправки данных в Егаис используйте кнопки - принять, отклонить. Вы уверены что ходите пометить накладную как отклонённую?",
                    "Обработка накладной") == DialogResult.Yes)
            {
                MarkWayBillAsRejected();
            }
        }

        private void ListViewIncoming_SelectedIndexChanged(object sender, EventArgs e)
        {
            ListViewItem item = listViewIncoming.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
            // SelectedIndexChanged also fires with an empty selection when the old row is
            // deselected. Controls are updated before the null check so that case hides them.
            UpdateControlsForIncoming(item);

            if (item == null)
            {
                return;
            }

            // A missing endpoint is swallowed, leaving the previous invoice in the detail pane.
            try
            {
                // LoadIncomingList writes the id cell with format D, so Convert.ToInt32 can parse
                // it. Only EndpointNotFoundException is caught here; any other service error
                // leaves the handler after the command state has already been updated.
                wayBillView.Model = Program.Utm.GetInvoice(Convert.ToInt32(item.SubItems[11].Text));
            }
            catch (EndpointNotFoundException)
            { }
        }

        private void ListViewIncoming_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            // Columns 6 (status) and 7 (confirm status) are painted as a centred icon instead of
            // text. Every other cell uses default drawing.
            if (e.SubItem == e.Item.SubItems[6])
            {
                e.DrawDefault = false;
                // Order matters: the background goes first, then the selection fill over it, then
                // the icon, so the fill never covers the icon.
                e.DrawBackground();
                DrawSelection(e);
                DrawStatusSubItem(e);
            }
            else if (e.SubItem == e.Item.SubItems[7])
            {
                // The confirm column exists only in the incoming list, which is why the outgoing
                // handler has no branch for index 7.
                e.DrawDefault = false;
                e.DrawBackground();
                DrawSelection(e);
                DrawConfirmSubItem(e);
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Unlisted text, including MarkedAsNew, returns before drawing, so the cell shows only its
        /// background. Both marked states show the blue check here; only the status column tells
        /// them apart.
        /// </summary>
        private static void DrawConfirmSubItem(DrawListViewSubItemEventArgs e)
        {
            // Needs no initial value: every case assigns it, and the default case returns before
            // it is read.
            Bitmap bitmap;

            // Matches the enum names produced by ToString in the load methods and the command
            // handlers. A text that matches no case falls to default, and the cell stays blank.
            switch (e.SubItem.Text)
            {
                case "Confirmed":
                    bitmap = Resources.BlueCheck12;
                    break;
                case "Cancelled":
                    bitmap = Resources.RedCross12;
                    break;
                case "RepealRequested":
                    bitmap = Resources.RepealWB;
                    break;
                case "MarkedAsAccepted":
                    bitmap = Resources.BlueCheck12;
                    break;
                case "MarkedAsRejected":
                    bitmap = Resources.BlueCheck12;
                    break;
                default:
                    return;
            }

            DrawSubItemImage(e, bitmap);
        }

        /// <summary>
        /// Unlisted text leaves bitmap null, so nothing is drawn and the cell stays blank.
        /// MarkedAsNew falls here.
        /// </summary>
        private static void DrawStatusSubItem(DrawListViewSubItemEventArgs e)
        {
            // Used by both lists, since index 6 holds Status in each. Starting at null lets
            // unmatched texts reach DrawSubItemImage, which then draws nothing.
            Bitmap bitmap = null;
            switch (e.SubItem.Text)
            {
                case "Accepted":
                    bitmap = Resources.BlueCheck12;
                    break;
                case "Rejected":
                    bitmap = Resources.RedCross12;
                    break;
                case "Error":
                    bitmap = Resources.YellowExclam12;
                    break;
                case "Diff":
                    bitmap = Resources.document_prepare1;
                    break;
                case "DiffAccepted":
                    bitmap = Resources.BlueCheck12;
                    break;
                case "DiffRejected":
                    bitmap = Resources.RedCross12;
                    break;
                case "MarkedAsAccepted":
                    bitmap = Resources.BlueCheck12;
                    break;
                case "MarkedAsRejected":
                    bitmap = Resources.RedCross12;
                    break;
            }

            DrawSubItemImage(e, bitmap);
        }

        /// <summary>
        /// Integer division rounds each half down. In a cell 81 wide, a 12-wide image is offset by
        /// 40 − 6 = 34 pixels, the same as in an 80-wide cell.
        /// </summary>
        private static void DrawSubItemImage(DrawListViewSubItemEventArgs e, Image bitmap)
        {
            if (bitmap != null)
            {
                // Centres the image in the cell. An image 12 wide in a cell at X 100 that is 80
                // wide is drawn at X 100 + 40 − 6 = 134.
                e.Graphics.DrawImage(bitmap,
                    new Point(
                        e.SubItem.Bounds.Width / 2 - bitmap.Width / 2 +
                        e.SubItem.Bounds.Location.X,
                        e.SubItem.Bounds.Height / 2 - bitmap.Height / 2 +
                        e.SubItem.Bounds.Location.Y));
            }
        }

        /// <summary>
        /// Owner-drawn cells do not get the default selection highlight, so it is painted here.
        /// _isFocused, kept by Enter and Leave, picks the system highlight, or light grey (240,
        /// 240, 240) once the list has lost focus.
        /// </summary>
        private void DrawSelection(DrawListViewSubItemEventArgs e)
        {
            if (e.Item.Selected)
            {
                Brush plat;
                Color fptext;

                Rectangle fpBounds = new Rectangle(e.SubItem.Bounds.Left, e.SubItem.Bounds.Top,
                    e.SubItem.Bounds.Width, e.SubItem.Bounds.Height);

                if (_isFocused)
                {
                    plat = SystemBrushes.Highlight;
                    fptext = SystemColors.HighlightText;
                }
                else
                {
                    plat = new SolidBrush(Color.FromArgb(240, 240, 240));
                    fptext = SystemColors.WindowText;
                }

                e.Graphics.FillRectangle(plat, fpBounds);
                // Mono repaints on every set, so an unchanged colour is not set again.
                if (e.SubItem.ForeColor != fptext) e.SubItem.ForeColor = fptext;
            }
            else
            {
                // Resets the cells of unselected rows, so a cell given HighlightText while
                // selected does not keep that colour after the selection moves.
                if (e.SubItem.ForeColor != SystemColors.WindowText) e.SubItem.ForeColor = SystemColors.WindowText;
            }
        }

        private void ListViewIncoming_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            // With OwnerDraw on, a header is painted only when the handler asks for default
            // drawing, so this line keeps the headers visible.
            e.DrawDefault = true;
        }

        /// <summary>
        /// Both lists share this handler and ListView_Enter. Moving focus from one list to the
        /// other fires Leave and then Enter, so the flag ends up true.
        /// </summary>
        private void ListView_Leave(object sender, EventArgs e)
        {
            _isFocused = false;
        }

        private void ListView_Enter(object sender, EventArgs e)
        {
            _isFocused = true;
        }

        /// <summary>
        /// LoadDataAsync catches its own failures, so nothing thrown while fetching escapes this
        /// async void handler.
        /// </summary>
        private async void WayBillListView_Load(object sender, EventArgs e)
        {
            await LoadDataAsync();
        }

        private void ListViewOutgoing_DrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            e.DrawDefault = true;
        }

        /// <summary>
        /// Only Status at index 6 gets an icon here. The outgoing list shows seven columns, so its
        /// hidden cells at indexes 7 to 9 are never painted.
        /// </summary>
        private void ListViewOutgoing_DrawSubItem(object sender, DrawListViewSubItemEventArgs e)
        {
            if (e.SubItem == e.Item.SubItems[6])
            {
                e.DrawDefault = false;
                e.DrawBackground();
                DrawSelection(e);
                DrawStatusSubItem(e);
            }
            else
            {
                e.DrawDefault = true;
            }
        }

        /// <summary>
        /// Any exception is shown to the user and turned into false, so ReturnTTNAsync still opens
        /// the return form, passing false, instead of stopping.
        /// </summary>
        private bool WayBillCanBeReturned(int id)
        {
            try
            {
                return Program.Utm.WayBillCanBeReturned(id, false);
            }
            catch (Exception exception)
            {
                Notification.Error(exception);
                return false;
            }
        }

        /// <summary>
        /// Returns 0 when nothing is selected; callers treat 0 as that case.
        /// </summary>
        private int GetSelectedIncomingWayBillId()
        {
            // Reads the incoming list whichever tab is visible.
            var item = GetCurrentItem(ListViewType.Incoming);
            if (item == null)
            {
                return 0;
            }

            return Convert.ToInt32(item.SubItems[11].Text);
        }

        /// <summary>
        /// Both lists share one sorter, so SortColumn and Order carry over between tabs. After
        /// sorting column 2 on one tab, clicking column 2 on the other reverses that order instead
        /// of starting ascending.
        /// </summary>
        private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Both lists use this handler, so the list to sort comes from sender.
            var listView = sender as ListView;
            if (listView == null)
            {
                return;
            }

            // Clicking the sorted column again flips the order. A new column always starts
            // ascending.
            if (e.Column == _lvwColumnSorter.SortColumn)
            {
                // Starting from another sorted column, three clicks on column 3 give ascending,
                // then descending, then ascending again.
                if (_lvwColumnSorter.Order == SortOrder.Ascending)
                {
                    _lvwColumnSorter.Order = SortOrder.Descending;
                    listView.SetSortIcon(_lvwColumnSorter.SortColumn, SortOrder.Descending);
                }
                else
                {
                    _lvwColumnSorter.Order = SortOrder.Ascending;
                    listView.SetSortIcon(_lvwColumnSorter.SortColumn, SortOrder.Ascending);
                }
            }
            else
            {
                // Switching to a new column resets the order to ascending, even if the previous
                // column was sorted descending.
                _lvwColumnSorter.SortColumn = e.Column;
                _lvwColumnSorter.Order = SortOrder.Ascending;
                listView.SetSortIcon(_lvwColumnSorter.SortColumn, SortOrder.Ascending);
            }

            // Only the clicked list is sorted. The other list keeps its current row order until it
            // is sorted again, although it shares the updated SortColumn and Order.
            listView.Sort();
        }

        private void ListViewOutgoing_SelectedIndexChanged(object sender, EventArgs e)
        {
            // MultiSelect is off, so at most one row is selected, and null means the selection was
            // cleared.
            var item = listViewOutgoing.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
            UpdateControlsForOutgoing(item);

            if (item == null)
            {
                return;
            }

            try
            {
                // The outgoing id sits at index 9, not 11, because LoadOutgoingList writes ten
                // cells; reading index 11 here would throw ArgumentOutOfRangeException.
                wayBillView.Model = Program.Utm.GetInvoice(Convert.ToInt32(item.SubItems[9].Text));
            }
            catch (EndpointNotFoundException)
            { }
        }

        /// <summary>
        /// The new tab's command state is applied first. Then the detail pane is refreshed with a
        /// new service call for that tab's selected row.
        /// </summary>
        private void TabControl_Selected(object sender, TabControlEventArgs e)
        {
            ActivatePanelForTab(e.TabPage);
            DisplayCurrentWayBillDetails(e.TabPage);
        }

        /// <summary>
        /// Act confirmation belongs to the outgoing list and is always off here. Mark commands need
        /// only a selection. Return and repeal need ConfirmStatus Confirmed or MarkedAsAccepted,
        /// and the stock query also needs a non-empty marks cell. Accept and reject stay offered
        /// until Status reaches one of the four final values.
        /// </summary>
        private void UpdateControlsForIncoming(ListViewItem item)
        {
            // Act confirmation is hidden up front, so the branches below only have to decide the
            // incoming-tab commands.
            DisableConfirmActControls();

            if (item == null)
            {
                DisableWayBillAcceptControls();
                DisableReturnControls();

                DisableRepeal();

                DisableChangeStatusControls();
                return;
            }

            // Mark commands are offered for any selected row, whatever its status.
            EnableChangeStatusControls();

            // Compares the cell text with enum names. For example, a row whose ConfirmStatus reads
            // RepealRequested or MarkedAsRejected takes the else branch and loses return and
            // repeal.
            if (item.SubItems[7].Text == InvoiceConfirmStatus.Confirmed.ToString() ||
                item.SubItems[7].Text == InvoiceConfirmStatus.MarkedAsAccepted.ToString())
            {
                EnableReturnControls();

                EnableRepeal();

                // The marks cell is "" exactly when MarksCount is 0, as set in LoadIncomingList.
                if (item.SubItems[8].Text != "")
                    Program.MainForm.EnableQueryRestBCode();
            }
            else
            {
                DisableReturnControls();
                DisableRepeal();
            }

            // For example, Status Diff, Error or MarkedAsNew keeps accept and reject offered,
            // while Accepted hides them.
            if (item.SubItems[6].Text == DocumentStatusVm.Accepted.ToString()
                || item.SubItems[6].Text == DocumentStatusVm.Rejected.ToString()
                || item.SubItems[6].Text == DocumentStatusVm.MarkedAsRejected.ToString()
                || item.SubItems[6].Text == DocumentStatusVm.MarkedAsAccepted.ToString())
            {
                DisableWayBillAcceptControls();
            }
            else
            {
                EnableWayBillAcceptControls();
            }
        }

        /// <summary>
        /// Each Enable and Disable pair keeps a main-form button in step with its context-menu
        /// item. The menu side uses Visible, so commands that do not apply vanish from the menu
        /// instead of showing greyed out.
        /// </summary>
        private void EnableRepeal()
        {
            Program.MainForm.EnableRepeal();
            RepealWBToolStripMenuItem.Visible = true;
        }

        private void DisableRepeal()
        {
            Program.MainForm.DisableRepeal();
            RepealWBToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// Also turns off the stock query, tying it to the return state.
        /// </summary>
        private void DisableReturnControls()
        {
            // Because the stock query is turned off here, every path that hides return also turns
            // it off, including a cleared selection and a switch to the outgoing tab.
            Program.MainForm.DisableReturnButton();
            Program.MainForm.DisableQueryRestBCode();
            ReturnWayBillToolStripMenuItem.Visible = false;
        }

        private void EnableReturnControls()
        {
            Program.MainForm.EnableReturnButton();
            ReturnWayBillToolStripMenuItem.Visible = true;
        }

        private void DisableWayBillAcceptControls()
        {
            Program.MainForm.DisableWayBillAcceptButtons();

            AcceptWayBillToolStripMenuItem.Visible = false;
            RejectWayBillToolStripMenuItem.Visible = false;
        }

        private void EnableWayBillAcceptControls()
        {
            Program.MainForm.EnableWayBillAcceptButtons();

            AcceptWayBillToolStripMenuItem.Visible = true;
            RejectWayBillToolStripMenuItem.Visible = true;
        }

        private void EnableChangeStatusControls()
        {
            Program.MainForm.EnableWayBillChangeStatusButtons();

            MarkAsNewToolStripMenuItem.Visible = true;
            MarkAsAcceptedToolStripMenuItem.Visible = true;
            MarkAsRejectedToolStripMenuItem.Visible = true;
        }

        private void DisableChangeStatusControls()
        {
            Program.MainForm.DisableWayBillChangeStatusButtons();

            MarkAsNewToolStripMenuItem.Visible = false;
            MarkAsAcceptedToolStripMenuItem.Visible = false;
            MarkAsRejectedToolStripMenuItem.Visible = false;
        }

        /// <summary>
        /// Every incoming-only command is cleared first. This tab offers only act confirmation, and
        /// only for rows whose Status is Diff.
        /// </summary>
        private void UpdateControlsForOutgoing(ListViewItem item)
        {
            // The incoming commands are hidden here too; otherwise the main form's buttons would
            // keep the state set for the other tab.
            DisableWayBillAcceptControls();
            DisableReturnControls();
            DisableRepeal();

            DisableChangeStatusControls();

            if (item == null)
            {
                DisableConfirmActControls();
                return;
            }

            // For example, a Status cell reading Diff offers accept and reject of the act. After
            // ConfirmAct writes DiffAccepted, the next update for that row hides them.
            if (item.SubItems[6].Text == DocumentStatusVm.Diff.ToString())
            {
                EnableConfirmActControls();
            }
            else
            {
                DisableConfirmActControls();
            }
        }

        private void DisableConfirmActControls()
        {
            Program.MainForm.DisableConfirmAct();

            AcceptActToolStripMenuItem.Visible = false;
            RejectActToolStripMenuItem.Visible = false;
        }

        private void EnableConfirmActControls()
        {
            Program.MainForm.EnableConfirmAct();

            AcceptActToolStripMenuItem.Visible = true;
            RejectActToolStripMenuItem.Visible = true;
        }

        /// <summary>
        /// The main form's buttons serve both tabs, so switching tabs swaps the panel and
        /// re-applies the command rules for that tab's current row.
        /// </summary>
        private void ActivatePanelForTab(TabPage page)
        {
            // Any tab other than the incoming page is treated as the outgoing one.
            if (page == tabPageIncoming)
            {
                Program.MainForm.ActivateWayBillsPanel();

                var item = listViewIncoming.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
                UpdateControlsForIncoming(item);
            }
            else
            {
                Program.MainForm.ActivateDiffPanel();

                var item = ListViewOutgoing.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
                UpdateControlsForOutgoing(item);
            }
        }

        /// <summary>
        /// Model becomes null when the tab has no selection or the service endpoint is not found.
        /// </summary>
        private void DisplayCurrentWayBillDetails(TabPage tabPage)
        {
            // Makes a service call on every tab change, so the pane shows the invoice as the
            // service returns it now, not anything taken from Invoices.
            InvoiceVm wayBill = tabPage == tabPageIncoming ? GetSelectedIncomingWayBill() : GetSelectedOutgoingWayBill();
            wayBillView.Model = wayBill;
        }

        /// <summary>
        /// Only the first selected row is used; both lists have MultiSelect turned off.
        /// </summary>
        private ListViewItem GetCurrentItem(ListViewType type)
        {
            return type == ListViewType.Incoming
                ? listViewIncoming.SelectedItems.Cast<ListViewItem>().FirstOrDefault()
                : ListViewOutgoing.SelectedItems.Cast<ListViewItem>().FirstOrDefault();
        }

        /// <summary>
        /// Expects an incoming row, since the id comes from SubItems[11]. The two cells change only
        /// after action returns. If it throws, the row keeps its old texts and the error is shown.
        /// The cursor is restored in every case.
        /// </summary>
        private void ManageWayBillStatus(ListViewType type, Action<int> action, DocumentStatusVm status,
            InvoiceConfirmStatus confirmStaus)
        {
            ListViewItem item = GetCurrentItem(type);
            if (item == null)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                // For example, MarkWayBillAsRejected passes a lambda that calls
                // MarkWayBillAsRejectedAndConfirmed with this id, and MarkedAsRejected is then
                // written to both cells.
                action(Convert.ToInt32(item.SubItems[11].Text));
                item.SubItems[6].Text = status.ToString();
                item.SubItems[7].Text = confirmStaus.ToString();
            }
            catch (Exception exception)
            {
                // The error is shown and then swallowed, so callers such as MarkWayBillAsNew
                // cannot tell whether the change happened.
                Notification.Error(exception);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The reject is sent at once with no dialog; the menu handler asks first. Accept and
        /// reject are hidden before the call and come back only when UpdateControlsForIncoming runs
        /// again. Only Status changes, and only after the call succeeds.
        /// </summary>
        internal void RejectWayBill()
        {
            ListViewItem item = GetCurrentItem(ListViewType.Incoming);
            if (item == null)
            {
                return;
            }

            DisableWayBillAcceptControls();

            try
            {
                Cursor = Cursors.WaitCursor;

                Program.Utm.RejectWayBillAct(Convert.ToInt32(item.SubItems[11].Text));
                // Rejected is one of the four final Status values, so the next
                // UpdateControlsForIncoming for this row keeps accept and reject hidden.
                item.SubItems[6].Text = DocumentStatusVm.Rejected.ToString();
            }
            catch (Exception exception)
            {
                Notification.Error(exception);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same flow as RejectWayBill, with no confirmation question. ConfirmStatus is left as it
        /// was.
        /// </summary>
        internal void AcceptWayBill()
        {
            ListViewItem item = GetCurrentItem(ListViewType.Incoming);
            if (item == null)
            {
                return;
            }

            DisableWayBillAcceptControls();

            try
            {
                Cursor = Cursors.WaitCursor;

                Program.Utm.AcceptWayBillAct(Convert.ToInt32(item.SubItems[11].Text));
                // Accepted is final as well, so accept and reject stay hidden when this row is
                // selected again.
                item.SubItems[6].Text = DocumentStatusVm.Accepted.ToString();
            }
            catch (Exception exception)
            {
                Notification.Error(exception);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// isAdmissionByBrand is true from the accept menu and false from the discrepancy-act menu.
        /// Accept and reject are hidden while the dialog is open and restored only on cancel. OK
        /// sets Status to Accepted; this method makes no service call itself.
        /// </summary>
        internal void DiffAct(bool isAdmissionByBrand)
        {
            ListViewItem item = GetCurrentItem(ListViewType.Incoming);
            if (item == null)
            {
                return;
            }

            // Fetches the full invoice from the service. If the result is null, the method returns
            // before hiding accept and reject, so the menu stays as it was.
            InvoiceVm wayBill = GetSelectedIncomingWayBill();
            if (wayBill == null)
            {
                return;
            }

            DisableWayBillAcceptControls();

            using (WayBillActForm form = new WayBillActForm(wayBill, isAdmissionByBrand))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Writing Accepted makes the row final, so selecting it again keeps accept and
                    // reject hidden; ConfirmStatus is left unchanged.
                    item.SubItems[6].Text = DocumentStatusVm.Accepted.ToString();
                }
                else
                {
                    EnableWayBillAcceptControls();
                }
            }
        }

        /// <summary>
        /// The act answer is addressed by WbRegId, not the list id, and true accepts it. The row
        /// becomes DiffAccepted only after the call succeeds. Cancelling the comment dialog changes
        /// nothing.
        /// </summary>
        internal void ConfirmAct()
        {
            ListViewItem item = GetCurrentItem(ListViewType.Outgoing);
            if (item == null)
            {
                return;
            }

            var wayBill = GetSelectedOutgoingWayBill();
            if (wayBill == null)
            {
                return;
            }

            // Comment is read from the form after ShowDialog returns, so the service call stays
            // inside the using block, and the form is disposed only after it.
            using (ConfirmTicketForm form = new ConfirmTicketForm())
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                try
                {
                    Cursor = Cursors.WaitCursor;

                    Program.Utm.ConfirmWayBillAct(wayBill.WbRegId, form.Comment, true);
                    // DiffAccepted is not Diff, so the act items disappear the next time
                    // UpdateControlsForOutgoing runs for this row; until then they stay visible.
                    item.SubItems[6].Text = DocumentStatusVm.DiffAccepted.ToString();
                }
                catch (Exception exception)
                {
                    Notification.Error(exception);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Mirror of ConfirmAct: it passes false and the row becomes DiffRejected.
        /// </summary>
        internal void RejectAct()
        {
            ListViewItem item = GetCurrentItem(ListViewType.Outgoing);
            if (item == null)
            {
                return;
            }

            var wayBill = GetSelectedOutgoingWayBill();
            if (wayBill == null)
            {
                return;
            }

            using (ConfirmTicketForm form = new ConfirmTicketForm())
            {
                if (form.ShowDialog() != DialogResult.OK)
                {
                    return;
                }

                try
                {
                    Cursor = Cursors.WaitCursor;

                    Program.Utm.ConfirmWayBillAct(wayBill.WbRegId, form.Comment, false);
                    // Likewise, DiffRejected removes the act commands when the row is next
                    // selected. A failed call leaves Diff in place, so they stay offered.
                    item.SubItems[6].Text = DocumentStatusVm.DiffRejected.ToString();
                }
                catch (Exception exception)
                {
                    Notification.Error(exception);
                }
                finally
                {
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Id 0 means nothing is selected. The return check runs before the form opens, and a
        /// failed check counts as false after its error is shown. OK on the form reloads both lists
        /// from the service.
        /// </summary>
        internal async void ReturnTTNAsync()
        {
            int id = GetSelectedIncomingWayBillId();
            if (id == 0)
            {
                return;
            }

            // The main form's cursor, not this control's, covers these two synchronous service
            // calls.
            Program.MainForm.Cursor = Cursors.WaitCursor;
            // Both calls run synchronously on this thread. The cursor is reset before the null
            // check, so it is not left waiting when the method returns early.
            bool canBeReturned = WayBillCanBeReturned(id);
            var wayBill = GetSelectedIncomingWayBill();
            Program.MainForm.Cursor = Cursors.Default;

            if (wayBill == null)
            {
                return;
            }

            // The result of the check is passed to the form, which opens whether or not the
            // waybill can be returned.
            using (WayBillReturnForm form = new WayBillReturnForm(wayBill, canBeReturned))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // LoadDataAsync catches its own exceptions, so the line that restores the
                    // cursor is reached even when the reload fails.
                    Cursor = Cursors.WaitCursor;
                    await LoadDataAsync();
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Chooses the list by the visible tab, so the same caller gets an incoming or an outgoing
        /// invoice depending on which tab is open.
        /// </summary>
        internal InvoiceVm GetSelectedWayBill()
        {
            return tabControl.SelectedTab == tabPageIncoming ? GetSelectedIncomingWayBill() : GetSelectedOutgoingWayBill();
        }

        /// <summary>
        /// Returns null when no row is selected or the endpoint is not found. Other service errors
        /// reach the caller.
        /// </summary>
        internal InvoiceVm GetSelectedIncomingWayBill()
        {
            ListViewItem item = GetCurrentItem(ListViewType.Incoming);

            try
            {
                // A service error other than EndpointNotFoundException propagates to callers such
                // as DiffAct and ReturnTTNAsync, which do not catch it.
                return item == null
                    ? null
                    : Program.Utm.GetInvoice(Convert.ToInt32(item.SubItems[11].Text));
            }
            catch (EndpointNotFoundException)
            {
                return null;
            }
        }

        internal InvoiceVm GetSelectedOutgoingWayBill()
        {
            ListViewItem item = GetCurrentItem(ListViewType.Outgoing);

            try
            {
                return item == null
                    ? null
                    : Program.Utm.GetInvoice(Convert.ToInt32(item.SubItems[9].Text));
            }
            catch (EndpointNotFoundException)
            {
                return null;
            }
        }

        /// <summary>
        /// Rebuilt from the cached Invoices, newest Id first, between BeginUpdate and EndUpdate so
        /// the list repaints once.
        /// </summary>
        internal void LoadOutgoingList()
        {
            ListViewOutgoing.BeginUpdate();

            ListViewOutgoing.Items.Clear();

            // Sorting by Id descending before filtering gives the same order as filtering first.
            // For Ids 5, 9 and 7, the rows appear as 9, 7, 5.
            var invoices = Invoices.OrderByDescending(x => x.Id).Where(x => x.Direction == InvoiceDirection.Outgoing);

            foreach (InvoiceListItemVm listItem in invoices)
            {
                // Index 9 holds the Id, past the seven columns, and indexes 7 and 8 are hidden
                // too; the handlers read SubItems[9]. Index 6 carries Status and appears under the
                // "Подтвержден" header. Id is formatted with "D" as plain digits so
                // Convert.ToInt32 reads it back. A null SentOn gives an empty cell.
                string[] actualItems = new string[]
                {
                    listItem.Number,
                    listItem.CreatedOn.ToShortDateString(),
                    listItem.ShippedOn.ToShortDateString(),
                    listItem.Consignee,
                    listItem.Total.ToString("N", CultureInfo.CurrentUICulture),
                    listItem.SentOn?.ToShortDateString(),
                    listItem.Status.ToString(),
                    listItem.UtmDocId.ToString(),
                    listItem.UnloadingPoint,
                    listItem.Id.ToString("D")
                };
                // The first string becomes the item's text and the rest its sub-items, so each
                // array index equals the SubItems index the handlers read.
                var item = new ListViewItem(actualItems);
                ListViewOutgoing.Items.Add(item);
            }

            ListViewOutgoing.EndUpdate();
        }

        internal void LoadIncomingList()
        {
            listViewIncoming.BeginUpdate();

            listViewIncoming.Items.Clear();

            // Same newest-first order as the outgoing list; only rows whose Direction is Incoming
            // are taken from the shared cache.
            var invoices = Invoices.OrderByDescending(x => x.Id).Where(x => x.Direction == InvoiceDirection.Incoming);

            foreach (InvoiceListItemVm listItem in invoices)
            {
                // Index 11 holds the Id, past the eleven columns, so it is never shown; the
                // handlers read the row's id back from SubItems[11]. Index 6 is Status, 7
                // ConfirmStatus and 8 the marks count. Reordering this array breaks the drawing,
                // the command rules and every service call.
                string[] actualItems = new string[]
                {
                    listItem.Number,
                    listItem.CreatedOn.ToShortDateString(),
                    listItem.ShippedOn.ToShortDateString(),
                    listItem.Sender,
                    listItem.Total.ToString("N", CultureInfo.CurrentUICulture),
                    listItem.ReceivedOn?.ToShortDateString(),
                    listItem.Status.ToString(),
                    listItem.ConfirmStatus.ToString(),
                    listItem.MarksCount == 0 ? "" : listItem.MarksCount.ToString(),
                    listItem.UtmDocId.ToString(),
                    listItem.UnloadingPoint,
                    listItem.Id.ToString("D")
                };
                var item = new ListViewItem(actualItems);
                listViewIncoming.Items.Add(item);
            }

            listViewIncoming.EndUpdate();
        }

        internal async Task LoadDataAsync()
        {
            // Disabled during the reload so no row can be picked while the lists are rebuilt.
            listViewIncoming.Enabled = false;
            ListViewOutgoing.Enabled = false;

            // Any failure while fetching or filling is swallowed. If the fetch fails, the lists
            // keep their earlier rows. They are re-enabled below either way.
            try
            {
                // The await covers only the count request. The page loop after it has no further
                // awaits, so both lists stay disabled until every page has arrived.
                await GetWayBillsListAsync();

                LoadIncomingList();
                LoadOutgoingList();
            }
            catch (Exception)
            {
                // ignored
            }

            listViewIncoming.Enabled = true;
            ListViewOutgoing.Enabled = true;
        }

        public async Task GetWayBillsListAsync()
        {
            // 0 is sent when the control was built without company info.
            int companyId = _companyInfo?.Id ?? 0;
            int total = await Program.Utm.GetInvoiceListCountByCompanyAsync(companyId);

            // Cleared only after the count call returns, so a failing count keeps the previous
            // list. A page that fails partway leaves the list partly filled.
            Invoices.Clear();

            // Pages of 100 from offset 0 up to total. For example, a total of 250 fetches offsets
            // 0, 100 and 200. A total of 0 fetches nothing and leaves the list empty.
            for (int i = 0; i < total; i += 100)
            {
                // Each page is turned into a list with ToList before its items are added. A page
                // shorter than 100 does not end the loop; only i reaching total does, so a total
                // of 250 always means three calls.
                var invoices = Program.Utm.GetInvoiceList(i, 100, companyId).ToList();
                foreach (InvoiceListItemVm invoice in invoices)
                {
                    Invoices.Add(invoice);
                }
            }
        }

        /// <summary>
        /// Called when this section becomes active. It re-applies panel and command state for the
        /// current tab.
        /// </summary>
        public void OnSelected()
        {
            // Follows the same path as a tab switch, minus the detail refresh, so the main form's
            // buttons match the selection left on the current tab.
            ActivatePanelForTab(tabControl.SelectedTab);
        }

        public void OnDeselected()
        {
            // Only the main form's panels are hidden. The context-menu Visible flags keep their
            // last state until a selection or tab change updates them.
            Program.MainForm.HideWayBillPanels();
        }

        /// <summary>
        /// Runs only on the incoming tab and after a yes. Only ConfirmStatus changes, to
        /// RepealRequested, and only after the call succeeds; Status stays as it was.
        /// </summary>
        public void RequestRepealWB()
        {
            // Checked before anything else, so on the outgoing tab this does nothing, even if the
            // incoming list still has a selected row.
            if (tabControl.SelectedTab != tabPageIncoming)
            {
                return;
            }

            ListViewItem item = GetCurrentItem(ListViewType.Incoming);
            if (item == null)
            {
                return;
            }

            // Only an explicit No cancels.
            if (Notification.Question("Отменить проведение накладной?", "Отмена проведения накладной") == DialogResult.No)
            {
                return;
            }

            try
            {
                Cursor = Cursors.WaitCursor;

                Program.Utm.RequestRepealWB(Convert.ToInt32(item.SubItems[11].Text));
                // RepealRequested is neither Confirmed nor MarkedAsAccepted, so the next
                // UpdateControlsForIncoming for this row hides return and repeal, and the confirm
                // column then shows the repeal icon.
                item.SubItems[7].Text = InvoiceConfirmStatus.RepealRequested.ToString();
            }
            catch (Exception exception)
            {
                Notification.Error(exception);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Overwrites both Status and ConfirmStatus. MarkedAsNew has no icon in either column, so
        /// both cells draw blank.
        /// </summary>
        public void MarkWayBillAsNew()
        {
            if (tabControl.SelectedTab != tabPageIncoming)
            {
                return;
            }

            // MarkedAsNew is neither a final Status nor a returnable ConfirmStatus. When the row
            // is selected again, accept and reject reappear while return and repeal stay hidden;
            // the menu itself is not refreshed here.
            ManageWayBillStatus(ListViewType.Incoming, id => Program.Utm.MarkWayBillAsNew(id),
                DocumentStatusVm.MarkedAsNew,
                InvoiceConfirmStatus.MarkedAsNew);
        }

        /// <summary>
        /// With ConfirmStatus MarkedAsAccepted, return and repeal become available just as for
        /// Confirmed.
        /// </summary>
        public void MarkWayBillAsAccepted()
        {
            if (tabControl.SelectedTab != tabPageIncoming)
            {
                return;
            }

            // Afterwards, Status MarkedAsAccepted is final, so accept and reject are hidden when
            // the row is selected again, and both columns draw the blue check.
            ManageWayBillStatus(ListViewType.Incoming, id => Program.Utm.MarkWayBillAsAcceptedAndConfirmed(id),
                DocumentStatusVm.MarkedAsAccepted, InvoiceConfirmStatus.MarkedAsAccepted);
        }

        public void MarkWayBillAsRejected()
        {
            if (tabControl.SelectedTab != tabPageIncoming)
            {
                return;
            }

            // MarkedAsRejected is a final Status but not a returnable ConfirmStatus, so selecting
            // the row again hides accept, reject, return and repeal. The status column draws the
            // red cross, while the confirm column draws the blue check.
            ManageWayBillStatus(ListViewType.Incoming, id => Program.Utm.MarkWayBillAsRejectedAndConfirmed(id),
                DocumentStatusVm.MarkedAsRejected, InvoiceConfirmStatus.MarkedAsRejected);
        }

        /// <summary>
        /// Stock queries are sent only if a licence is found for the key's Inn and FsrarId.
        /// Otherwise the subscription form opens and nothing is sent. One request goes out per
        /// position with at least one mark, and a failure stops the remaining positions.
        /// </summary>
        internal void RequestQueryRestBCode()
        {
            UtmRegInfoVm regInfo = null;

            // Fetched before the registration info, but used only in the licensed branch. It is
            // null when nothing is selected or the endpoint is not found.
            InvoiceVm wb = GetSelectedIncomingWayBill();

            try
            {
                // A failure here ends the method with a message box, before any licence check or
                // question.
                regInfo = Program.Utm.GetUtmRegInfo();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Ошибка получения UtmRegInfo - \n " + ex.Message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Null fields are logged as "нулл" so the line still shows which ones were missing.
            LoggerService.WriteLogToFile($"\tregInfo: {regInfo.FsrarId ?? "нулл"}|{regInfo.Inn ?? "нулл"}|{regInfo.Kpp ?? "нулл"}",
            LevelOfLogging.Info, 1);

            if (!LicenseService.CheckLicense(regInfo.Inn, regInfo.FsrarId))
            {
                // The form is shown modally and then disposed. Whatever it returns, no stock query
                // is sent on this call.
                using (SubscriptionForm form = new SubscriptionForm(regInfo.Inn, regInfo.FsrarId))
                {
                    form.ShowDialog();
                }
            }
            else
            {
                // Only an explicit No cancels; Yes sends the requests without any further check.
                if (MessageBox.Show("Запросить в ЕГАИС остатков на 3-м регистре для активного ключа?\nПроцесс может занять длительное время",
                        @"Подтверждение", MessageBoxButtons.YesNo, MessageBoxIcon.Question) ==
                    DialogResult.No)
                {
                    return;
                }

                // Uses the main form's cursor, and the finally below resets it whether the loop
                // finishes or stops at a failing position.
                Program.MainForm.Cursor = Cursors.WaitCursor;

                try
                {
                    // For example, positions whose Marks lengths are 0, 3 and 1 produce two
                    // requests, for the second and third positions. Each request is sent with
                    // _companyInfo.Id and that position's InformBRegId.
                    foreach (PositionVm item in wb.Positions)
                    {
                        if (item.Marks.Length > 0)
                            Program.Utm.RequestQueryRestBCodeByInformBRegId(_companyInfo.Id, item.InformBRegId);
                    }
                }
                catch (Exception exception)
                {
                    Notification.Error(exception);
                }
                finally
                {
                    Program.MainForm.Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Returns the live list itself, not a copy; every reload clears and refills it.
        /// </summary>
        internal List<InvoiceListItemVm> GetCurInvList()
        {
            return Invoices;
        }

        /// <summary>
        /// components owns the context menu, which InitializeComponent creates with it. The child
        /// controls are disposed by base.Dispose through the Controls collection.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the tabs sit in the top panel of a horizontal split, and wayBillView
        /// in the bottom one. The incoming page is added first, so SelectedIndex 0 is the incoming
        /// tab. Both lists get the same context menu and the same ColumnClick, Enter and Leave
        /// handlers. Their header order must match the cell arrays in LoadIncomingList and
        /// LoadOutgoingList, which give indexes 0 to 10 and 0 to 6 as the visible columns.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            splitContainerRight = new SplitContainer();
            tabControl = new TabControl();
            tabPageIncoming = new TabPage();
            listViewIncoming = new ListView();
            columnHeaderNumber = new ColumnHeader();
            columnHeaderCreatedOn = new ColumnHeader();
            columnHeaderShippedOn = new ColumnHeader();
            columnHeaderSender = new ColumnHeader();
            columnHeaderSumm = new ColumnHeader();
            columnHeaderReceivedOn = new ColumnHeader();
            columnHeaderStatus = new ColumnHeader();
            columnHeaderConfirm = new ColumnHeader();
            columnHeaderMarksCount = new ColumnHeader();
            columnHeaderUtmDocId = new ColumnHeader();
            columnHeaderUnload = new ColumnHeader();
            contextMenuStrip = new ContextMenuStrip(components);
            AcceptWayBillToolStripMenuItem = new ToolStripMenuItem();
            RejectWayBillToolStripMenuItem = new ToolStripMenuItem();
            DiffActToolStripMenuItem = new ToolStripMenuItem();
            ReturnWayBillToolStripMenuItem = new ToolStripMenuItem();
            AcceptActToolStripMenuItem = new ToolStripMenuItem();
            RejectActToolStripMenuItem = new ToolStripMenuItem();
            RepealWBToolStripMenuItem = new ToolStripMenuItem();
            MarkAsNewToolStripMenuItem = new ToolStripMenuItem();
            MarkAsAcceptedToolStripMenuItem = new ToolStripMenuItem();
            MarkAsRejectedToolStripMenuItem = new ToolStripMenuItem();
            tabPageOutgoing = new TabPage();
            listViewOutgoing = new ListView();
            columnHeaderNumberOut = new ColumnHeader();
            columnHeaderCreatedOnOut = new ColumnHeader();
            columnHeaderShippedOnOut = new ColumnHeader();
            columnHeaderConsigneeOut = new ColumnHeader();
            columnHeaderSummOut = new ColumnHeader();
            columnHeaderSentOnOut = new ColumnHeader();
            columnHeaderConfirmOut = new ColumnHeader();
            wayBillView = new WayBillView();
            ((ISupportInitialize)splitContainerRight).BeginInit();
            splitContainerRight.Panel1.SuspendLayout();
            splitContainerRight.Panel2.SuspendLayout();
            splitContainerRight.SuspendLayout();
            tabControl.SuspendLayout();
            tabPageIncoming.SuspendLayout();
            contextMenuStrip.SuspendLayout();
            tabPageOutgoing.SuspendLayout();
            SuspendLayout();
            // 
            // splitContainerRight
            // 
            splitContainerRight.Dock = DockStyle.Fill;
            splitContainerRight.Location = new Point(0, 0);
            splitContainerRight.Margin = new Padding(3, 2, 3, 2);
            splitContainerRight.Name = "splitContainerRight";
            splitContainerRight.Orientation = Orientation.Horizontal;
            splitContainerRight.Panel1.Controls.Add(tabControl);
            splitContainerRight.Panel2.Controls.Add(wayBillView);
            splitContainerRight.Size = new Size(1011, 750);
            splitContainerRight.SplitterDistance = 262;
            splitContainerRight.TabIndex = 1;
            // 
            // tabControl
            // 
            tabControl.Controls.Add(tabPageIncoming);
            tabControl.Controls.Add(tabPageOutgoing);
            tabControl.Dock = DockStyle.Fill;
            tabControl.Location = new Point(0, 0);
            tabControl.Margin = new Padding(4);
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.Size = new Size(1011, 262);
            tabControl.TabIndex = 1;
            tabControl.Selected += TabControl_Selected;
            // 
            // tabPageIncoming
            // 
            tabPageIncoming.Controls.Add(listViewIncoming);
            tabPageIncoming.Location = new Point(4, 25);
            tabPageIncoming.Margin = new Padding(4);
            tabPageIncoming.Name = "tabPageIncoming";
            tabPageIncoming.Padding = new Padding(4);
            tabPageIncoming.Size = new Size(1003, 233);
            tabPageIncoming.TabIndex = 0;
            tabPageIncoming.Text = "Принятые";
            tabPageIncoming.UseVisualStyleBackColor = true;
            // 
            // listViewIncoming
            // 
            listViewIncoming.Columns.AddRange(new ColumnHeader[]
            {
                columnHeaderNumber,
                columnHeaderCreatedOn,
                columnHeaderShippedOn,
                columnHeaderSender,
                columnHeaderSumm,
                columnHeaderReceivedOn,
                columnHeaderStatus,
                columnHeaderConfirm,
                columnHeaderMarksCount,
                columnHeaderUtmDocId,
                columnHeaderUnload
            });
            listViewIncoming.ContextMenuStrip = contextMenuStrip;
            listViewIncoming.Dock = DockStyle.Fill;
            listViewIncoming.FullRowSelect = true;
            listViewIncoming.GridLines = true;
            listViewIncoming.HideSelection = false;
            listViewIncoming.Location = new Point(4, 4);
            listViewIncoming.Margin = new Padding(3, 2, 3, 2);
            listViewIncoming.MultiSelect = false;
            listViewIncoming.Name = "listViewIncoming";
            listViewIncoming.OwnerDraw = true;
            listViewIncoming.Size = new Size(995, 225);
            listViewIncoming.TabIndex = 0;
            listViewIncoming.UseCompatibleStateImageBehavior = false;
            listViewIncoming.View = View.Details;
            listViewIncoming.ColumnClick += ListView_ColumnClick;
            listViewIncoming.DrawColumnHeader += ListViewIncoming_DrawColumnHeader;
            listViewIncoming.DrawSubItem += ListViewIncoming_DrawSubItem;
            listViewIncoming.SelectedIndexChanged += ListViewIncoming_SelectedIndexChanged;
            listViewIncoming.Enter += ListView_Enter;
            listViewIncoming.Leave += ListView_Leave;
            // 
            // columnHeaderNumber
            // 
            columnHeaderNumber.Tag = "";
            columnHeaderNumber.Text = "Номер";
            columnHeaderNumber.Width = 95;
            // 
            // columnHeaderCreatedOn
            // 
            columnHeaderCreatedOn.Tag = "DateTime";
            columnHeaderCreatedOn.Text = "Создан";
            columnHeaderCreatedOn.Width = 83;
            // 
            // columnHeaderShippedOn
            // 
            columnHeaderShippedOn.Tag = "DateTime";
            columnHeaderShippedOn.Text = "Поставка";
            columnHeaderShippedOn.Width = 83;
            // 
            // columnHeaderSender
            // 
            columnHeaderSender.Text = "Отправитель";
            columnHeaderSender.Width = 197;
            // 
            // columnHeaderSumm
            // 
            columnHeaderSumm.Tag = "Decimal";
            columnHeaderSumm.Text = "Сумма";
            columnHeaderSumm.TextAlign = HorizontalAlignment.Right;
            columnHeaderSumm.Width = 80;
            // 
            // columnHeaderReceivedOn
            // 
            columnHeaderReceivedOn.Tag = "DateTime";
            columnHeaderReceivedOn.Text = "Получено";
            columnHeaderReceivedOn.Width = 83;
            // 
            // columnHeaderStatus
            // 
            columnHeaderStatus.Text = "Статус";
            columnHeaderStatus.Width = 73;
            // 
            // columnHeaderConfirm
            // 
            columnHeaderConfirm.Text = "Подтвержден";
            columnHeaderConfirm.Width = 54;
            // 
            // columnHeaderMarksCount
            // 
            columnHeaderMarksCount.Text = "Кол-во марок";
            columnHeaderMarksCount.TextAlign = HorizontalAlignment.Center;
            columnHeaderMarksCount.Width = 88;
            // 
            // columnHeaderUtmDocId
            // 
            columnHeaderUtmDocId.Tag = "Int";
            columnHeaderUtmDocId.Text = "Номер в УТМ";
            columnHeaderUtmDocId.Width = 102;
            // 
            // columnHeaderUnload
            // 
            columnHeaderUnload.Text = "Разгрузка";
            columnHeaderUnload.Width = 380;
            // 
            // contextMenuStrip
            // 
            contextMenuStrip.ImageScalingSize = new Size(20, 20);
            contextMenuStrip.Items.AddRange(new ToolStripItem[]
            {
                AcceptWayBillToolStripMenuItem,
                RejectWayBillToolStripMenuItem,
                DiffActToolStripMenuItem,
                ReturnWayBillToolStripMenuItem,
                AcceptActToolStripMenuItem,
                RejectActToolStripMenuItem,
                RepealWBToolStripMenuItem,
                MarkAsNewToolStripMenuItem,
                MarkAsAcceptedToolStripMenuItem,
                MarkAsRejectedToolStripMenuItem
            });
            contextMenuStrip.Name = "contextMenuStrip";
            contextMenuStrip.Size = new Size(324, 244);
            // 
            // AcceptWayBillToolStripMenuItem
            // 
            AcceptWayBillToolStripMenuItem.Name = "AcceptWayBillToolStripMenuItem";
            AcceptWayBillToolStripMenuItem.Size = new Size(323, 24);
            AcceptWayBillToolStripMenuItem.Text = "Принять";
            AcceptWayBillToolStripMenuItem.Click += AcceptWayBillToolStripMenuItem_Click;
            // 
            // RejectWayBillToolStripMenuItem
            // 
            RejectWayBillToolStripMenuItem.Name = "RejectWayBillToolStripMenuItem";
            RejectWayBillToolStripMenuItem.Size = new Size(323, 24);
            RejectWayBillToolStripMenuItem.Text = "Отклонить";
            RejectWayBillToolStripMenuItem.Click += RejectWayBillToolStripMenuItem_Click;
            // 
            // DiffActToolStripMenuItem
            // 
            DiffActToolStripMenuItem.Name = "DiffActToolStripMenuItem";
            DiffActToolStripMenuItem.Size = new Size(323, 24);
            DiffActToolStripMenuItem.Text = "Акт расхождения...";
            DiffActToolStripMenuItem.Visible = false;
            DiffActToolStripMenuItem.Click += DiffActToolStripMenuItem_Click;
            // 
            // ReturnWayBillToolStripMenuItem
            // 
            ReturnWayBillToolStripMenuItem.Name = "ReturnWayBillToolStripMenuItem";
            ReturnWayBillToolStripMenuItem.Size = new Size(323, 24);
            ReturnWayBillToolStripMenuItem.Text = "Возврат...";
            ReturnWayBillToolStripMenuItem.Click += ReturnWayBillToolStripMenuItem_Click;
            // 
            // AcceptActToolStripMenuItem
            // 
            AcceptActToolStripMenuItem.Name = "AcceptActToolStripMenuItem";
            AcceptActToolStripMenuItem.Size = new Size(323, 24);
            AcceptActToolStripMenuItem.Text = "Принять акт";
            AcceptActToolStripMenuItem.Click += AcceptActToolStripMenuItem_Click;
            // 
            // RejectActToolStripMenuItem
            // 
            RejectActToolStripMenuItem.Name = "RejectActToolStripMenuItem";
            RejectActToolStripMenuItem.Size = new Size(323, 24);
            RejectActToolStripMenuItem.Text = "Отклонить акт";
            RejectActToolStripMenuItem.Click += RejectActToolStripMenuItem_Click;
            // 
            // RepealWBToolStripMenuItem
            // 
            RepealWBToolStripMenuItem.Name = "RepealWBToolStripMenuItem";
            RepealWBToolStripMenuItem.Size = new Size(323, 24);
            RepealWBToolStripMenuItem.Text = "Отменить проведение накладной...";
            RepealWBToolStripMenuItem.Click += RepealWBToolStripMenuItem_Click;
            // 
            // MarkAsNewToolStripMenuItem
            // 
            MarkAsNewToolStripMenuItem.Name = "MarkAsNewToolStripMenuItem";
            MarkAsNewToolStripMenuItem.Size = new Size(323, 24);
            MarkAsNewToolStripMenuItem.Text = "Пометить новой";
            MarkAsNewToolStripMenuItem.Click += MarkAsNewToolStripMenuItem_Click;
            // 
            // MarkAsAcceptedToolStripMenuItem
            // 
            MarkAsAcceptedToolStripMenuItem.Name = "MarkAsAcceptedToolStripMenuItem";
            MarkAsAcceptedToolStripMenuItem.Size = new Size(323, 24);
            MarkAsAcceptedToolStripMenuItem.Text = "Пометить принятой";
            MarkAsAcceptedToolStripMenuItem.Click += MarkAsAcceptedToolStripMenuItem_Click;
            // 
            // MarkAsRejectedToolStripMenuItem
            // 
            MarkAsRejectedToolStripMenuItem.Name = "MarkAsRejectedToolStripMenuItem";
            MarkAsRejectedToolStripMenuItem.Size = new Size(323, 24);
            MarkAsRejectedToolStripMenuItem.Text = "Пометить отклонённой";
            MarkAsRejectedToolStripMenuItem.Click += MarkAsRejectedToolStripMenuItem_Click;
            // 
            // tabPageOutgoing
            // 
            tabPageOutgoing.Controls.Add(listViewOutgoing);
            tabPageOutgoing.Location = new Point(4, 25);
            tabPageOutgoing.Margin = new Padding(4);
            tabPageOutgoing.Name = "tabPageOutgoing";
            tabPageOutgoing.Padding = new Padding(4);
            tabPageOutgoing.Size = new Size(1003, 233);
            tabPageOutgoing.TabIndex = 1;
            tabPageOutgoing.Text = "Возвратные";
            tabPageOutgoing.UseVisualStyleBackColor = true;
            // 
            // listViewOutgoing
            // 
            listViewOutgoing.Columns.AddRange(new ColumnHeader[]
            {
                columnHeaderNumberOut,
                columnHeaderCreatedOnOut,
                columnHeaderShippedOnOut,
                columnHeaderConsigneeOut,
                columnHeaderSummOut,
                columnHeaderSentOnOut,
                columnHeaderConfirmOut
            });
            listViewOutgoing.ContextMenuStrip = contextMenuStrip;
            listViewOutgoing.Dock = DockStyle.Fill;
            listViewOutgoing.FullRowSelect = true;
            listViewOutgoing.GridLines = true;
            listViewOutgoing.HideSelection = false;
            listViewOutgoing.Location = new Point(4, 4);
            listViewOutgoing.Margin = new Padding(3, 2, 3, 2);
            listViewOutgoing.MultiSelect = false;
            listViewOutgoing.Name = "listViewOutgoing";
            listViewOutgoing.OwnerDraw = true;
            listViewOutgoing.Size = new Size(995, 225);
            listViewOutgoing.TabIndex = 1;
            listViewOutgoing.UseCompatibleStateImageBehavior = false;
            listViewOutgoing.View = View.Details;
            listViewOutgoing.ColumnClick += ListView_ColumnClick;
            listViewOutgoing.DrawColumnHeader += ListViewOutgoing_DrawColumnHeader;
            listViewOutgoing.DrawSubItem += ListViewOutgoing_DrawSubItem;
            listViewOutgoing.SelectedIndexChanged += ListViewOutgoing_SelectedIndexChanged;
            listViewOutgoing.Enter += ListView_Enter;
            listViewOutgoing.Leave += ListView_Leave;
            // 
            // columnHeaderNumberOut
            // 
            columnHeaderNumberOut.Tag = "";
            columnHeaderNumberOut.Text = "Номер";
            columnHeaderNumberOut.Width = 95;
            // 
            // columnHeaderCreatedOnOut
            // 
            columnHeaderCreatedOnOut.Tag = "DateTime";
            columnHeaderCreatedOnOut.Text = "Создан";
            columnHeaderCreatedOnOut.Width = 83;
            // 
            // columnHeaderShippedOnOut
            // 
            columnHeaderShippedOnOut.Tag = "DateTime";
            columnHeaderShippedOnOut.Text = "Поставка";
            columnHeaderShippedOnOut.Width = 83;
            // 
            // columnHeaderConsigneeOut
            // 
            columnHeaderConsigneeOut.Text = "Получатель";
            columnHeaderConsigneeOut.Width = 197;
            // 
            // columnHeaderSummOut
            // 
            columnHeaderSummOut.Tag = "Decimal";
            columnHeaderSummOut.Text = "Сумма";
            columnHeaderSummOut.TextAlign = HorizontalAlignment.Right;
            columnHeaderSummOut.Width = 80;
            // 
            // columnHeaderSentOnOut
            // 
            columnHeaderSentOnOut.Tag = "DateTime";
            columnHeaderSentOnOut.Text = "Отправлено";
            columnHeaderSentOnOut.Width = 83;
            // 
            // columnHeaderConfirmOut
            // 
            columnHeaderConfirmOut.Text = "Подтвержден";
            columnHeaderConfirmOut.Width = 73;
            // 
            // wayBillView
            // 
            wayBillView.Dock = DockStyle.Fill;
            wayBillView.Location = new Point(0, 0);
            wayBillView.Margin = new Padding(3, 2, 3, 2);
            wayBillView.Name = "wayBillView";
            wayBillView.Size = new Size(1011, 484);
            wayBillView.TabIndex = 0;
            // 
            // WayBillListView
            // 
            AutoScaleDimensions = new SizeF(8F, 16F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(splitContainerRight);
            DoubleBuffered = true;
            Margin = new Padding(3, 2, 3, 2);
            Name = "WayBillListView";
            Size = new Size(1011, 750);
            Load += WayBillListView_Load;
            splitContainerRight.Panel1.ResumeLayout(false);
            splitContainerRight.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainerRight).EndInit();
            splitContainerRight.ResumeLayout(false);
            tabControl.ResumeLayout(false);
            tabPageIncoming.ResumeLayout(false);
            contextMenuStrip.ResumeLayout(false);
            tabPageOutgoing.ResumeLayout(false);
            ResumeLayout(false);
        }

        /// <summary>
        /// components is the container that Dispose releases, together with the context menu it
        /// holds.
        /// </summary>
        private IContainer components;
        private WayBillView wayBillView;
        private SplitContainer splitContainerRight;
        private ListView listViewIncoming;
        private ListView listViewOutgoing;
        /// <summary>
        /// One instance serves both lists, so its items' Visible flags decide what a right-click
        /// shows in either list.
        /// </summary>
        private ContextMenuStrip contextMenuStrip;
        private ToolStripMenuItem AcceptWayBillToolStripMenuItem;
        private ToolStripMenuItem RejectWayBillToolStripMenuItem;
        private ToolStripMenuItem DiffActToolStripMenuItem;
        private ToolStripMenuItem AcceptActToolStripMenuItem;
        private ToolStripMenuItem RejectActToolStripMenuItem;
        private ToolStripMenuItem ReturnWayBillToolStripMenuItem;
        private ColumnHeader columnHeaderReceivedOn;
        private ColumnHeader columnHeaderUtmDocId;
        private ColumnHeader columnHeaderNumber;
        private ColumnHeader columnHeaderCreatedOn;
        private ColumnHeader columnHeaderShippedOn;
        private ColumnHeader columnHeaderSender;
        private ColumnHeader columnHeaderSumm;
        private ColumnHeader columnHeaderStatus;
        private ColumnHeader columnHeaderConfirm;
        private ColumnHeader columnHeaderUnload;
        private ColumnHeader columnHeaderNumberOut;
        private ColumnHeader columnHeaderCreatedOnOut;
        private ColumnHeader columnHeaderShippedOnOut;
        private ColumnHeader columnHeaderConsigneeOut;
        private ColumnHeader columnHeaderSummOut;
        private ColumnHeader columnHeaderSentOnOut;
        private ColumnHeader columnHeaderConfirmOut;
        private TabControl tabControl;
        private TabPage tabPageIncoming;
        private TabPage tabPageOutgoing;
        private ToolStripMenuItem RepealWBToolStripMenuItem;
        private ToolStripMenuItem MarkAsNewToolStripMenuItem;
        private ToolStripMenuItem MarkAsAcceptedToolStripMenuItem;
        private ToolStripMenuItem MarkAsRejectedToolStripMenuItem;
        private ColumnHeader columnHeaderMarksCount;
    }
}
