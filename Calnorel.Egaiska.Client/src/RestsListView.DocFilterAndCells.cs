using Calnorel.Egaiska.Client.Forms.Marks;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Controls;

namespace Calnorel.Egaiska.Client
{
    public partial class RestsListView : UserControl, ISectionSelectable, IKeyboardListener
    {
        #region Фильтры для Документов

        // строка фильтра
        internal void SetDocFilter()
        {
            var dataList = _DocList.ToList();
            //Дата начало
            dataList = dataList.Where(x => x.CreatedOn >= DateTime.MinValue).ToList();
            // The start bound uses the start of the picked day, and the end bound compares only the
            // calendar date of CreatedOn. With the end picker at midnight of a day, a document
            // created at 15:30 that day becomes 00:00 and still passes.
            dataList = dataList.Where(x => x.CreatedOn >= BegindateTimePicker.Value.Date && new DateTime(x.CreatedOn.Year, x.CreatedOn.Month, x.CreatedOn.Day) <= EnddateTimePicker.Value).ToList();
            //Статус документов
            if (DocStatusesBox.SelectedIndex != 0)
            {
                // Indexes follow the order of the combo box items, and index 0 means no filter.
                // The status, type and reason filters all narrow the same list, so they combine as
                // AND.
                if (DocStatusesBox.SelectedIndex == 1)
                    dataList = dataList.Where(x => x.Status == DocumentStatusVm.Accepted).ToList();
                // One choice covers both Error and Rejected.
                if (DocStatusesBox.SelectedIndex == 2)
                    dataList = dataList.Where(x => x.Status == DocumentStatusVm.Error || x.Status == DocumentStatusVm.Rejected).ToList();
                if (DocStatusesBox.SelectedIndex == 3)
                    dataList = dataList.Where(x => x.Status == DocumentStatusVm.New).ToList();
            }
            //Типы документов
            if (DocumentTypecomboBox.SelectedIndex != 0)
            {
                if (DocumentTypecomboBox.SelectedIndex == 1)
                    dataList = dataList.Where(x => x.DocType == DocumentTypeVm.ActWriteOffShopV2).ToList();
                // One choice covers both the V2 and V3 write-off acts.
                if (DocumentTypecomboBox.SelectedIndex == 2)
                    dataList = dataList.Where(x => x.DocType == DocumentTypeVm.ActWriteOffV2 || x.DocType == DocumentTypeVm.ActWriteOffV3).ToList();
                if (DocumentTypecomboBox.SelectedIndex == 3)
                    dataList = dataList.Where(x => x.DocType == DocumentTypeVm.TransferToShop).ToList();
                if (DocumentTypecomboBox.SelectedIndex == 4)
                    dataList = dataList.Where(x => x.DocType == DocumentTypeVm.TransferFromShop).ToList();
            }
            //Причина списания
            if (DocWriteOffReasonsBox.SelectedIndex != 0)
            {
                // Reasons match only by exact, case-sensitive string equality, so these strings
                // must equal the stored values character for character.
                if (DocWriteOffReasonsBox.SelectedIndex == 1)
                    dataList = dataList.Where(x => x.WriteOffReason == "Реализация").ToList();
                if (DocWriteOffReasonsBox.SelectedIndex == 2)
                    dataList = dataList.Where(x => x.WriteOffReason == "Пересортица").ToList();
                if (DocWriteOffReasonsBox.SelectedIndex == 3)
                    dataList = dataList.Where(x => x.WriteOffReason == "Недостача").ToList();
                if (DocWriteOffReasonsBox.SelectedIndex == 4)
                    dataList = dataList.Where(x => x.WriteOffReason == "Уценка").ToList();
                if (DocWriteOffReasonsBox.SelectedIndex == 5)
                    dataList = dataList.Where(x => x.WriteOffReason == "Порча").ToList();
                if (DocWriteOffReasonsBox.SelectedIndex == 6)
                    dataList = dataList.Where(x => x.WriteOffReason == "Потери").ToList();
                if (DocWriteOffReasonsBox.SelectedIndex == 7)
                    dataList = dataList.Where(x => x.WriteOffReason == "Проверки").ToList();
                if (DocWriteOffReasonsBox.SelectedIndex == 8)
                    dataList = dataList.Where(x => x.WriteOffReason == "Арест").ToList();
                if (DocWriteOffReasonsBox.SelectedIndex == 9)
                    dataList = dataList.Where(x => x.WriteOffReason == "Иныецели").ToList();
            }

            // The grid gets a fresh array, and _DocList itself is never changed.
            dataGridViewDocs.DataSource = dataList.ToArray();
        }

        // Сброс фильтра
        internal void ResetDocFilter()
        {
            EnddateTimePicker.Value = DateTime.Today;
            DocStatusesBox.SelectedIndex = 0;
            DocumentTypecomboBox.SelectedIndex = 0;
            DocWriteOffReasonsBox.SelectedIndex = 0;

            // Each SelectedIndex change above fires its SelectedIndexChanged handler and reruns
            // SetDocFilter. This line then replaces that result with the whole list. The start
            // date is not reset, so it applies again on the next filter change.
            dataGridViewDocs.DataSource = _DocList.ToArray(); //и обнуляем фильтр
        }

        // Кнопка сброса фильтра
        private void offFilterButtonDocs_Click(object sender, EventArgs e)
        {
            ResetDocFilter();
        }

        private void DocStatusesBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetDocFilter();
        }

        private void DocumentTypecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetDocFilter();
        }

        private void DocWriteOffReasonsBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetDocFilter();
        }

        private void BegindateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            SetDocFilter();
        }

        private void EnddateTimePicker_ValueChanged(object sender, EventArgs e)
        {
            SetDocFilter();
        }

        private void RestsStoreOrTypecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetRestsStoreFilter();
        }

        private void RestsShopOrderTypecomboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetShopFilter();
        }

        /// <summary>
        /// Получить даные о новых марках из полученных от ФСРАР Приходных документов
        /// </summary>
        /// <param name="isShowDialog"></param>
        internal async Task FillNewMarksFromInvoicesAsync(bool isShowDialog)
        {
            try
            {
                await Program.Utm.FillNewMarksFromInvoicesByCompanyAsync(_companyInfo.Id);
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
                return;
            }
            finally
            {
                // The cursor is restored whether the fetch succeeds or fails.
                Program.MainForm.Cursor = Cursors.Default;
            }
        }

        #endregion
        #region RestsDocItem
        private void dataGridViewRestsDocItems_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column 5 opens the marks list, and RowIndex -1 is the header row, so header clicks
            // are ignored.
            if (e.ColumnIndex == 5 && e.RowIndex >= 0)
            {
                // If anything fails here, such as no selected row, null Marks or a null first
                // cell, the exception is swallowed and no dialog opens.
                try
                {
                    var selectedStockItem = (StockItemVm)dataGridViewRestsDocItems.Rows[dataGridViewRestsDocItems.SelectedRows[0].Index].DataBoundItem;

                    var marksList = new List<MarksItemVm>();

                    // Each mark becomes its own row that carries the item's AlcCode and FullName.
                    foreach (var mark in selectedStockItem.Marks)
                    {
                        var newMarksItemVm = new MarksItemVm();
                        newMarksItemVm.AlcCode = selectedStockItem.AlcCode;
                        newMarksItemVm.FullName = selectedStockItem.FullName;
                        newMarksItemVm.MarksCode = mark;
                        marksList.Add(newMarksItemVm);
                    }

                    var _form = new MarksListViewList(_companyInfo ,marksList, dataGridViewRestsDocItems.Rows[e.RowIndex].Cells[0].Value.ToString());
                    _form.ShowDialog();
                }
                catch { }
            }
        }
        #endregion

        #region Для ввода значений в ячейки
        private void dataGridViewTransfer_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Both editable grids share Cell_KeyPress, so their cells accept the same characters.
            e.Control.KeyPress += new KeyPressEventHandler(Cell_KeyPress);
        }

        private void Cell_KeyPress(object Sender, KeyPressEventArgs e)
        {
            // Проверка на цифры и удаление(Backspace), плюс разрешенние ввести ,
            char ch = e.KeyChar;

            // 48–57 are '0'–'9', 8 is Backspace and 44 is a comma. A dot or a minus sign is
            // dropped, so only a comma can mark decimals.
            if (!(ch >= 48 && ch <= 57) && ch != 8 && ch != 44)
            {
                // Setting KeyChar to '\0' makes the text box ignore the key.
                e.KeyChar = Convert.ToChar("\0"); // не даем вводить букву, заменяя ее Null.
            }
        }

        private void dataGridViewShopWriteOff_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            e.Control.KeyPress += new KeyPressEventHandler(Cell_KeyPress);
        }
        #endregion

        protected override void Dispose(bool disposing)
        {
            // components stays null when the designer created none.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
