using Calnorel.Egaiska.Client.Handbooks;
using System;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.BonusCard.UI
{
    public partial class BonusCardView : UserControl
    {
        /// <summary>
        /// Null until BonusCardView_Load runs. Before that, UpdateCardsGridView does nothing.
        /// </summary>
        private BonusCardDataRetriever _cardsRetriever;
        /// <summary>
        /// -1 means no row is being edited, so every cell is read from the cache.
        /// </summary>
        private int _cardsEditRowIndex = -1;
        private DataGridViewCacheData _cardsMemoryCache;

        public BonusCardView()
        {
            InitializeComponent();
        }

        public void BonusCardView_Load(int companyId)
        {
            _cardsRetriever = new BonusCardDataRetriever(companyId);
            UpdateCardsGridView(-1);
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            if (cardsGridView.SelectedRows.Count == 0)
            {
                return;
            }

            // Tag is the card object that CellValueNeeded stored for this row from the cache.
            ServiceUtm.BonusCardVm bonus = (ServiceUtm.BonusCardVm)cardsGridView.SelectedRows[0].Cells[0].OwningRow.Tag;

            BonusCardService.DeleteBonusCard(bonus);

            MessageBox.Show("Бонусная карта успешно удалена", "Успешно", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The grid is rebuilt from a fresh cache so the deleted card disappears. No row keeps
            // focus.
            UpdateCardsGridView(-1);
        }

        public void UpdateCardsList()
        {
            UpdateCardsGridView(-1);
        }

        /// <summary>
        /// focusRowIndex -1 or out of range leaves focus unset. When the retriever reports zero
        /// rows, the grid stays empty after clearing.
        /// </summary>
        private void UpdateCardsGridView(int focusRowIndex)
        {
            if (_cardsRetriever != null)
            {
                _cardsEditRowIndex = -1;

                // A new cache is created on every refresh so rows are fetched again rather than
                // served stale.
                _cardsMemoryCache = new DataGridViewCacheData(
                    _cardsRetriever, 40);

                try
                {
                    cardsGridView.Rows.Clear();
                }
                catch
                {
                }

                if (_cardsRetriever.RowCount > 0)
                {
                    cardsGridView.RowCount = _cardsRetriever.RowCount;
                }
                else
                {
                    return;
                }

                if (focusRowIndex != -1 && focusRowIndex < cardsGridView.RowCount)
                {
                    cardsGridView.CurrentCell = cardsGridView[0, focusRowIndex];
                    cardsGridView.FirstDisplayedScrollingRowIndex = focusRowIndex;
                }
            }
        }

        private void cardsGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            if (_cardsEditRowIndex == e.RowIndex)
            {
                // The row being edited shows its Tag object, created empty if absent, instead of
                // cached data.
                if (cardsGridView.Rows[e.RowIndex].Tag == null)
                {
                    cardsGridView.Rows[e.RowIndex].Tag = new ServiceUtm.BonusCardVm();
                }

                var bonus = (ServiceUtm.BonusCardVm)cardsGridView.Rows[e.RowIndex].Tag;

                switch (cardsGridView.Columns[e.ColumnIndex].Name)
                {
                    case "LastNameOwner":
                        {
                            e.Value = bonus.LastNameOwner;
                            break;
                        }
                    case "EmailOwner":
                        {
                            e.Value = bonus.EmailOwner;
                            break;
                        }
                    case "Barcode":
                        {
                            e.Value = bonus.Barcode;
                            break;
                        }
                    case "Discount":
                        {
                            e.Value = bonus.Discount;
                            break;
                        }
                    case "Amount":
                        {
                            e.Value = bonus.Amount;
                            break;
                        }

                    case "CreatedOn":
                        {
                            e.Value = bonus.CreatedOn;
                            break;
                        }
                }
            }
            else
            {
                // Each row's Tag is refreshed whenever one of its cells is fetched. Deletion
                // relies on this.
                cardsGridView.Rows[e.RowIndex].Tag = _cardsMemoryCache.RetrieveObj(e.RowIndex);
                e.Value = _cardsMemoryCache.RetrieveElement(e.RowIndex, e.ColumnIndex);
            }
        }
    }
}
