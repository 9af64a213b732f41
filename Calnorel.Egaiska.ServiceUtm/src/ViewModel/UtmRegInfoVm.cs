/*
 * Carries a UTM's registration details as strings, including the FSRAR id, the company's identity
 * and address, and the GOST validity.
 */
namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class UtmRegInfoVm
    {
        public string FsrarId { get; set; }
        public string CompanyName { get; set; }
        public string Inn { get; set; }
        public string Kpp { get; set; }
        public string CompanyAddress { get; set; }
        public string GostValidTo { get; set; }
    }
}
