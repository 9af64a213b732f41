/*
 * Emulates a cash register in software. Each operation checks the shift and document state,
 * records its result code and message, and writes a text document instead of printing. A receipt
 * is built by OpenCheck, then Sale for each position, then CloseCheck or CancelCheck. A non-fiscal
 * document is built by OpenNonFiscalDocument, Print2DBarcode and CloseNonFiscalDocument. Every
 * finished document goes through End, which appends it to the shift's tape and rewrites the saved
 * state, while changes to the shift and receipt numbers go to the service through Save.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Calnorel.Egaiska.Client;
using Calnorel.Egaiska.Client.Logger;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.ServiceUtm;
using Calnorel.Egaiska.Client.Utils;
using UtmReply = Calnorel.Egaiska.Client.ServiceUtm.ReceiptVm.UtmReply;

namespace Equipment
{
    /// <summary>
    /// The client's register emulator (type "Эмулятор"). Shift and receipt numbers are the register's
    /// CurrentShift and CurrentCheque, saved through the service; a shift lasts 24 hours. Each printed
    /// document is kept in Printed and added to the shift's tape, {PathToBackup}\KKM\{Number}\{shift}.txt;
    /// beside it state.txt keeps the shift's state (open, opened on, sales, refunds, cash) for the next instance.
    /// Codes: 0 done, 1 wrong state, 2 payment below the receipt total, 3 not enough cash to pay out.
    /// </summary>
    public class RegEmul : iRegister
    {
        /// <summary>
        /// Index 0 is cash; any other payment type prints the second name.
        /// </summary>
        private static readonly string[] PaymentNames = { "НАЛИЧНЫМИ", "БЕЗНАЛИЧНЫМИ" };

        /// <summary>The UTM reply whose cheque the next 2D barcode prints.</summary>
        public UtmReply utmreply;

        /// <summary>
        /// Non-null while a document is open; _isReceipt tells a receipt apart from a non-fiscal
        /// document.
        /// </summary>
        private StringBuilder _document;
        private bool _isReceipt;
        private DateTime _shiftOpenedOn;
        /// <summary>
        /// _total is the open receipt's sum; _sales, _refunds and _cash are the shift's running
        /// sums kept in state.txt.
        /// </summary>
        private decimal _total, _cash, _sales, _refunds;

        public RegEmul(CashRegisterVm register)
        {
            // Set first, since Folder is built from the register's number.
            RegVM = register;
            if (!File.Exists(Path.Combine(Folder, "state.txt")))
                return;
            // This is the format End writes: the open flag, the opening time in round-trip form,
            // then sales, refunds and cash, all parsed in the invariant culture. Without the file,
            // the shift starts closed with zero sums.
            var state = File.ReadAllText(Path.Combine(Folder, "state.txt")).Split(' ');
            IsShiftOpen = bool.Parse(state[0]);
            _shiftOpenedOn = DateTime.Parse(state[1], CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            var sums = state.Skip(2).Select(x => decimal.Parse(x, CultureInfo.InvariantCulture)).ToArray();
            (_sales, _refunds, _cash) = (sums[0], sums[1], sums[2]);
        }

        private string Folder => Path.Combine(Settings.Default.PathToBackup, "KKM", Misc.ValidateFileName(RegVM.Number ?? "0"));

        public List<string> Printed { get; } = new List<string>();

        public CashRegisterVm RegVM { get; set; }

        public void ShowProperties()
        {
            MessageBox.Show($"Эмулятор ККМ № {SerialNumber}\r\nСмена {SessionNumber}, чек {ReceiptNumber}", RegVM.CompanyName);
        }

        public int ResultCode => LastCode;
        public string ResultCodeDescription => LastMessage;
        public string SubDescription { get; set; }
        /// <summary>
        /// Checked in this order: an open receipt gives 8 ahead of an overdue shift, which gives 3
        /// ahead of an open one; a closed shift gives 4.
        /// </summary>
        public int Mode => IsOpenReceipt ? 8 : IsShiftNeedClose ? 3 : IsShiftOpen ? 2 : 4;
        public int SubMode => 0;
        public string SerialNumber => RegVM.Number;
        public int LastCode { get; private set; }
        public string LastMessage { get; private set; } = string.Empty;
        public bool IsOk => LastCode == 0;
        public bool IsBrokeOrBisy => false;
        public bool IsShiftOpen { get; private set; }
        public bool IsShiftClose => !IsShiftOpen;
        public bool IsShiftNeedClose => IsShiftOpen && DateTime.Now - _shiftOpenedOn > TimeSpan.FromHours(24);
        public bool IsOpenReceipt => _document != null && _isReceipt;

        public bool SessionOpen => IsShiftOpen;
        public int SessionNumber => RegVM.CurrentShift;
        public int ReceiptNumber => RegVM.CurrentCheque;

        public string Title { get; set; }
        public double Quantity { get; set; }
        public decimal Price { get; set; }
        public int Department { get; set; }
        public int TaxDestination { get; set; }
        public int Tax { get; set; }
        public double TaxSumm { get; set; }
        public int Tax1 { get; set; }
        public int Tax2 { get; set; }
        public int Tax3 { get; set; }
        public int Tax4 { get; set; }
        public decimal CheckSum1 { get; set; }
        public int PaymentType { get; set; }
        public Register.CheckTypes CheckType { get; set; }
        public string D2BarcodeData { get; set; }

        public int CheckConnection() => Result(0);

        public int GetCurrentSessionParams() => Result(0);

        public int OpenShift()
        {
            // Opening a shift that is already open succeeds unless it is more than 24 hours old.
            if (IsShiftOpen)
                return IsShiftNeedClose ? Result(1, "Смена превысила 24 часа") : Result(0);
            IsShiftOpen = true;
            _shiftOpenedOn = DateTime.Now;
            // Cash in the drawer is carried over; only the shift's sales and refunds restart.
            _sales = _refunds = 0;
            Print("ОТКРЫТИЕ СМЕНЫ " + SessionNumber);
            return Result(0);
        }

        public int CloseShift()
        {
            if (!IsShiftOpen || IsOpenReceipt)
                return Result(1, "Смена не открыта или открыт чек");
            IsShiftOpen = false;
            // Receipt numbers start at 1 and rise after each closed receipt, so a next number of 6
            // means 5 receipts.
            Print("ЗАКРЫТИЕ СМЕНЫ " + SessionNumber, $"Чеков: {ReceiptNumber - 1}", $"Продажи: {_sales:N2}",
                $"Возвраты: {_refunds:N2}", $"Наличные в кассе: {_cash:N2}");
            // Advanced only after Print, so the closing report lands in the closed shift's tape
            // file.
            RegVM.CurrentShift++;
            RegVM.CurrentCheque = 1;
            Save();
            return Result(0);
        }

        public int CashIncome() => CashOperation("ВНЕСЕНИЕ", CheckSum1);

        /// <summary>
        /// Checked before the state, so a payout above the drawer's cash answers 3 even when no
        /// shift is open.
        /// </summary>
        public int CashOutcome() => CheckSum1 > _cash ? Result(3, "В ККМ нет денег для выплаты") : CashOperation("ВЫПЛАТА", -CheckSum1);

        private int CashOperation(string title, decimal sum)
        {
            if (!IsShiftOpen || IsOpenReceipt)
                return Result(1, "Смена не открыта или открыт чек");
            // sum is negative for a payout; the printed amount is its absolute value.
            _cash += sum;
            Print(title, $"{Math.Abs(sum):N2}");
            return Result(0);
        }

        public int OpenCheck()
        {
            if (!IsShiftOpen || IsShiftNeedClose || _document != null)
                return Result(1, "Смена не открыта или документ уже открыт");
            var titles = new Dictionary<Register.CheckTypes, string>
            {
                { Register.CheckTypes.sale, "ПРОДАЖА" }, { Register.CheckTypes.returnsale, "ВОЗВРАТ ПРОДАЖИ" },
                { Register.CheckTypes.buy, "ПОКУПКА" }, { Register.CheckTypes.returnbuy, "ВОЗВРАТ ПОКУПКИ" }
            };
            // Only the four receipt types are accepted; any other check type answers 1.
            if (!titles.ContainsKey(CheckType))
                return Result(1, "Некорректный тип чека " + CheckType);
            Begin(true).AppendLine($"Смена {SessionNumber}  Чек № {ReceiptNumber}").AppendLine(titles[CheckType]);
            _total = 0;
            return Result(0);
        }

        public int SummTax()
        {
            if (!IsOpenReceipt)
                return Result(1, "Чек не открыт");
            _document.AppendLine("Налог на чек: " + Tax);
            return Result(0);
        }

        public int Sale(bool withTax)
        {
            if (!IsOpenReceipt)
                return Result(1, "Чек не открыт");
            // Each line is rounded to 2 places with Math.Round's default to-even rounding, so 0.5
            // x 10.01 = 5.005 becomes 5.00.
            var sum = Math.Round(Price * Convert.ToDecimal(Quantity), 2);
            _total += sum;
            _document.AppendLine(Title).AppendLine($"  {Quantity} x {Price:N2} = {sum:N2}" + (withTax ? "  налог " + Tax : ""));
            return Result(0);
        }

        public int CloseCheck()
        {
            if (!IsOpenReceipt)
                return Result(1, "Чек не открыт");
            // A payment equal to the total passes; one below it answers 2 and the receipt stays
            // open.
            if (CheckSum1 < _total)
                return Result(2, "Сумма оплаты меньше суммы чека");
            _document.AppendLine($"ИТОГ {_total:N2}").AppendLine($"{PaymentNames[PaymentType == 0 ? 0 : 1]} {CheckSum1:N2}");
            if (CheckSum1 > _total)
                _document.AppendLine($"СДАЧА {CheckSum1 - _total:N2}");
            // Sales and purchase refunds bring money in, while sale refunds and purchases take it
            // out, and only cash payments change the drawer. For example, a 150.00 sale paid with
            // 200.00 in cash prints change of 50.00 and adds 150.00 to the cash.
            var income = CheckType == Register.CheckTypes.sale || CheckType == Register.CheckTypes.returnbuy;
            if (PaymentType == 0)
                _cash += income ? _total : -_total;
            if (CheckType == Register.CheckTypes.sale)
                _sales += _total;
            if (CheckType == Register.CheckTypes.returnsale)
                _refunds += _total;
            // The receipt number rises only after the receipt is written, since its header already
            // carries the current number.
            End();
            RegVM.CurrentCheque++;
            Save();
            return Result(0);
        }

        public int CancelCheck()
        {
            // A cancelled receipt still goes to the tape but takes no receipt number; when no
            // receipt is open, this is a success.
            if (IsOpenReceipt)
            {
                _document.AppendLine("ЧЕК АННУЛИРОВАН");
                End();
            }
            return Result(0);
        }

        public int OpenNonFiscalDocument()
        {
            if (_document != null)
                return Result(1, "Документ уже открыт");
            Begin(false);
            return Result(0);
        }

        public int Print2DBarcode()
        {
            // Needs an open non-fiscal document; the reply's sign is printed under the barcode
            // data when a reply is set.
            if (_document == null || _isReceipt)
                return Result(1, "Нефискальный документ не открыт");
            _document.AppendLine("[QR] " + D2BarcodeData);
            if (utmreply != null)
                _document.AppendLine(utmreply.ChequeSign);
            return Result(0);
        }

        public int CloseNonFiscalDocument()
        {
            if (_document == null || _isReceipt)
                return Result(1, "Нефискальный документ не открыт");
            End();
            return Result(0);
        }

        public void Dispose()
        {
        }

        private int Result(int code, string message = "")
        {
            // A success clears the previous message, since the message defaults to empty.
            LastCode = code;
            LastMessage = message;
            return code;
        }

        private StringBuilder Begin(bool isReceipt)
        {
            _isReceipt = isReceipt;
            // Assigns and returns the new document so callers can chain lines onto it.
            return _document = new StringBuilder()
                .AppendLine(RegVM.CompanyName).AppendLine("ИНН " + RegVM.Inn)
                .AppendLine($"ККМ № {RegVM.Number}  {DateTime.Now:dd.MM.yyyy HH:mm}");
        }

        private void End()
        {
            // _document is cleared before the files are written, so a failed write still leaves no
            // document open.
            var text = _document.ToString();
            _document = null;
            Printed.Add(text);
            Directory.CreateDirectory(Folder);
            File.AppendAllText(Path.Combine(Folder, SessionNumber + ".txt"), text + Environment.NewLine);
            // state.txt is rewritten after every document, so a new instance resumes the shift
            // with these values.
            File.WriteAllText(Path.Combine(Folder, "state.txt"), FormattableString.Invariant($"{IsShiftOpen} {_shiftOpenedOn:o} {_sales} {_refunds} {_cash}"));
        }

        private void Print(params string[] lines)
        {
            // Each call makes one complete non-fiscal document: the header, the given lines, then
            // End.
            Begin(false);
            foreach (var line in lines)
                _document.AppendLine(line);
            End();
        }

        private void Save()
        {
            // A failed save is only logged; the numbers stay changed in memory and the operation
            // still answers 0.
            try
            {
                Program.Utm.UpdateCashRegister(RegVM);
            }
            catch (Exception e)
            {
                LoggerService.WriteLog("Эмулятор ККМ: номера смены и чека не сохранены. " + e.Message, LevelOfLogging.Error);
            }
        }
    }
}
