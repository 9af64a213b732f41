namespace DataService.Model
{
    /// <summary>
    /// Document subtypes for the write-off and charge-on acts sent from the stock or the shop; they
    /// add no columns of their own.
    /// </summary>
    public class ActWriteOffV2 : Document { }

    public class ActWriteOffV3 : Document { }

    public class ActWriteOffShopV2 : Document { }

    public class ActWriteOffShopV3 : Document { }

    public class ActChargeOnShopV2 : Document { }
}
