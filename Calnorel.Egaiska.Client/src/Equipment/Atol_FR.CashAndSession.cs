/*
 * Wraps the ECR driver object for cash deposits and withdrawals, check cancelling, QR printing and
 * session queries. Each operation stores the driver's code in _LastCode and returns it. Cash
 * operations first call OpenShift and continue only when it returns 0. SessionNumber and
 * ReceiptNumber call GetStatus before reading the driver's fields.
 */
namespace Equipment {
	public partial class Atol_FR : iRegister, System.IDisposable {
		public void ShowProperties() {
			ECR.ShowProperties();
		}

		public int CancelCheck() {
			ECR.Password = OperatorPassword;
			_LastCode = ECR.CancelCheck();
			return _LastCode;
		}

		public int CashIncome() => CashOperation(true);

		public int CashOutcome() => CashOperation(false);

		/// <summary>
		/// Deposit or withdrawal of CheckSum1 in registration mode (1).
		/// </summary>
		private int CashOperation(bool income) {
			// A nonzero code from OpenShift is returned before any amount is set.
			if ((_LastCode = OpenShift()) != 0)
				return _LastCode;
			// CheckSum1 is converted to double for the driver; for example, 150.50m becomes 150.5.
			ECR.Summ = System.Convert.ToDouble(CheckSum1);
			_LastCode = income ? ECR.CashIncome() : ECR.CashOutcome();
			return _LastCode;
		}

		public int OpenNonFiscalDocument() => OpenShift();

		public int CloseNonFiscalDocument() {
			// Issues no command; it only copies the driver's current ResultCode.
			_LastCode = ECR.ResultCode;
			return _LastCode;
		}

		public string D2BarcodeData { get; set; }

		/// <summary>
		/// Prints D2BarcodeData as a QR code (barcode type 84), centred, without its text.
		/// </summary>
		public int Print2DBarcode() {
			ECR.BarcodeType = 84;
			ECR.Barcode = D2BarcodeData;
			ECR.Alignment = 1;
			ECR.PrintBarcodeText = false;
			_LastCode = ECR.PrintBarcode();
			return _LastCode;
		}

		public int GetCurrentSessionParams() => GetStatus();

		public bool SessionOpen => IsShiftOpen;

		public int SessionNumber {
			get {
				// GetStatus refreshes the driver's fields; its return code is not checked before
				// Session is read.
				GetStatus();
				return ECR.Session;
			}
		}

		public int ReceiptNumber {
			get {
				GetStatus();
				return ECR.CheckNumber;
			}
		}
	}
}
