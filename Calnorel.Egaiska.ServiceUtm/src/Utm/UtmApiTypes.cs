namespace Calnorel.Egaiska.ServiceUtm.Utm
{
    /// <summary>
    /// Test or production UTM, from its certificates or its contour.
    /// </summary>
    public enum UtmType
    {
        Unknown,
        Test,
        Production
    }

    /// <summary>
    /// The UTM's incoming (/opt/in) or outgoing (/opt/out) document list.
    /// </summary>
    public enum UtmDocDirection
    {
        Incoming,
        Outgoing
    }

    /// <summary>
    /// The GOST certificate's owner, as the UTM 4 API answers at /api/gost/orginfo.
    /// </summary>
    public class UtmGostInfo
    {
        public string CompanyName { get; set; }
        public string Surname { get; set; }
        public string GivenName { get; set; }
        public string Position { get; set; }
        public string Inn { get; set; }
        public string Kpp { get; set; }
        public string Email { get; set; }
        public string State { get; set; }
        public string Locality { get; set; }
        public string Street { get; set; }
        public string GostValidTo { get; set; }
    }

    /// <summary>
    /// The UTM 4 API's answer at /api/info/list: version, contour and the RSA certificate.
    /// </summary>
    public class UtmInfoList
    {
        public string Version { get; set; }
        public string Contour { get; set; }
        public UtmRsaInfo Rsa { get; set; }
    }

    public class UtmRsaInfo
    {
        public string ExpireDate { get; set; }
    }
}
