// Stand-in for the Shtrih-M driver's interop (DrvFRLib): the members of the driver object that the
// client calls. The driver is a COM object; where COM is missing (Mono) it cannot be created, and the
// client ends in its own error message. BarcodeAlignment takes the client's own copy of TBarcodeAlignment.
using System;

namespace DrvFRLib
{
    /// <summary>
    /// This stub is a plain interface. The interop assembly built from the driver's type library
    /// marks DrvFR with a CoClass attribute, so there new DrvFR() creates the COM driver; this stub
    /// gives no such way to create it.
    /// </summary>
    public interface DrvFR
    {
        int Password { get; set; }
        int ComNumber { get; set; }
        int BaudRate { get; set; }
        int Timeout { get; set; }
        int ProtocolType { get; set; }
        int ConnectionType { get; set; }
        int ResultCode { get; }
        string ResultCodeDescription { get; }
        int ECRMode { get; }
        int ECRMode8Status { get; }
        string SerialNumber { get; }
        double Quantity { get; set; }
        decimal Price { get; set; }
        int Department { get; set; }
        int Tax1 { get; set; }
        int Tax2 { get; set; }
        int Tax3 { get; set; }
        int Tax4 { get; set; }
        int TaxType { get; set; }
        string StringForPrinting { get; set; }
        int StringQuantity { get; set; }
        decimal Summ1 { get; set; }
        decimal Summ2 { get; set; }
        decimal Summ3 { get; set; }
        decimal Summ4 { get; set; }
        decimal Summ5 { get; set; }
        decimal Summ6 { get; set; }
        decimal Summ7 { get; set; }
        decimal Summ8 { get; set; }
        decimal Summ9 { get; set; }
        decimal Summ10 { get; set; }
        decimal Summ11 { get; set; }
        decimal Summ12 { get; set; }
        decimal Summ13 { get; set; }
        decimal Summ14 { get; set; }
        decimal Summ15 { get; set; }
        decimal Summ16 { get; set; }
        double DiscountOnCheck { get; set; }
        decimal Change { get; }
        string BarCode { get; set; }
        int BarcodeType { get; set; }
        int BarcodeStartBlockNumber { get; set; }
        object BarcodeAlignment { get; set; }
        int BarcodeParameter1 { get; set; }
        int BarcodeParameter2 { get; set; }
        int BarcodeParameter3 { get; set; }
        int BarcodeParameter4 { get; set; }
        int BarcodeParameter5 { get; set; }
        int BarcodeFirstLine { get; set; }
        int LineNumber { get; set; }
        int BarWidth { get; set; }
        int NewPasswordTI { get; set; }
        string RNM { get; set; }
        string INN { get; set; }
        DateTime Date { get; }
        string KKTRegistrationNumber { get; }
        int WorkMode { get; }
        int RegistrationReasonCode { get; }
        int DocumentNumber { get; }
        int FiscalSign { get; }
        int FNSessionState { get; }
        int SessionNumber { get; }
        int RegisterNumber { get; set; }
        int ContentsOfOperationRegister { get; }
        bool CheckFMConnection { get; set; }

        int Connect();
        int ShowProperties();
        int GetShortECRStatus();
        int GetECRStatus();
        int PrintReportWithoutCleaning();
        int PrintReportWithCleaning();
        int OpenSession();
        int FNCloseSession();
        int Sale();
        int ReturnSale();
        int ContinuePrint();
        int CloseCheck();
        int FNCloseCheckEx();
        int CancelCheck();
        int Storno();
        int Discount();
        int PrintBarCode();
        int OpenNonfiscalDocument();
        int CloseNonFiscalDocument();
        int Fiscalization();
        int FNGetFiscalizationResult();
        int GetOperationReg();
        int FNGetCurrentSessionParams();
        int FNGetStatus();
        int LoadAndPrint2DBarcode();
        int FeedDocument();
        int FinishDocument();
        int PrintString();
    }
}
