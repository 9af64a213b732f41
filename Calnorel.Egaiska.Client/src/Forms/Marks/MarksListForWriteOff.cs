using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Calnorel.Egaiska.Client.Forms.Marks
{
    /// <summary>
    /// Lets the user tick the marks to write off. After "Списать", _SaveSign is true and _MarksList
    /// holds the ticked marks only.
    /// </summary>
    public partial class MarksListForWriteOff : Form
    {
        public bool _SaveSign;

        public List<MarksItemVm> _MarksList;

        public MarksListForWriteOff(List<MarksItemVm> marks)
        {
            InitializeComponent();
            _MarksList = marks;
            dataGridViewMarks.DataSource = marks;
            UpdateCount();
        }

        private void checkBoxAll_CheckedChanged(object sender, EventArgs e)
        {
            dataGridViewMarks.EndEdit();
            foreach (var mark in _MarksList)
                mark.Checked = checkBoxAll.Checked;
            dataGridViewMarks.Refresh();
            UpdateCount();
        }

        private void dataGridViewMarks_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The tick is committed at once, so the count follows every click.
            dataGridViewMarks.CommitEdit(DataGridViewDataErrorContexts.Commit);
            UpdateCount();
        }

        private void UpdateCount()
        {
            labelCount.Text = $"Выбрано марок: {_MarksList.Count(x => x.Checked)} из {_MarksList.Count}";
        }

        private void buttonWriteOff_Click(object sender, EventArgs e)
        {
            dataGridViewMarks.EndEdit();
            _MarksList = _MarksList.Where(x => x.Checked).ToList();
            _SaveSign = _MarksList.Count > 0;
            Close();
        }
    }
}
