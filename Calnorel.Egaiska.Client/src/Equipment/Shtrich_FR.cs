using System;
using System.Windows.Forms;

namespace Equipment
{
    public class Shtrich_FR : iRegister, IDisposable
    {
        /// <summary>
        /// Chains to the parameterless constructor first, so the COM driver object exists before
        /// any of its properties are set here; if that creation failed, Driver is null and the
        /// exception is reported by the catch below.
        /// </summary>
        public Shtrich_FR(Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm Register)
            : this()
        {
            try
            {
                RegVM = Register;
                if (RegVM != null)
                {
                    Driver.Password = RegVM.AdminPassword;
                    Driver.ComNumber = RegVM.COMPort;
                    Driver.BaudRate = GetBaudRate(RegVM.COMPortSpeed);
                    Driver.Timeout = 50;
                    Driver.ProtocolType = 0;
                    Driver.ConnectionType = 0;

                    // A nonzero result is only shown to the user; the object is still built, so
                    // later calls go to a register that may not be connected.
                    int ret = Driver.Connect();
                    if (ret != 0)
                    {
                        Calnorel.Egaiska.Client.Utils.Notification.Error("Соединение не установлено с кодом " + ret.ToString());
                    }
                }
            }
            catch (Exception ex)
            {
                Calnorel.Egaiska.Client.Utils.Notification.Error("Не удалось создать объект общего драйвера ККМ! (12.1) \r\n\r\n" + ex.Message);
            }
        }

        /// <summary>
        /// Maps a baud rate in bits per second to the driver's speed index listed below, e.g. 19200
        /// gives 3. Any other value passes through unchanged, so an index 0 to 6 that is already
        /// stored also works.
        /// </summary>
        private int GetBaudRate(int speed)
        {
            //Скорость COM-порта:
            //0 - 2400 бод
            //1 - 4800 бод
            //2 - 9600 бод
            //3 - 19200 бод
            //4 - 38400 бод
            //5 - 57600 бод
            //6 - 115200 бод

            switch (speed)
            {
                case 2400: return 0;
                case 4800: return 1;
                case 9600: return 2;
                case 19200: return 3;
                case 38400: return 4;
                case 57600: return 5;
                case 115200: return 6;
                default: return speed;
            }
        }

        private DrvFRLib.DrvFR Driver;

        private int _LastCode;

        public double _Quantity, _DiscountOnCheck;

        public int TaxType;

        public decimal[] _SummEx;

        /// <summary>
        /// Сумма для печати в соответствующей секции
        /// </summary>
        public decimal Summ1;

        public string _BarCode;

        public int PasswordTI;

        public int NewPasswordTI;

        public string RNM, INN;

        public void Dispose()
        {
            Driver = null;
        }

        /// <summary>
        /// Разделители печати
        /// </summary>
        public string _Separator = "**************";

        public Shtrich_FR()
        {
            try
            {
                Driver = (DrvFRLib.DrvFR)Activator.CreateInstance(Type.GetTypeFromCLSID(new Guid("E187099F-8C5C-4723-8866-D8DBB6353ADE")));
            }
            catch (Exception ex)
            {
                Calnorel.Egaiska.Client.Utils.Notification.Error("Не удалось создать объект общего драйвера ККМ!\r\n\r\n" + ex.Message);
            }
        }

        public Calnorel.Egaiska.Client.ServiceUtm.CashRegisterVm RegVM { get; set; }

        public int OperatorPassword
        {
            get { return RegVM.AdminPassword; }
        }
        //Код результата последней операции
        public int ResultCode
        {
            get { return Driver.ResultCode; }
        }

        //Описание результата последней операции
        public string ResultCodeDescription
        {
            get { return Driver.ResultCodeDescription; }
        }

        public string SubDescription { get; set; }

        /// <summary>
        /// Текущий режим ККМ
        /// </summary>
        public int Mode
        {
            // Every read sends a short status query to the register, so each use of Mode costs a
            // round trip. Returns -1 when the query fails, and -1 matches none of the mode checks
            // below.
            get
            {
                Driver.Password = OperatorPassword;
                if (Driver.GetShortECRStatus() != 0)
                    return -1;

                return Driver.ECRMode;
            }
        }

        /// <summary>
        /// Текущий подрежим
        /// В подрежиме 5 – печать технологической надписи (Техн.обнулен,Оперативный режим,Выполнение чека)
        /// </summary>
        public int SubMode
        {
            get { return Driver.ECRMode8Status; }
        }

        /// <summary>
        /// Код последней команды
        /// </summary>
        public int LastCode
        {
            get { return _LastCode; }
        }

        public string LastMessage { get; }

        /// <summary>
        /// Режим: -готов к работе?
        /// </summary>
        public bool IsOk
        {
            get { return Mode == 0; }
        }

        /// <summary>
        /// Режим: -занят
        /// </summary>
        public bool IsBrokeOrBisy
        {
            get
            {
                // Modes 0, 2, 3, 4 and 8 count as usable; any other mode, including -1 from a
                // failed status query, counts as broken or busy. Each Mode comparison here queries
                // the register again.
                if (Mode == 0 || Mode == 2 || Mode == 3 || Mode == 4 || Mode == 8)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
        }

        /// <summary>
        /// Режим: -открыта ли смена?
        /// </summary>
        public bool IsShiftOpen
        {
            get { return Mode == 2; }
        }

        /// <summary>
        /// Режим, нужно закрыть смену?
        /// </summary>
        public bool IsShiftNeedClose
        {
            get { return Mode == 3; }
        }

        /// <summary>
        /// Режим: -закрыта ли смена?
        /// </summary>
        public bool IsShiftClose
        {
            get { return Mode == 4; }
        }

        /// <summary>
        /// Открыт ли чек
        /// </summary>
        public bool IsOpenReceipt
        {
            get { return Mode == 8; }
        }

        /// <summary>
        /// Серийный номер
        /// </summary>
        public string SerialNumber
        {
            get
            {
                // The full status query must run first; it is what refreshes the driver's
                // SerialNumber property.
                GetECRStatus();
                return Driver.SerialNumber;
            }
        }

        /// <summary>
        /// Отобразить свойства ККМ
        /// </summary>
        public void ShowProperties()
        {
            LogIt();
            Driver.ShowProperties();
        }

        /// <summary>
        /// Напечатать X отчёт
        /// </summary>
        public int XReport()
        {
            int Res = Driver.PrintReportWithoutCleaning();
            LogIt();
            return Res;
        }

        /// <summary>
        /// Напечатать Z отчёт
        /// </summary>
        public int ZReport()
        {
            int Res = Driver.PrintReportWithCleaning();
            LogIt();
            return Res;
        }

        /// <summary>
        /// Открытие смены – формирование отчёта «Открытие смены» (контрольная лента смены).
        /// Доступно, если ККТ в режиме:
        /// - «закрытая смена»;– «истек срок закрытия смены».
        /// </summary>
        public int OpenShift()
        {
            Driver.Password = OperatorPassword;
            int Res = Driver.OpenSession();
            LogIt();
            return Res;
        }

        /// <summary>
        /// Закрытие смены.
        /// Доступно, если ККТ в режиме:
        /// - «открытая смена» (закрытие смены);
        /// - «истек срок закрытия смены» (закрытие смены).
        /// Действия:
        /// - печатает Z-отчет;
        /// - переводит в режим «закрытая смена», если статус ККТ был «открытая смена»;
        /// - переводит в режим «нужно закрыть смену», если статус ККТ был «истек срок закрытия смены».
        /// </summary>
        public int CloseShift()
        {
            Driver.Password = OperatorPassword;
            int Res = Driver.FNCloseSession();
            LogIt();
            return Res;
        }

        /// <summary>
        /// Внесение денег в денежный ящик
        /// </summary>
        public int CashIncome()
        {
            return 0;
        }

        /// <summary>
        /// Из денежного ящика
        /// </summary>
        public int CashOutcome()
        {
            return 0;
        }

        /// <summary>
        /// Наименование товара
        /// </summary>
        public string Title { get; set; }
        /// <summary>
        /// Количество
        /// </summary>
        public double Quantity
        {
            // Rounded to 3 decimal places for registration, e.g. 1.23456 becomes 1.235. QuantityEx
            // keeps 6 places, and both setters write the same field.
            get { return Math.Round(_Quantity, 3); }
            set { _Quantity = value; }
        }
        public double QuantityEx
        {
            get { return Math.Round(_Quantity, 6); }
            set { _Quantity = value; }
        }

        /// <summary>
        /// Цена
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// Номер отдела
        /// </summary>
        public int Department { get; set; }

        /// <summary>
        /// Тип налогообложения
        /// 0 - КТ выбирает регистратор
        /// 1 - регистратор работает без фискального накопителя, и ему необходимо указать применяемую ставку НДС
        /// 2 - кассовый терминал работает с фискальным накопителем
        /// 3 - фискальный накопитель и специальный ключ дают возможность указать ставку НДС для каждой операции подключаемым оборудованием
        /// 4 - режим алкогольной розничной продажи
        /// </summary>
        public int TaxDestination { get; set; }

        /// <summary>
        /// Ставка налога (для TaxDestination=1)
        /// 1 - 18%
        /// 2 - 0%
        /// 3 - без НДС
        /// 4 - 18/118%
        /// </summary>
        public int Tax { get; set; }

        /// <summary>
        /// Сумма НДС (для TaxDestination=1)
        /// </summary>
        public double TaxSumm { get; set; }

        /// <summary>
        /// Ставка НДС1 (для TaxDestination=2,3)
        /// 0 - 10%
        /// 1 - 18%
        /// 2 - 0%
        /// 4 - без НДС
        /// </summary>
        public int Tax1 { get; set; }

        /// <summary>
        /// Ставка НДС2 (для TaxDestination=3)
        /// - значения, как для Tax1
        /// </summary>
        public int Tax2 { get; set; }

        /// <summary>
        /// Ставка НДС3 (для TaxDestination=3)
        /// - значения, как для Tax1
        /// </summary>
        public int Tax3 { get; set; }

        /// <summary>
        /// Ставка НДС4 (для TaxDestination=3)
        /// - значения, как для Tax1
        /// </summary>
        public int Tax4 { get; set; }

        /// <summary>
        /// Продажа
        /// </summary>
        public int Sale(bool withTax)
        {
            // All item fields are copied into the driver before the loop, so each retry sends the
            // same item again.
            Driver.Password = OperatorPassword;
            Driver.Quantity = Quantity;
            Driver.Price = Price;
            Driver.Department = Department;
            Driver.Tax1 = Tax1;
            Driver.Tax2 = Tax2;
            Driver.Tax3 = Tax3;
            Driver.Tax4 = Tax4;
            Driver.StringForPrinting = Title;
            int res = -1;
            // Repeats until the register returns 0; any error other than 80, 88 or 114 ends the
            // loop and is returned. Code 80 is retried without logging, 114 asks for a new paper
            // roll, and 88 resumes printing before the next attempt.
            while (res != 0)
            {
                res = Registration();
                if (res != 80)
                {
                    if (res == 114)
                    {
                        MessageBox.Show("необходимо вставить новый рулон бумаги");
                    }


                    if (res == 88)
                    {
                        Driver.Password = OperatorPassword;
                        Driver.ContinuePrint();
                    }
                    LogIt();
                    if (res != 0 && res != 114 && res != 88)
                        break;
                }
            }

            return res;
        }

        /// <summary>
        /// Налоги с суммы чека
        /// </summary>
        public int SummTax()
        {
            return 0;
        }

        int Registration()
        {
            int Res = -1;
            // Only sale and returnsale receipts can register an item; any other CheckType returns
            // 1, which ends Sale with that code.
            if (CheckType == Register.CheckTypes.sale)
            {
                Res = Driver.Sale();
            }
            else if (CheckType == Register.CheckTypes.returnsale)
            {
                Res = Driver.ReturnSale();
            }
            else
            {
                return 1;
            }

            return Res;
        }

        /// <summary>
        /// Разделитель чека
        /// </summary>
        public string Separator
        {
            get
            {
                // Cut to at most 40 characters before it is printed, e.g. a 50-character separator
                // prints only its first 40.
                if (_Separator.Length <= 40)
                    return _Separator;
                else
                    return _Separator.Substring(0, 40);
            }
            set { _Separator = value; }
        }
        /// <summary>
        /// Сумма чека для налога1 (для TaxDestination=2)
        /// </summary>
        public decimal CheckSum1 { get; set; }

        /// <summary>
        /// Сумма чека для налога2 (для TaxDestination=2)
        /// </summary>
        public decimal CheckSum2 { get; set; }

        /// <summary>
        /// Сумма чека для налога3 (для TaxDestination=2)
        /// </summary>
        public decimal CheckSum3 { get; set; }

        /// <summary>
        /// Сумма чека для налога4 (для TaxDestination=2)
        /// </summary>
        public decimal CheckSum4 { get; set; }

        /// <summary>
        /// /// Тип оплаты:
        /// 0 - Наличные
        /// 1 - Чек
        /// 2 - Кредит
        /// 3 - Карта
        /// </summary>
        public int PaymentType { get; set; }


        public double DiscountOnCheck
        {
            get
            {
                // Clamped to the range 0 to 99.99, so a negative value sends 0 and 150 sends
                // 99.99.
                if (_DiscountOnCheck < 0d)
                    return 0d;
                else if (_DiscountOnCheck > 99.99)
                    return 99.99;
                return _DiscountOnCheck;
            }
        }

        /// <summary>
        /// Тип чека (стороны, открывающие чек)
        /// </summary>
        public Register.CheckTypes CheckType { get; set; }

        /// <summary>
        /// Открытие чека
        /// </summary>
        public int OpenCheck()
        {
            return 0;
        }

        /// <summary>
        /// Закрытие чека
        /// </summary>
        public int CloseCheck()
        {
            Driver.Password = OperatorPassword;
            Driver.Summ1 = CheckSum1;
            Driver.Summ2 = CheckSum2;
            Driver.Summ3 = CheckSum3;
            Driver.Summ4 = CheckSum4;
            Driver.DiscountOnCheck = DiscountOnCheck;
            Driver.Tax1 = Tax1;
            Driver.Tax2 = Tax2;
            Driver.Tax3 = Tax3;
            Driver.Tax4 = Tax4;
            Driver.StringForPrinting = Separator;
            int Res = Driver.CloseCheck();
            LogIt();
            return Res;
        }

        public decimal[] SummEx
        {
            get
            {
                // A null array yields a fresh array of 16 zeros on each read, so CloseCheckEx
                // sends zero for all sixteen payment sums. Writes to that returned array are never
                // kept.
                if (_SummEx == null)
                    return new decimal[16];
                return _SummEx;
            }
        }

        public decimal Change
        {
            get
            {
                return (decimal)Driver.Change;
            }
        }

        public int CloseCheckEx()
        {
            Driver.Password = OperatorPassword;
            // Indexes 0 to 15 are read, so a set array must hold at least 16 elements or this
            // throws.
            Driver.Summ1 = SummEx[0];
            Driver.Summ2 = SummEx[1];
            Driver.Summ3 = SummEx[2];
            Driver.Summ4 = SummEx[3];
            Driver.Summ5 = SummEx[4];
            Driver.Summ6 = SummEx[5];
            Driver.Summ7 = SummEx[6];
            Driver.Summ8 = SummEx[7];
            Driver.Summ9 = SummEx[8];
            Driver.Summ10 = SummEx[9];
            Driver.Summ11 = SummEx[10];
            Driver.Summ12 = SummEx[11];
            Driver.Summ13 = SummEx[12];
            Driver.Summ14 = SummEx[13];
            Driver.Summ15 = SummEx[14];
            Driver.Summ16 = SummEx[15];
            Driver.DiscountOnCheck = DiscountOnCheck;
            Driver.Tax1 = Tax1;
            Driver.Tax2 = Tax2;
            Driver.Tax3 = Tax3;
            Driver.Tax4 = Tax4;
            Driver.TaxType = TaxType;
            Driver.StringForPrinting = Separator;
            int Res = Driver.FNCloseCheckEx();
            LogIt();
            return Res;
        }

        /// <summary>
        /// Для отмены чека
        /// </summary>
        public int CancelCheck()
        {
            Driver.Password = OperatorPassword;
            int Res = Driver.CancelCheck();
            LogIt();
            return Res;
        }

        /// <summary>
        /// сторно
        /// </summary>
        public int Storno()
        {
            Driver.Password = OperatorPassword;
            Driver.Quantity = Quantity;
            Driver.Price = Price;
            Driver.Department = Department;
            Driver.Tax1 = Tax1;
            Driver.Tax2 = Tax2;
            Driver.Tax3 = Tax3;
            Driver.Tax4 = Tax4;
            Driver.StringForPrinting = Separator;
            int Res = Driver.Storno();
            LogIt();
            return Res;
        }

        /// <summary>
        /// Скидка
        /// </summary>
        public int Discount()
        {
            Driver.Password = OperatorPassword;
            Driver.Summ1 = Summ1;
            Driver.Tax1 = Tax1;
            Driver.Tax2 = Tax2;
            Driver.Tax3 = Tax3;
            Driver.Tax4 = Tax4;
            Driver.StringForPrinting = Separator;
            int Res = Driver.Discount();
            LogIt();
            return Res;
        }

        /// <summary>
        /// Продолжение печати
        /// </summary>
        public int ContinuePrint()
        {
            Driver.Password = OperatorPassword;
            int Res = Driver.ContinuePrint();
            LogIt();
            return Res;
        }

        /// <summary>
        /// Штрих код
        /// </summary>
        public string BarCode { get { return (_BarCode == null || _BarCode.Length <= 40) ? _BarCode : _BarCode.Substring(0, 40); } set { _BarCode = value; } }

        /// <summary>
        /// Печать штрих кода
        /// </summary>
        public int PrintBarCode()
        {
            Driver.Password = OperatorPassword;
            Driver.BarCode = BarCode;
            int Res = Driver.PrintBarCode();
            LogIt();
            return Res;
        }

        /// <summary>
        /// Начало нефискального документа
        /// </summary>
        public int OpenNonFiscalDocument()
        {
            int Res = Driver.OpenNonfiscalDocument();
            LogIt();
            return Res;
        }

        /// <summary>
        /// Окончания нефискального документа
        /// </summary>
        public int CloseNonFiscalDocument()
        {
            int Res = Driver.CloseNonFiscalDocument();
            LogIt();
            return Res;
        }

        public int Fiscalization()
        {
            // Fiscalization uses the technician password PasswordTI, not the operator password
            // used by the other commands.
            Driver.Password = PasswordTI;
            Driver.NewPasswordTI = NewPasswordTI;
            Driver.RNM = RNM;
            Driver.INN = INN;
            return Driver.Fiscalization();
        }

        public DateTime Date
        {
            get
            {
                return Driver.Date;
            }
        }

        public string KKTRegistrationNumber
        {
            get { return Driver.KKTRegistrationNumber; }
        }

        public int WorkMode
        {
            get { return Driver.WorkMode; }
        }

        public int RegistrationReasonCode
        {
            get { return Driver.RegistrationReasonCode; }
        }

        public int DocumentNumber
        {
            get { return Driver.DocumentNumber; }
        }

        public int FiscalSign
        {
            get { return Driver.FiscalSign; }
        }

        public int FiscalizationResult()
        {
            Driver.Password = OperatorPassword;
            return Driver.FNGetFiscalizationResult();
        }
        public bool SessionOpen
        {
            get
            {
                // Any nonzero session state counts as open. This reads the driver property as it
                // stands and sends no query of its own.
                if (Driver.FNSessionState != 0)
                {
                    return true;
                }
                return false;
            }
        }

        public int SessionNumber
        {
            get
            {
                // The session parameter query must run first; it is what fills SessionNumber.
                GetCurrentSessionParams();
                return Driver.SessionNumber;
            }
        }

        public int ReceiptNumber
        {
            get
            {
                GetCurrentSessionParams();
                Driver.Password = OperatorPassword;
                // Register 148 holds the receipt number within the shift. Returns 0 when it cannot
                // be read, so 0 cannot be told apart from a failed read.
                Driver.RegisterNumber = 148; //Номер чека за смену
                if (Driver.GetOperationReg() == 0)
                {
                    return Driver.ContentsOfOperationRegister;
                }
                else
                {
                    return 0;
                }
            }
        }

        public int GetCurrentSessionParams()
        {
            Driver.Password = OperatorPassword;
            return Driver.FNGetCurrentSessionParams();
        }

        public int CheckConnection()
        {
            Driver.Password = OperatorPassword;
            // The connection to the fiscal storage is checked as part of the status query. Any
            // failure sets LastCode to 141.
            Driver.CheckFMConnection = true;
            int Res = Driver.FNGetStatus();
            LogIt();
            if (Res != 0)
            {
                _LastCode = 141;
            }
            return Res;
        }

        private int GetECRStatus()
        {
            Driver.Password = OperatorPassword;
            return Driver.GetECRStatus();
        }

        public string D2BarcodeData { get; set; }

        #region Печать 2D Штрихкода 

        public int Print2DBarcode()
        {
            Driver.Password = OperatorPassword;
            Driver.BarcodeType = 3;
            Driver.BarcodeStartBlockNumber = 0;
            Driver.BarCode = D2BarcodeData;
            Driver.BarcodeAlignment = DrvFRLib.TBarcodeAlignment.baCenter;
            Driver.BarcodeParameter1 = 0;
            Driver.BarcodeParameter2 = 0;
            Driver.BarcodeParameter3 = 5;
            Driver.BarcodeParameter4 = 0;
            Driver.BarcodeParameter5 = 0;
            Driver.BarcodeFirstLine = 0;
            Driver.LineNumber = 200;
            Driver.BarWidth = 300;

            int error = Driver.LoadAndPrint2DBarcode();
            LogIt("LoadAndPrint2DBarcode");
            // The text line, blank lines, feed and finish run only when the barcode printed; their
            // own error codes are overwritten, and only FinishDocument's result is returned.
            if (error != 0)
            {
                return error;
            }

            error = PrintString(D2BarcodeData, 1);
            LogIt("PrintString");

            error = PrintString("", 3);
            LogIt("PrintString3");

            Driver.Password = OperatorPassword;
            Driver.StringQuantity = 5;
            error = Driver.FeedDocument();
            LogIt("FeedDocument");

            error = Driver.FinishDocument();
            LogIt("FinishDocument");

            return error;
        }


        /// <summary>
        /// Prints the value in chunks of at most 30 characters, e.g. 65 characters print as 30, 30
        /// and 5. The count argument is unused; an empty string prints nothing, and a null value
        /// throws. It always returns 0 and ignores the result of each print.
        /// </summary>
        int PrintString(string value, int count = 1)
        {
            int ret = 0;

            int i = 0;
            while (i < value.Length)
            {
                int l = (i + 30) >= value.Length ? (value.Length - i) : 30;
                string str = value.Substring(i, l);
                i += l;

                // Uses password 30 for each printed line, not OperatorPassword.
                Driver.Password = 30;
                Driver.StringForPrinting = str;
                Driver.PrintString();
            }

            return ret;
        }

        #endregion

        private void LogIt(string text = "", bool Err = false)
        {
            // Reading Mode here sends another status query to the register, so each log line adds
            // a round trip.
            Calnorel.Egaiska.Client.Logger.LoggerService.WriteLog(string.Format("Result: {0}, {1} Mode {2}.{3} LastCode {4} {5}", Driver.ResultCode, Driver.ResultCodeDescription, Mode, SubMode, LastCode, text), (Err == true) ? Calnorel.Egaiska.Client.Logger.LevelOfLogging.Error : Calnorel.Egaiska.Client.Logger.LevelOfLogging.Debug);
        }
    }
}
