using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/CommonEnum")]
    public enum ModeEnum
    {
        [XmlEnum("001")]
        Item001,

        [XmlEnum("002")]
        Item002,

        [XmlEnum("003")]
        Item003,

        [XmlEnum("004")]
        Item004,

        [XmlEnum("005")]
        Item005,

        [XmlEnum("006")]
        Item006,

        [XmlEnum("007")]
        Item007,

        [XmlEnum("008")]
        Item008,

        [XmlEnum("009")]
        Item009,

        [XmlEnum("010")]
        Item010
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/CommonEnum")]
    public enum PlaceEnum
    {
        [XmlEnum("1186240")]
        Item1186240,

        [XmlEnum("1186244")]
        Item1186244,

        [XmlEnum("1186245")]
        Item1186245,

        [XmlEnum("1710969")]
        Item1710969
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle")]
    public enum AcceptType
    {
        Accepted,
        Rejected
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(TypeName = "AcceptType", Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle_v2")]
    public enum AcceptType1
    {
        Accepted,
        Rejected,
        Differences
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(TypeName = "AcceptType", Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle_v3")]
    public enum AcceptType2
    {
        Accepted,
        Rejected,
        Differences
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(TypeName = "AcceptType", Namespace = "http://fsrar.ru/WEGAIS/ActTTNSingle_v4")]
    public enum AcceptType3
    {
        Accepted,
        Rejected,
        Differences
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/Ticket")]
    public enum ConclusionType
    {
        Accepted,
        Rejected
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(TypeName = "ConclusionType", Namespace = "http://fsrar.ru/WEGAIS/ConfirmTicket")]
    public enum ConclusionType1
    {
        Accepted,
        Rejected
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(TypeName = "ConclusionType", Namespace = "http://fsrar.ru/WEGAIS/ConfirmRepealWB")]
    public enum ConclusionType2
    {
        Accepted,
        Rejected
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(TypeName = "ConclusionType", Namespace = "http://fsrar.ru/WEGAIS/TicketRMCheck")]
    public enum ConclusionType3
    {
        Accepted,
        Rejected
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ProductRef_v2")]
    public enum DeclarationVidType
    {
        Декларация,
        Сертификат
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ProductRef")]
    public enum ProductType
    {
        АП,
        ССП,
        ССНП,
        Спирт
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(TypeName = "ProductType", Namespace = "http://fsrar.ru/WEGAIS/ProductRef_v2")]
    public enum ProductType1
    {
        АП,
        ССП,
        ССНП,
        Спирт,
        УБП
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ProductRef_v2")]
    public enum DocumentVidType
    {
        ГОСТ,
        ТИ,
        ТУ,
        РЦ,
        Другое
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/InfoVersionTTN")]
    public enum FormatType
    {
        WayBill,
        WayBill_v2,
        WayBill_v3,
        WayBill_v4,
        UniversalTransferDocument
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/RepProducedProduct")]
    public enum OperType
    {
        OperProduction,
        OperConversion,
        OperMaterials
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(TypeName = "OperType", Namespace = "http://fsrar.ru/WEGAIS/RepProducedProduct_v3")]
    public enum OperType1
    {
        OperProduction,
        OperConversion,
        OperMaterials
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(TypeName = "OperType", Namespace = "http://fsrar.ru/WEGAIS/RepProducedProduct_v4")]
    public enum OperType2
    {
        OperProduction,
        OperConversion,
        OperMaterials
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/Route")]
    public enum RouteTRAN_TYPE
    {
        [XmlEnum("410")]
        Item410,

        [XmlEnum("411")]
        Item411,

        [XmlEnum("412")]
        Item412,

        [XmlEnum("413")]
        Item413,

        [XmlEnum("419")]
        Item419
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/RequestAdjustmentData")]
    public enum RouteTypeTRAN_TYPE
    {
        [XmlEnum("410")]
        Item410,

        [XmlEnum("411")]
        Item411,

        [XmlEnum("412")]
        Item412,

        [XmlEnum("413")]
        Item413,

        [XmlEnum("419")]
        Item419
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(AnonymousType = true, Namespace = "http://fsrar.ru/WEGAIS/Route")]
    public enum RouteOwnership
    {
        [XmlEnum("0")]
        Item0,

        [XmlEnum("1")]
        Item1
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/CommonEnum")]
    public enum ReportUseAutoProcessType
    {
        [XmlEnum(
            "Отчет об использовании ФСМ прошу автоматически сформировать на основе данных, зафиксированных заявителем в ЕГАИС расчетным путем.")]
        ОтчетобиспользованииФСМпрошуавтоматическисформироватьнаосноведанныхзафиксированныхзаявителемвЕГАИСрасчетнымпутем,
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/ChequeV3")]
    public enum TYPE
    {
        Продажа,
        Возврат
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/CommonEnum")]
    public enum TypeChargeOn
    {
        Пересортица,
        Излишки,

        [XmlEnum("Продукция, полученная до 01.01.2016")]
        Продукцияполученнаядо01012016,
        Производство_Сливы
    }

    [Serializable]
    [GeneratedCode("System.Xml", "4.8.4084.0")]
    [XmlType(Namespace = "http://fsrar.ru/WEGAIS/WB_DOC_SINGLE_01", IncludeInSchema = false)]
    public enum ItemChoiceType
    {
        ActCancelOnlineOrder,
        ActChargeOn,
        ActChargeOnShop_v2,
        ActChargeOn_v2,
        ActConfirmOnlineOrder,
        ActFixBarCode,
        ActInventory,
        ActInventoryInformBReg,
        ActInventoryInformF2Reg,
        ActReceiptOnlineOrder,
        ActUnFixBarCode,
        ActWriteOff,
        ActWriteOffShop_v2,
        ActWriteOff_v2,
        ActWriteOff_v3,
        AscpNav,
        Asiiu,
        AsiiuSign,
        AsiiuTime,
        AsiiuTimeSign,
        CancelRoute,
        CarrierNotice,
        CarrierNotice_v4,
        ChequeV3,
        ClaimIssueFSM,
        ConfirmRepealWB,
        ConfirmTicket,
        DebtAbsence,
        InfoVersionTTN,
        InvoiceExportFSM,
        InvoiceIssueAM,
        InvoicePlannedImport,
        ManufacturingNoticeFSM,
        NotificationsBeginningTurnover,
        QueryAP,
        QueryAP_v2,
        QueryAP_v3,
        QueryBarcode,
        QueryClientVersion,
        QueryClients,
        QueryClients_v2,
        QueryForm2History,
        QueryFormA,
        QueryFormB,
        QueryFormBHistory,
        QueryFormF1,
        QueryFormF2,
        QueryGenerationOpenKey,
        QueryHistoryRestShop,
        QueryNATTN,
        QueryParentHistForm2,
        QueryPlaceOfBusiness,
        QueryRejectRepImported,
        QueryRejectRepProduced,
        QueryResendDoc,
        QueryRestBCode,
        QueryRests,
        QueryRestsShop_Mini,
        QueryRestsShop_v2,
        QueryRests_Mini,
        QueryRests_v2,
        QuerySP,
        QuerySP_v2,
        QuerySSP,
        QuerySSP_v2,
        QueryWriteOffCheque,
        RecheckNotificationsFSM,
        ReferenceOfDeficiencies,
        RejectionNoticeFSM,
        RepImportedProduct,
        RepImportedProduct_v3,
        RepImportedProduct_v4,
        RepInformF1Reg,
        RepProducedProduct,
        RepProducedProduct_v3,
        RepProducedProduct_v4,
        ReplyAP,
        ReplyAP_v2,
        ReplyAP_v3,
        ReplyBarcode,
        ReplyClient,
        ReplyClientVersion,
        ReplyClient_v2,
        ReplyForm1,
        ReplyForm2,
        ReplyFormA,
        ReplyFormB,
        ReplyGenerationOpenKey,
        ReplyHistForm2,
        ReplyHistFormB,
        ReplyHistoryShop,
        ReplyNoAnswerTTN,
        ReplyParentHistForm2,
        ReplyPlaceOfBusiness,
        ReplyRestBCode,
        ReplyRests,
        ReplyRestsShop_Mini,
        ReplyRestsShop_v2,
        ReplyRests_Mini,
        ReplyRests_v2,
        ReplySSP,
        ReplySSP_v2,
        ReplySpirit,
        ReplySpirit_v2,
        ReplyWriteOffCheque,
        ReportDestructionAMFSM,
        RequestAddFProducer,
        RequestAddProducts,
        RequestAdjustmentData,
        RequestBalanceTransfer,
        RequestManufacturerFSM,
        RequestManufacturerFSMforCheck,
        RequestRepealACO,
        RequestRepealAWO,
        RequestRepealEAM,
        RequestRepealIAM,
        RequestRepealIPI,
        RequestRepealWB,
        ReturnNoticeFSM,
        Route,
        TTNHistoryF2Reg,
        TTNInformBReg,
        TTNInformF2Reg,
        TTNIssueFSM,
        TTNIssueReturnFSM,
        TTNShipmentFSM,
        TTNShipmentReturnFSM,
        Ticket,
        TicketRMCheck,
        TransferFromShop,
        TransferToShop,
        WayBill,
        WayBillAct,
        WayBillAct_v2,
        WayBillAct_v3,
        WayBillAct_v4,
        WayBill_v2,
        WayBill_v3,
        WayBill_v4
    }
}
