namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    /// <summary>
    /// Maps a waybill document identity to its InformBReg identity.
    /// </summary>
    public interface IWayBillInformBRegType
    {
        /// <summary>
        ///     Return the InformBreg Identity string with provided by the provided document identity
        /// </summary>
        /// <param name="identity">document identity</param>
        string GetInformBRegIdByIdentity(string identity);
    }
}
