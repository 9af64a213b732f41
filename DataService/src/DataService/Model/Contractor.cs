namespace DataService.Model
{
    /// <summary>
    /// A trading partner known by its FSRAR id (ClientRegId), filled from the replies to client queries.
    /// </summary>
    public class Contractor : Entity
    {
        public string ClientRegId { get; set; }
        public string FullName { get; set; }
        public string ShortName { get; set; }
        public string Inn { get; set; }
        public string Kpp { get; set; }
        public string Country { get; set; }
        public string RegionCode { get; set; }
        public string AddrDescription { get; set; }
        public ContractorType Type { get; set; }
        public bool IsRequestSent { get; set; }
    }
}
