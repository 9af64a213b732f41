namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    /// <summary>
    /// UTM and DSS settings
    /// </summary>
    public class UtmSettingsVm
    {
        /// <summary>
        /// UTM service address - IP or DNS name
        /// http://172.16.60.23:9099
        /// http://egais.dnsname.example
        /// </summary>
        public string UtmAddress { get; set; }

        /// <summary>
        /// Delete processed incoming and outgoing documents from UTM server database (default false)
        /// </summary>
        public bool DeleteProcessedDocs { get; set; }
    }
}
