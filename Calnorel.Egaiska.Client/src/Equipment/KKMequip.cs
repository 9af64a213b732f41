/*
 * Defines display names for the supported cash register kinds and the contract a cash register
 * implementation fulfils. Shift, receipt, cash-in/out, sale and barcode operations return int
 * codes, with ResultCode, LastCode and their text properties beside them, while shift and receipt
 * state is read through boolean properties. Because the interface extends IDisposable, whoever
 * holds an implementation disposes it when done.
 */
using System;
using DrvFRLib;
using Calnorel.Egaiska.Client.ServiceUtm;

namespace Equipment
{
    /// <summary>
    /// These are const strings, so their values are copied into every referencing assembly at
    /// compile time.
    /// </summary>
    public static class KKMType
    {

        public const string Emul = "Эмулятор";
        public const string Shtrich = "Штрих-М";
        public const string Atol = "Атол";
        public const string Dream = "Дримкас";


    }

    public interface iRegister : IDisposable
    {
        CashRegisterVm RegVM { get; set; }

        void ShowProperties();

        int ResultCode { get; }
        string ResultCodeDescription { get; }
        string SubDescription { get; set; }

        int Mode { get; }
        int SubMode { get; }

        string SerialNumber { get; }

        int LastCode { get; }
        string LastMessage { get; }

        bool IsOk { get;}
        bool IsBrokeOrBisy { get;}

        
        bool IsShiftOpen { get;}
        bool IsShiftClose { get;}
        bool IsShiftNeedClose { get;}

        bool IsOpenReceipt { get;}

        int OpenShift();
        int CloseShift();

        int CheckConnection();

        int CashIncome();
        int CashOutcome();

        string Title { get; set; }
        /// <summary>
        /// Quantity, Price, Department, Tax1 to Tax4 and CheckSum1 are set-only, so through this
        /// interface their values can only be passed in, never read back.
        /// </summary>
        double Quantity { set;}
        decimal Price { set;}
        int Department { set;}
        int TaxDestination { get; set; }
        int Tax { get; set;}
        double TaxSumm { get; set; }
        int Tax1 { set; }
        int Tax2 { set; }
        int Tax3 { set; }
        int Tax4 { set; }

        int Sale(Boolean withTax);

        int SummTax();

        decimal CheckSum1 { set; }

        int PaymentType { get; set; }

        int OpenCheck();
        int CloseCheck();
        int CancelCheck();

        Register.CheckTypes CheckType { get; set; }

        bool SessionOpen { get; }
        int SessionNumber { get; }
        int ReceiptNumber { get; }

        int GetCurrentSessionParams();

        int OpenNonFiscalDocument();
        int CloseNonFiscalDocument();

        string D2BarcodeData { get; set; }
        int Print2DBarcode();
    }
}
