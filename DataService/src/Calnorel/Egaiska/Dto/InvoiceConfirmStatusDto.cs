namespace Calnorel.Egaiska.Dto
{
    /// <summary>
    /// Confirmation state of an invoice; Unknown stands for any state without its own value.
    /// </summary>
    public enum InvoiceConfirmStatusDto
    {
        NotConfirmed,
        Confirmed,
        Cancelled,
        Unknown
    }
}
