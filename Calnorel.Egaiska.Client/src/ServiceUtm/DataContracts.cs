using System;
using System.CodeDom.Compiler;
using System.Runtime.Serialization;

// Data contracts of the service's view models: same member names and types, so both sides serialize alike.
[assembly: ContractNamespace("http://schemas.datacontract.org/2004/07/Calnorel.Egaiska.ServiceUtm.ViewModel", ClrNamespace = "Calnorel.Egaiska.Client.ServiceUtm")]

namespace Calnorel.Egaiska.Client.ServiceUtm
{
    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class BonusCardVm
    {
        [DataMember] public decimal Amount { get; set; }
        [DataMember] public string Barcode { get; set; }
        [DataMember] public CompanyInfoVm Company { get; set; }
        [DataMember] public int? CompanyId { get; set; }
        [DataMember] public DateTime CreatedOn { get; set; }
        [DataMember] public decimal Discount { get; set; }
        [DataMember] public string EmailOwner { get; set; }
        [DataMember] public Guid Id { get; set; }
        [DataMember] public string LastNameOwner { get; set; }
        [DataMember] public TypeBonusCard Type { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class CashRegisterVm
    {
        [DataMember] public bool Active54 { get; set; }
        [DataMember] public int AdminPassword { get; set; }
        [DataMember] public int COMPort { get; set; }
        [DataMember] public int COMPortSpeed { get; set; }
        [DataMember] public string CompanyAddress { get; set; }
        [DataMember] public int CompanyId { get; set; }
        [DataMember] public string CompanyName { get; set; }
        [DataMember] public int CurrentCheque { get; set; }
        [DataMember] public int CurrentShift { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public string Inn { get; set; }
        [DataMember] public int KashierPassword { get; set; }
        [DataMember] public string Kpp { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public string Number { get; set; }
        [DataMember] public string Type { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class CateringWriteOffInfoVm
    {
        [DataMember] public int CompanyId { get; set; }
        [DataMember] public CateringWriteOffItemVm[] Items { get; set; }
        [DataMember] public string WriteOffNote { get; set; }
        [DataMember] public int WriteOffReason { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class CateringWriteOffItemVm
    {
        [DataMember] public string AlcCode { get; set; }
        [DataMember] public decimal? AlcVolume { get; set; }
        [DataMember] public string Capacity { get; set; }
        [DataMember] public string F2RegId { get; set; }
        [DataMember] public string FullName { get; set; }
        [DataMember] public bool IsNewMark { get; set; }
        [DataMember] public bool IsValid { get; set; }
        [DataMember] public string[] Marks { get; set; }
        [DataMember] public decimal Price { get; set; }
        [DataMember] public string ProductVCode { get; set; }
        [DataMember] public decimal Quantity { get; set; }
        [DataMember] public decimal Shortage { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class CateringWriteOffStateVm
    {
        [DataMember] public string Error { get; set; }
        [DataMember] public DateTime? FinishedOn { get; set; }
        [DataMember] public bool IsSuccess { get; set; }
        [DataMember] public WriteOffStatusVm Status { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class CodeWeightProductVm
    {
        [DataMember] public int Code { get; set; }
        [DataMember] public DateTime? CreatedOnRecord { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public ProductVm Product { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class CompanyInfoVm
    {
        [DataMember] public string AddressPlaceBusiness { get; set; }
        [DataMember] public string CompanyName { get; set; }
        [DataMember] public string FsrarId { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public string Inn { get; set; }
        [DataMember] public string Kpp { get; set; }
        [DataMember] public int Tax { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class DepartmentVm
    {
        [DataMember] public CompanyInfoVm Company { get; set; }
        [DataMember] public int? CompanyId { get; set; }
        [DataMember] public DateTime? CreatedOnRecord { get; set; }
        [DataMember] public string DepartmentName { get; set; }
        [DataMember] public int DepartmentNumber { get; set; }
        [DataMember] public int Id { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class DocumentListItemVm
    {
        [DataMember] public int Direction { get; set; }
        [DataMember] public string DocumentType { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public string OwnerFsrarId { get; set; }
        [DataMember] public DateTime? ReceivedOn { get; set; }
        [DataMember] public DateTime? SentOn { get; set; }
        [DataMember] public int UtmDocId { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class ImporterVm
    {
        [DataMember] public DateTime? CreatedOnRecord { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public string Inn { get; set; }
        [DataMember] public string Kpp { get; set; }
        [DataMember] public string Name { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class InventoryInfoVm
    {
        [DataMember] public string ChargeOnNote { get; set; }
        [DataMember] public int ChargeOnReason { get; set; }
        [DataMember] public int CompanyId { get; set; }
        [DataMember] public bool ConfirmDocs { get; set; }
        [DataMember] public bool ExcludeChargeOns { get; set; }
        [DataMember] public bool IgnoreAlco { get; set; }
        [DataMember] public bool IgnoreBeer { get; set; }
        [DataMember] public InventoryItemVm[] Items { get; set; }
        [DataMember] public bool NeedRestRequest { get; set; }
        [DataMember] public string WriteOffNote { get; set; }
        [DataMember] public int WriteOffReason { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class InventoryItemVm
    {
        [DataMember] public string AlcCode { get; set; }
        [DataMember] public decimal? AlcVolume { get; set; }
        [DataMember] public string Capacity { get; set; }
        [DataMember] public string FullName { get; set; }
        [DataMember] public bool IsValid { get; set; }
        [DataMember] public string ProducerInn { get; set; }
        [DataMember] public string ProducerKpp { get; set; }
        [DataMember] public string ProducerName { get; set; }
        [DataMember] public string ProductVCode { get; set; }
        [DataMember] public decimal Quantity { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class InventoryPlanItemVm
    {
        [DataMember] public string AlcCode { get; set; }
        [DataMember] public decimal AlcVolume { get; set; }
        [DataMember] public string Capacity { get; set; }
        [DataMember] public string FullName { get; set; }
        [DataMember] public decimal QuantityInShop { get; set; }
        [DataMember] public decimal QuantityInStock { get; set; }
        [DataMember] public decimal QuantityToChargeOn { get; set; }
        [DataMember] public decimal QuantityToTransfer { get; set; }
        [DataMember] public decimal QuantityToWriteOff { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class InventoryStateVm
    {
        [DataMember] public string Error { get; set; }
        [DataMember] public DateTime? FinishedOn { get; set; }
        [DataMember] public bool IsSuccess { get; set; }
        [DataMember] public InventoryStatusVm Status { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class InvoiceVm
    {
        [DataMember] public DateTime ActCreatedOn { get; set; }
        [DataMember] public string ActNote { get; set; }
        [DataMember] public string ActNumber { get; set; }
        [DataMember] public InvoiceConfirmStatus ConfirmStatus { get; set; }
        [DataMember] public string Contractor { get; set; }
        [DataMember] public string ContractorAddress { get; set; }
        [DataMember] public DateTime CreatedOn { get; set; }
        [DataMember] public string Error { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public bool IsDiffAct { get; set; }
        [DataMember] public string Number { get; set; }
        [DataMember] public string OwnerFsrarId { get; set; }
        [DataMember] public PositionVm[] Positions { get; set; }
        [DataMember] public DateTime ShippedOn { get; set; }
        [DataMember] public string ShipperFsrarId { get; set; }
        [DataMember] public DocumentStatusVm Status { get; set; }
        [DataMember] public string UnloadingPoint { get; set; }
        [DataMember] public string WbRegId { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class JournalEntryVm
    {
        [DataMember] public int CompanyId { get; set; }
        [DataMember] public CompanyInfoVm CompanyInfo { get; set; }
        [DataMember] public DateTime CreatedOn { get; set; }
        [DataMember] public string FsrarMark { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public bool IsNew { get; set; }
        [DataMember] public ProductVm Product { get; set; }
        [DataMember] public string ProductCapacity { get; set; }
        [DataMember] public string ProductName { get; set; }
        [DataMember] public string ProductVCode { get; set; }
        [DataMember] public decimal Quantity { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class JournalProductProdEntryVm
    {
        [DataMember] public int CompanyId { get; set; }
        [DataMember] public DateTime CreatedOn { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public bool IsNew { get; set; }
        [DataMember] public ProductVm Product { get; set; }
        [DataMember] public string ProductName { get; set; }
        [DataMember] public decimal Quantity { get; set; }
        [DataMember] public string UnitOfMeasure { get; set; }
        [DataMember] public string VendorCodeProduct { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class LogVm
    {
        [DataMember] public CompanyInfoVm Company { get; set; }
        [DataMember] public DateTime CreatedOn { get; set; }
        [DataMember] public string FullNameMethod { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public string LevelOfLogging { get; set; }
        [DataMember] public string TextLog { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class MarksItemVm
    {
        [DataMember] public string AlcCode { get; set; }
        [DataMember] public bool Checked { get; set; }
        [DataMember] public string FullName { get; set; }
        [DataMember] public string MarksCode { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class NewsVm
    {
        [DataMember] public DateTime? CreatedOnRecord { get; set; }
        [DataMember] public DateTime? EndOfDelivery { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public bool IsShown { get; set; }
        [DataMember] public DateTime? StartOfDelivery { get; set; }
        [DataMember] public string TextNews { get; set; }
        [DataMember] public string UniqueIdNews { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class PositionVm
    {
        [DataMember] public string AlcCode { get; set; }
        [DataMember] public decimal AlcVolume { get; set; }
        [DataMember] public string BottlingDate { get; set; }
        [DataMember] public string Capacity { get; set; }
        [DataMember] public string CodeUnits { get; set; }
        [DataMember] public decimal DiffQuantity { get; set; }
        [DataMember] public decimal DiffSumm { get; set; }
        [DataMember] public decimal DiffSummNetto { get; set; }
        [DataMember] public decimal DiffSummVat { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public string Identity { get; set; }
        [DataMember] public string InformARegId { get; set; }
        [DataMember] public string InformBClOutRegId { get; set; }
        [DataMember] public string InformBRegId { get; set; }
        [DataMember] public string[] Marks { get; set; }
        [DataMember] public string MarksCount { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public decimal OriginalQuantity { get; set; }
        [DataMember] public string PackId { get; set; }
        [DataMember] public string Party { get; set; }
        [DataMember] public decimal Price { get; set; }
        [DataMember] public decimal PriceNetto { get; set; }
        [DataMember] public string ProducerAddress { get; set; }
        [DataMember] public string ProducerInn { get; set; }
        [DataMember] public string ProducerKpp { get; set; }
        [DataMember] public string ProducerName { get; set; }
        [DataMember] public decimal Quantity { get; set; }
        [DataMember] public decimal Summ { get; set; }
        [DataMember] public decimal SummNetto { get; set; }
        [DataMember] public decimal SummVat { get; set; }
        [DataMember] public string UnitOfMeasure { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class ProducerVm
    {
        [DataMember] public DateTime? CreatedOnRecord { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public string Inn { get; set; }
        [DataMember] public string Kpp { get; set; }
        [DataMember] public string Name { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class ProductGroupVm
    {
        [DataMember] public DateTime? CreatedOnRecord { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public string Name { get; set; }
        [DataMember] public int Tax { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class ProductVm
    {
        [DataMember] public string AlcCode { get; set; }
        [DataMember] public decimal? AlcVolume { get; set; }
        [DataMember] public string Barcode { get; set; }
        [DataMember] public string Capacity { get; set; }
        [DataMember] public string CodeUnits { get; set; }
        [DataMember] public DateTime? CreatedOnRecord { get; set; }
        [DataMember] public DepartmentVm Department { get; set; }
        [DataMember] public int? DepartmentId { get; set; }
        [DataMember] public string DetailProduct { get; set; }
        [DataMember] public string FullName { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public string ImporterName { get; set; }
        [DataMember] public string Inn { get; set; }
        [DataMember] public string InnImporter { get; set; }
        [DataMember] public bool IsAlcohol { get; set; }
        [DataMember] public bool IsGeneratedBarcode { get; set; }
        [DataMember] public bool IsNew { get; set; }
        [DataMember] public string Kpp { get; set; }
        [DataMember] public string KppImporter { get; set; }
        [DataMember] public decimal Price { get; set; }
        [DataMember] public string ProducerName { get; set; }
        [DataMember] public ProductGroupVm ProductGroup { get; set; }
        [DataMember] public int? ProductGroupId { get; set; }
        [DataMember] public string ProductVCode { get; set; }
        [DataMember] public string ShortName { get; set; }
        [DataMember] public int Tax { get; set; }
        [DataMember] public string UnitOfMeasure { get; set; }
        [DataMember] public string VendorCodeProduct { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class ReceiptPositionVm
    {
        [DataMember] public int Id { get; set; }
        [DataMember] public string PDF417Mark { get; set; }
        [DataMember] public decimal Price { get; set; }
        [DataMember] public int ProductId { get; set; }
        [DataMember] public double Quantity { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class ReceiptVm
    {
        [DataMember] public int CashRegisterId { get; set; }
        [DataMember] public DateTime CreatedOn { get; set; }
        [DataMember] public int Number { get; set; }
        [DataMember] public ReceiptPositionVm[] Positions { get; set; }
        [DataMember] public UtmReply Reply { get; set; }
        [DataMember] public int Shift { get; set; }

        [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
        [DataContract(Name = "ReceiptVm.UtmReply")]
        public class UtmReply
        {
            [DataMember] public string ChequeSign { get; set; }
            [DataMember] public string ChequeUrl { get; set; }
        }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class RestsDocListItemVm
    {
        [DataMember] public string Comment { get; set; }
        [DataMember] public DateTime CreatedOn { get; set; }
        [DataMember] public DocumentTypeVm DocType { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public string Number { get; set; }
        [DataMember] public DocumentStatusVm Status { get; set; }
        [DataMember] public string WriteOffReason { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class RestsDocVm
    {
        [DataMember] public string Error { get; set; }
        [DataMember] public StockItemVm[] Items { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class RestsExportVm
    {
        [DataMember] public DateTime CreatedOn { get; set; }
        [DataMember] public StockItemExportVm[] Items { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class SalesReceiptPositionsVm
    {
        [DataMember] public decimal Amount { get; set; }
        [DataMember] public string FsrarMark { get; set; }
        [DataMember] public string ProductId { get; set; }
        [DataMember] public decimal Quantity { get; set; }
        [DataMember] public SalesReceiptVm SalesReceipt { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class SalesReceiptVm
    {
        [DataMember] public decimal Amount { get; set; }
        [DataMember] public string BonusCard { get; set; }
        [DataMember] public CompanyInfoVm Company { get; set; }
        [DataMember] public DateTime Date { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public bool IsBreachedOnKkm { get; set; }
        [DataMember] public bool IsPrintedQrCode { get; set; }
        [DataMember] public bool IsSendEgais { get; set; }
        [DataMember] public string KKMNumber { get; set; }
        [DataMember] public int SalesReceiptId { get; set; }
        [DataMember] public int ShiftNumber { get; set; }
        [DataMember] public TypeReceipt Type { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class ShopWriteOffVm
    {
        [DataMember] public StockItemVm[] Items { get; set; }
        [DataMember] public string Note { get; set; }
        [DataMember] public int WriteOffType { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class StockItemExportVm
    {
        [DataMember] public string AlcCode { get; set; }
        [DataMember] public decimal Capacity { get; set; }
        [DataMember] public string FullName { get; set; }
        [DataMember] public string InformBRegId { get; set; }
        [DataMember] public string Inn { get; set; }
        [DataMember] public string Kpp { get; set; }
        [DataMember] public string ProducerName { get; set; }
        [DataMember] public string ProductVCode { get; set; }
        [DataMember] public decimal Quantity { get; set; }
        [DataMember] public decimal QuantityDal { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class StockItemVm
    {
        [DataMember] public string AlcCode { get; set; }
        [DataMember] public decimal AlcVolume { get; set; }
        [DataMember] public string Barcode { get; set; }
        [DataMember] public decimal Capacity { get; set; }
        [DataMember] public string FullName { get; set; }
        [DataMember] public string InformARegId { get; set; }
        [DataMember] public string InformBRegId { get; set; }
        [DataMember] public string[] Marks { get; set; }
        [DataMember] public string MarksCount { get; set; }
        [DataMember] public string MarksRequestDate { get; set; }
        [DataMember] public decimal Price { get; set; }
        [DataMember] public string ProductCode { get; set; }
        [DataMember] public decimal Quantity { get; set; }
        [DataMember] public string UnitOfMeasure { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class StoreWriteOffVm
    {
        [DataMember] public StockItemVm[] Items { get; set; }
        [DataMember] public string Note { get; set; }
        [DataMember] public int WriteOffType { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class UtmCleanupVm
    {
        [DataMember] public bool DelIncoming { get; set; }
        [DataMember] public bool DelOnlyOwnIncoming { get; set; }
        [DataMember] public bool DelOnlyOwnOutgoing { get; set; }
        [DataMember] public bool DelOutgoing { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract]
    public class UtmSettingsVm
    {
        [DataMember] public bool DeleteProcessedDocs { get; set; }
        [DataMember] public string UtmAddress { get; set; }
    }

    /// <summary>
    /// Values of the Direction members (int on the wire), as the service's Direction enum orders them.
    /// </summary>
    public static class InvoiceDirection
    {
        public const int Incoming = 0;
        public const int Outgoing = 1;
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/DataService.Model")]
    public class Entity
    {
        [DataMember] public int Id { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/DataService.Model")]
    public class SalesReceipt : Entity
    {
        [DataMember] public decimal Amount { get; set; }
        [DataMember] public string BonusCard { get; set; }
        [DataMember] public CompanyInfo Company { get; set; }
        [DataMember] public DateTime Date { get; set; }
        [DataMember] public bool IsBreachedOnKkm { get; set; }
        [DataMember] public bool IsPrintedQrCode { get; set; }
        [DataMember] public bool IsSendEgais { get; set; }
        [DataMember] public string KKMNumber { get; set; }
        [DataMember] public int SalesReceiptId { get; set; }
        [DataMember] public int ShiftNumber { get; set; }
        [DataMember] public string Type { get; set; }
    }

    [GeneratedCode("System.Runtime.Serialization", "4.0.0.0")]
    [DataContract(Namespace = "http://schemas.datacontract.org/2004/07/DataService.Model")]
    public class CompanyInfo : Entity
    {
        [DataMember] public string AddressPlaceBusiness { get; set; }
        [DataMember] public string CompanyName { get; set; }
        [DataMember] public string FsrarId { get; set; }
        [DataMember] public string GivenName { get; set; }
        [DataMember] public string GostValidTo { get; set; }
        [DataMember] public string Inn { get; set; }
        [DataMember] public string Kpp { get; set; }
        [DataMember] public string Position { get; set; }
        [DataMember] public string Surname { get; set; }
        [DataMember] public int Tax { get; set; }
        [DataMember] public int UtmDocVersion { get; set; }
    }
}
