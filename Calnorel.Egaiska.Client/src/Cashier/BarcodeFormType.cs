namespace Calnorel.Egaiska.Client.Cashier
{
    // Типы печатаемых ШК
    public enum BarcodeFormType
    {
        /// <summary>
        /// Ean is the default value (0), so an unset field means EAN.
        /// </summary>
        Ean,
        PdfMark
    }
}
