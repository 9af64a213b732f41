namespace Equipment
{
    /// <summary>
    /// Kinds of register documents. A return of a sale is a refund: its positions go to the UTM and the
    /// sales journal with the opposite sign.
    /// </summary>
    public static class Register
    {
        public enum CheckTypes
        {
            sale,
            returnsale,
            buy,
            returnbuy,
            cashincome,
            cashoutcame
        }

        public static bool IsRefund(CheckTypes checkType) => checkType == CheckTypes.returnsale;
    }
}
