using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Procedures
{
    /// <summary>
    /// Deletes documents from the UTM's incoming and outgoing lists, all or only the current company's.
    /// </summary>
    public partial class CleanUtmForm : Form
    {
        public CleanUtmForm()
        {
            InitializeComponent();
        }

        private void checkBoxes_CheckedChanged(object sender, EventArgs e)
        {
            checkBoxOnlyOwnIncoming.Enabled = checkBoxIncoming.Checked;
            checkBoxOnlyOwnOutgoing.Enabled = checkBoxOutgoing.Checked;
            buttonClean.Enabled = checkBoxIncoming.Checked || checkBoxOutgoing.Checked;
        }

        private void buttonClean_Click(object sender, EventArgs e)
        {
            if (Notification.Question("Удалить выбранные документы из УТМ?", "Очистка УТМ") != DialogResult.Yes)
                return;
            try
            {
                Cursor = Cursors.WaitCursor;
                Program.Utm.CleanupUtm(new UtmCleanupVm
                {
                    DelIncoming = checkBoxIncoming.Checked,
                    DelOnlyOwnIncoming = checkBoxOnlyOwnIncoming.Checked,
                    DelOutgoing = checkBoxOutgoing.Checked,
                    DelOnlyOwnOutgoing = checkBoxOnlyOwnOutgoing.Checked
                });
                Notification.Info("Документы удалены из УТМ");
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
