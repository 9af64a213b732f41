using System;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Archive;
using Calnorel.Egaiska.Client.BonusCard;
using Calnorel.Egaiska.Client.Cashier;
using Calnorel.Egaiska.Client.Forms;
using Calnorel.Egaiska.Client.Logger;
using Calnorel.Egaiska.Client.Products;
using Calnorel.Egaiska.Client.RetailEquipment;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Update;

namespace Calnorel.Egaiska.Client
{
    /// <summary>
    /// Start of the client: the service proxy, the scanner and the windows kept for reuse.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The service proxy on the App.config endpoint of contract ServiceUtm.ServiceUtm.
        /// </summary>
        public static ServiceUtmClient Utm;

        /// <summary>
        /// The active barcode scanner from the client settings; null when none is set up.
        /// </summary>
        public static iEnterReader BarcodeReader;

        public static MainForm MainForm;
        public static CashierView CashierForm;
        public static SettingsForm SettingsForm;
        public static ProductsForm ProductsForm;
        public static LoggerForm LoggerForm;
        public static BonusCardForm BonusCardForm;
        public static UpdateForm UpdateForm;
        public static ArchiveForm ArchiveForm;

        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Mono ends the program on an error left in a window's handler where .NET shows this dialog.
            Application.ThreadException += (sender, e) => new ThreadExceptionDialog(e.Exception).ShowDialog();
            // Mono's service drops a keep-alive connection idle for 15 s; the client lets go of it first.
            System.Net.ServicePointManager.MaxServicePointIdleTime = 10000;
            Utm = new ServiceUtmClient();
            InitializeReaders();
            Application.Run(new StartForm());
        }

        /// <summary>
        /// Stops the current scanner and starts the first active barcode scanner of the settings.
        /// </summary>
        public static void InitializeReaders()
        {
            BarcodeReader?.Dispose();
            BarcodeReader = null;
            var settings = ClientSetttings.Instance.Readers
                .FirstOrDefault(x => x.IsActive && x.Type == ReaderSettings.ReaderType.barcodereader);
            if (settings == null)
                return;
            if (settings.Mode == ReaderSettings.ReaderMode.ComKeyboard)
                BarcodeReader = new COMBarcodeReader(settings);
            else if (settings.Mode == ReaderSettings.ReaderMode.Hid)
                BarcodeReader = new HIDBarcodeReader(settings);
            else
                BarcodeReader = new KeyboardBarcodeReader(settings);
            BarcodeReader.StartRead();
        }
    }
}
