/*
 * Models one company by its FSRAR id, tax numbers, address, signer details and exchange settings.
 * The empty constructor leaves every field at its default, while the other sets only name, tax
 * numbers, address and FSRAR id.
 */
namespace DataService.Model
{
    /// <summary>
    /// A company of this install, known by its FSRAR id; documents, rests and journals belong to one.
    /// </summary>
    public class CompanyInfo : Entity
    {
        public string FsrarId { get; set; }
        public string CompanyName { get; set; }
        public string Inn { get; set; }
        public string Kpp { get; set; }
        public string AddressPlaceBusiness { get; set; }
        public string Surname { get; set; }
        public string GivenName { get; set; }
        public string Position { get; set; }
        public string GostValidTo { get; set; }
        public int Tax { get; set; }
        public int UtmDocVersion { get; set; }

        public CompanyInfo()
        {
        }

        /// <summary>
        /// After this constructor, Surname, GivenName, Position and GostValidTo stay null, and Tax
        /// and UtmDocVersion stay 0.
        /// </summary>
        public CompanyInfo(string companyName, string inn, string kpp, string addressPlaceBusiness, string fsrarId)
        {
            CompanyName = companyName;
            Inn = inn;
            Kpp = kpp;
            AddressPlaceBusiness = addressPlaceBusiness;
            FsrarId = fsrarId;
        }
    }
}
