namespace Calnorel.UtmRouter.Common
{
    /// <summary>
    /// Registration data of one UTM: version, owner company and certificate validity.
    /// </summary>
    public class UtmInfo
    {
        public string Version { get; set; }

        public string CompanyName { get; set; }

        public string Inn { get; set; }

        public string Kpp { get; set; }

        public string Gost { get; set; }

        public string Rsa { get; set; }

        public string FsrarId { get; set; }
    }
}
