namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    /// <summary>
    /// Document status as the client sees it; mapped to and from DocumentStatus by name.
    /// </summary>
    public enum DocumentStatusVm
    {
        New,
        Accepted,
        Rejected,
        Error,
        Diff,
        DiffAccepted,
        DiffRejected,
        MarkedAsNew,
        MarkedAsAccepted,
        MarkedAsRejected
    }

    /// <summary>
    /// Kind of a shop transfer or write-off document.
    /// </summary>
    public enum DocumentTypeVm
    {
        TransferToShop,
        ActWriteOffShopV2,
        ActWriteOffV2,
        ActWriteOffV3,
        TransferFromShop
    }

    public enum InvoiceConfirmStatus
    {
        NotConfirmed,
        Confirmed,
        Cancelled,
        RepealRequested,
        MarkedAsNew,
        MarkedAsAccepted,
        MarkedAsRejected
    }

    /// <summary>
    /// Same order as WriteOffStatus.
    /// </summary>
    public enum WriteOffStatusVm
    {
        Ready,
        WaitingForRests,
        RestsReady,
        WaitingForTransfer,
        WaitingForWriteOff
    }

    /// <summary>
    /// Same order as InventoryStatus, so a cast between the two keeps the meaning.
    /// </summary>
    public enum InventoryStatusVm
    {
        Ready,
        WaitingForRests,
        ConfirmPreparedDocs,
        WaitingForChargeOnAndTransfer,
        WaitingForWriteOff,
        WaitingForFinalRests
    }

    public enum TypeReceipt
    {
        Sale,
        Refund
    }

    public enum TypeBonusCard
    {
        Discount,
        Accumulative,
        OwnBonus,
        Nope
    }

    public enum UnitOfMeasure
    {
        шт,
        кг,
        гр,
        т,
        л,
        дл
    }

    /// <summary>
    /// Unit codes (OKEI) of the units of measure.
    /// </summary>
    public enum CodeUnits
    {
        шт = 796,
        кг = 166,
        гр = 163,
        т = 168,
        л = 112,
        дл = 118
    }

    /// <summary>
    /// Transport kind of a waybill; the value is the EGAIS TRAN_TYPE code.
    /// </summary>
    public enum TranType
    {
        Plain = 410,
        Ship = 411,
        Train = 412,
        Car = 413,
        Other = 419
    }
}
