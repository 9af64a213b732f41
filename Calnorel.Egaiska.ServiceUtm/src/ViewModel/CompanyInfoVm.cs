namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    /// <summary>
    /// Company (trading point) known by its FSRAR id; a company without one counts as empty.
    /// </summary>
    public class CompanyInfoVm
    {
        public int Id { get; set; }
        public string FsrarId { get; set; }
        public string CompanyName { get; set; }
        public string Inn { get; set; }
        public string Kpp { get; set; }
        public string AddressPlaceBusiness { get; set; }
        public int Tax { get; set; }

        public bool IsEmpty => string.IsNullOrWhiteSpace(FsrarId);
    }
}
