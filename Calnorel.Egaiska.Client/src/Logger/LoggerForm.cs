using System;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Handbooks;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Logger
{
    /// <summary>
    /// The company's log, paged from the service: by chosen levels, or by period; or the log of no company
    /// (the client's own entries) by levels and period.
    /// </summary>
    public partial class LoggerForm : Form
    {
        private int _companyId;
        private DataGridViewCacheData _cache;

        public LoggerForm()
        {
            InitializeComponent();
            levelComboBox.Items.Add(new CheckComboBox.ComboboxData(LevelOfLogging.All, "Все уровни", true, true));
            foreach (LevelOfLogging level in Enum.GetValues(typeof(LevelOfLogging)))
            {
                if (level != LevelOfLogging.All)
                    levelComboBox.Items.Add(new CheckComboBox.ComboboxData(level, level.ToString(), true, false));
            }
            startDateTimePicker.Value = DateTime.Today.AddDays(-7);
            endDateTimePicker.Value = DateTime.Today.AddDays(1).AddSeconds(-1);
        }

        public void LoggerForm_Load(int companyId)
        {
            _companyId = companyId;
            LoadLogs();
        }

        private void LoadLogs()
        {
            try
            {
                IDataPageRetriever retriever;
                int rowCount;
                var levels = levelComboBox.CheckItems.Where(x => x.Checked && !x.IsMainItem).Select(x => x.Id.ToString()).ToArray();
                if (systemCheckBox.Checked)
                {
                    var system = new LoggerSysDataRetriever(levels, startDateTimePicker.Value, endDateTimePicker.Value);
                    retriever = system;
                    rowCount = system.RowCount;
                }
                else if (periodCheckBox.Checked)
                {
                    var byPeriod = new LoggerPeriodDataRetriever(startDateTimePicker.Value, endDateTimePicker.Value, _companyId);
                    retriever = byPeriod;
                    rowCount = byPeriod.RowCount;
                }
                else
                {
                    var byLevel = new LoggerLLDataRetriever(levels, _companyId);
                    retriever = byLevel;
                    rowCount = byLevel.RowCount;
                }
                _cache = new DataGridViewCacheData(retriever, 40);
                logGridView.Rows.Clear();
                logGridView.RowCount = rowCount;
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }

        private void logGridView_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e)
        {
            e.Value = _cache?.RetrieveElement(e.RowIndex, e.ColumnIndex);
        }

        private void showButton_Click(object sender, EventArgs e)
        {
            LoadLogs();
        }

        private void periodCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            startDateTimePicker.Enabled = endDateTimePicker.Enabled = periodCheckBox.Checked || systemCheckBox.Checked;
            levelComboBox.Enabled = !periodCheckBox.Checked || systemCheckBox.Checked;
        }

        private void deleteOutdatedButton_Click(object sender, EventArgs e)
        {
            if (Notification.Question("Удалить устаревшие записи журнала?", "Журнал логирования") != DialogResult.Yes)
                return;
            try
            {
                LoggerService.DeleteOutdatedLogs();
                LoadLogs();
            }
            catch (Exception ex)
            {
                Notification.Error(ex);
            }
        }
    }
}
