/*
 * Collects a write-off reason and note, storing them only when the OK button is clicked. After
 * Cancel, the properties keep 0 and null.
 */
using System;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.WriteOff
{
    /// <summary>
    /// Asks for the reason and the note of a catering write-off.
    /// </summary>
    public partial class WriteOffStartForm : Form
    {
        /// <summary>
        /// An index into EgaisConstants.WriteOffReasons; the first reason is selected by default.
        /// </summary>
        public int WriteOffReasonIndex { get; private set; }

        public string WriteOffNote { get; private set; }

        public WriteOffStartForm()
        {
            InitializeComponent();
            dropDownListReason.Items.AddRange(EgaisConstants.WriteOffReasons);
            dropDownListReason.SelectedIndex = 0;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            WriteOffReasonIndex = dropDownListReason.SelectedIndex;
            WriteOffNote = textBoxNote.Text;
        }
    }
}
