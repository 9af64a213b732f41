/*
 * Prompts for one code, either typed or delivered by the shared scanner in Program.BarcodeReader.
 * The constructor subscribes to the scanner's OnRead event and OnFormClosed unsubscribes. A scan
 * fills the box and presses OK. The caller reads Barcode after the dialog ends with OK.
 */
using System;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Cashier
{
    /// <summary>
    /// Asks for one code, an EAN or an excise mark, scanned by the program's scanner or typed.
    /// </summary>
    public partial class ReadBarcodeForm : Form
    {
        public ReadBarcodeForm(BarcodeFormType type)
        {
            InitializeComponent();
            promptLabel.Text = type == BarcodeFormType.PdfMark
                ? "Отсканируйте акцизную марку (PDF417) бутылки"
                : "Отсканируйте штрихкод EAN товара";
            // With no scanner present, the code can only be typed.
            if (Program.BarcodeReader != null)
                Program.BarcodeReader.OnRead += OnBarcodeRead;
        }

        /// <summary>
        /// Whitespace-only input trims to an empty string, and OK rejects it.
        /// </summary>
        public string Barcode => barcodeTextBox.Text.Trim();

        private void OnBarcodeRead(string data)
        {
            // Scans are ignored while another form is active or before the window handle exists,
            // which Invoke needs.
            if (ActiveForm != this || !IsHandleCreated)
                return;
            // Invoke runs the update on the form's UI thread, which the controls require.
            Invoke(new Action(() =>
            {
                barcodeTextBox.Text = data;
                okButton.PerformClick();
            }));
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            // An empty code leaves the dialog open.
            if (Barcode.Length > 0)
                DialogResult = DialogResult.OK;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Unsubscribing stops a closed form from reacting to later scans.
            if (Program.BarcodeReader != null)
                Program.BarcodeReader.OnRead -= OnBarcodeRead;
            base.OnFormClosed(e);
        }
    }
}
