namespace DataService.Model
{
    public enum Direction
    {
        Incoming,
        Outgoing
    }

    /// <summary>
    /// Values are stored as integers, so new members must be appended at the end; inserting or
    /// reordering would change the meaning of saved documents.
    /// </summary>
    public enum DocumentType
    {
        /// <summary>
        /// Неизвестный тип документа
        /// </summary>
        Unknown,

        /// <summary>
        /// На возврат или приход
        /// </summary>
        WayBillType,

        /// <summary>
        /// Квитанция
        /// </summary>
        TicketType,

        /// <summary>
        /// Входящая накладная при приходе или Исходящая накладная при возврате
        /// </summary>
        WayBillActType,

        /// <summary>
        /// Подтверждение отказа в принятии ТТН
        /// </summary>
        ConfirmTicketType,

        /// <summary>
        /// Извещение формы 2 регистрируемое (не используется)
        /// </summary>
        WayBillInformBRegType,

        /// <summary>
        /// Акт отказа
        /// </summary>
        ActRejectType,

        /// <summary>
        /// Акт списания
        /// </summary>
        ActUsingType,

        /// <summary>
        /// Акт инвентаризации
        /// </summary>
        ActInventory,

        /// <summary>
        /// Частичный Акт инвентаризации (не используется)
        /// </summary>
        ActInventoryPartial,

        /// <summary>
        /// Извещение формы 2 регистрируемое (не используется)
        /// </summary>
        ActInventoryInformBReg,

        /// <summary>
        /// Запрос АП
        /// </summary>
        QueryAP,

        /// <summary>
        /// Запрос справки о подтверждении
        /// </summary>
        QuerySSP,

        /// <summary>
        /// Запрос справки о постановке на учет (не используется)
        /// </summary>
        QuerySP,

        /// <summary>
        /// Запрос подтверждения клиента
        /// </summary>
        QueryClients,

        /// <summary>
        /// Запрос остатков
        /// </summary>
        QueryRests,

        /// <summary>
        /// Запрос о конкретном документе (не используется)
        /// </summary>
        QueryFormA,

        /// <summary>
        /// Запрос о конкретной ТТН
        /// </summary>
        QueryFormB,


        /// <summary>
        /// Ответ на запрос справки о подтверждении
        /// </summary>
        ReplySSP,

        /// <summary>
        /// Ответ на запрос справки о постановке на учет (не используется)
        /// </summary>
        ReplySpirit,

        /// <summary>
        /// Reply to a client confirmation query; superseded by ReplyClient_v2 for the newer format.
        /// </summary>
        ReplyClient,



        /// <summary>
        /// Ответ на запрос акцизных марок
        /// </summary>
        ReplyAP,

        /// <summary>
        /// Ответ на запрос остатков
        /// </summary>
        ReplyRests,

        /// <summary>
        /// Ответ на запрос о конкретном документе (не используется)
        /// </summary>
        ReplyFormA,

        /// <summary>
        /// Ответ на запрос о конкретной ТТН
        /// </summary>
        ReplyFormB,

        /// <summary>
        /// Ответ на запрос о конкретной ТТН, если ничего не найдено по QueryFormB (не используется)
        /// </summary>
        ReplyNoAnswerTTN,



        /// <summary>
        /// Ответ на запрос остатков (с учетом версии ЕГАИС 3.0)
        /// </summary>
        ReplyRests_v2,

        /// <summary>
        /// Ответ на запрос остатков розничного магазина (с учетом версии ЕГАИС 3.0)
        /// </summary>
        ReplyRestsShop_v2,

        /// <summary>
        /// Акт постановки на баланс розничного магазина (не используется)
        /// </summary>
        ActWriteOffShopType_v2,

        /// <summary>
        /// Перемещение товаров между розничными магазинами (не используется)
        /// </summary>
        TransferToShopType,

        /// <summary>
        /// Ответ на запрос акцизных марок (с учетом версии ЕГАИС 3.0)
        /// </summary>
        ReplyAP_v2,

        /// <summary>
        /// Акт постановки на баланс розничного магазина (с учетом версии ЕГАИС 3.0) (не используется)
        /// </summary>
        ActChargeOnShopType_v2,

        /// <summary>
        /// Входящая накладная при приходе или Исходящая накладная при возврате (с учетом версии ЕГАИС 3.0)
        /// </summary>
        WayBillType_v2,

        /// <summary>
        /// Извещение формы 2 регистрируемое (с учетом версии ЕГАИС 3.0) (не используется)
        /// </summary>
        WayBillInformF2RegType,

        /// <summary>
        /// Входящая накладная при приходе или Исходящая накладная при возврате (с учетом версии ЕГАИС 3.0) (не используется)
        /// </summary>
        WayBillActType_v2,

        /// <summary>
        /// Подтверждения клиента (с учетом версии ЕГАИС 3.0)
        /// </summary>
        ReplyClient_v2,

        /// <summary>
        /// Запрос на аннулирование (не используется)
        /// </summary>
        RequestRepealWB,

        /// <summary>
        /// Ответ на запрос на аннулирование (не используется)
        /// </summary>
        ConfirmRepealWB,

        /// <summary>
        /// Квитанция для криптоформата (не используется)
        /// </summary>
        CryptoTicket,

        /// <summary>
        /// Акт списания (с учетом версии ЕГАИС 3.0)
        /// </summary>
        ActWriteOffType_v2,

        /// <summary>
        /// Входящая накладная при приходе или Исходящая накладная при возврате (с учетом версии ЕГАИС 3.0) (не используется)
        /// </summary>
        WayBillType_v3,

        /// <summary>
        /// Входящая накладная при приходе или Исходящая накладная при возврате (с учетом версии ЕГАИС 3.0) (не используется)
        /// </summary>
        WayBillActType_v3,

        /// <summary>
        /// Акт постановки на баланс розничного магазина (с учетом версии ЕГАИС 3.0) (не используется)
        /// </summary>
        ActWriteOffShopType_v3,

        /// <summary>
        /// Акт списания (с учетом версии ЕГАИС 3.0) (не используется)
        /// </summary>
        ActWriteOffType_v3,

        /// <summary>
        /// Ответ на запрос остатков для баркода
        /// </summary>
        ReplyRestBCode,

        /// <summary>
        /// Запрос остатков для баркода
        /// </summary>
        QueryRestBCode,

        /// <summary>
        /// Квитанция (с учетом версии ЕГАИС 3.0)
        /// </summary>
        Ticket,

        /// <summary>
        /// Перемещение товаров между розничными магазинами (не используется)
        /// </summary>
        TransferFromShopType,

        /// <summary>
        /// Входящая накладная при приходе или Исходящая накладная при возврате (с учетом версии ЕГАИС 4.X)
        /// </summary>
        WayBillType_v4,
        /// <summary>
        /// Входящая накладная при приходе или Исходящая накладная при возврате (с учетом версии ЕГАИС 4.X)
        /// </summary>
        WayBillActType_v4
    }

    /// <summary>
    /// Waybill direction and kind as exchanged with the register; persisted by ordinal, so order
    /// must stay fixed.
    /// </summary>
    public enum UtmWbType
    {
        /// <summary>
        /// Накладная на возврат, поступившая от клиента TYPE__Возврат от покупателя
        /// </summary>
        WBReturnToMe,
        /// <summary>
        /// Накладная на внутреннее перемещение. TYPE__Внутреннее перемещение
        /// </summary>
        WBInvoiceToMe,
        /// <summary>
        /// Накладная на возврат, уходящая поставщику. TYPE_Возврат поставщику
        /// </summary>
        WBReturnFromMe,
        /// <summary>
        /// Накладная на отгрузку. TYPE_Расходная
        /// </summary>
        WBInvoiceFromMe,

        /// <summary>
        /// Накладная на отгрузку для перемещения внутри. 
        /// Они должны ходить только когда 2 склада находятся на одном ИП - юр лице
        /// </summary>
        WBInternal



    }

    /// <summary>
    /// Packed goods are counted in units, unpacked goods by volume or weight.
    /// </summary>
    public enum UtmWbUnitType
    {
        /// <summary>
        /// Товар 
        /// </summary>
        Packed,        
        /// <summary>
        /// Продукт   
        /// </summary>
        Unpacked
    }

    /// <summary>
    /// Steps of an inventory run in the order they are waited on, from requesting rests to the
    /// final rests check; Ready means no run is in progress.
    /// </summary>
    public enum InventoryStatus
    {
        Ready,
        WaitingForRests,
        ConfirmPreparedDocs,
        WaitingForChargeOnAndTransfer,
        WaitingForWriteOff,
        WaitingForFinalRests,
    }

    /// <summary>
    /// Progress of a write-off: rests are requested, then stock is transferred, then the write-off
    /// act is sent.
    /// </summary>
    public enum WriteOffStatus
    {
        Ready,
        WaitingForRests,
        RestsReady,
        WaitingForTransfer,
        WaitingForWriteOff 
    }

    /// <summary>
    /// Statuses starting with Marked mirror New, Accepted and Rejected for documents set by hand
    /// without an exchange with the register.
    /// </summary>
    public enum DocumentStatus
    {
        New,
        /// <summary>
        /// Подтверждено
        /// </summary>
        Accepted,
        /// <summary>
        /// Отменено.
        /// </summary>
        Rejected,
        Error,
        /// <summary>
        /// Расхождения при приходе.
        /// </summary>
        Diff,
        /// <summary>
        /// Outcome after discrepancies on receipt were reported: accepted or rejected by the other
        /// side.
        /// </summary>
        DiffAccepted,
        DiffRejected,

        /// <summary>
        /// Введён вручную без связи с системой ЕГАИС 
        /// </summary>
        MarkedAsNew,
        MarkedAsAccepted,
        MarkedAsRejected,

        /// <summary>
        /// Требует подтверждения (не присваивается)
        /// </summary>
        NeedConfirm,

        /// <summary>
        /// Ожидает подтверждения (не присваивается)
        /// </summary>
        ConfirmationPending
    }

    /// <summary>
    /// Confirmation state of a document; the Marked values have the same manual meaning as in
    /// DocumentStatus.
    /// </summary>
    public enum ConfirmationStatus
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
    /// Answer sent in a waybill act: full acceptance, full refusal, or acceptance with differences.
    /// </summary>
    public enum WayBillActAcceptType
    {
        Accepted,
        Rejected,
        Differences
    }

    /// <summary>
    /// Same codes as ContractorType but without Unknown, so the ordinals of the two enums are
    /// shifted by one and must not be cast directly.
    /// </summary>
    public enum CompanyType
    {
        UL,
        FL,
        FO,
        TS
    }

    public enum ContractorType
    {
        Unknown,
        UL,
        FL,
        FO,
        TS
    }

    /// <summary>
    /// Member names are written in Cyrillic so they can be emitted as the reason text of the
    /// write-off act; renaming one changes the value sent.
    /// </summary>
    public enum WriteOffReason
    {
        #region WRITE_OFF_ACT_REASON
        Пересортица,
        Недостача,
        Уценка,
        Порча,
        Потери,
        Проверки,
        Арест,
        Иныецели,
        Реализация,
        #endregion

        /// <summary>
        /// Причина не выбрана: значение после сброса списания
        /// </summary>
        WriteOffReasonMark17
    }

}
