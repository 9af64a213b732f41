/*
 * Links a mark code to a product by AlcCode and name, with a Checked flag.
 */
namespace Calnorel.Egaiska.ServiceUtm.ViewModel
{
    public class MarksItemVm
    {
        public string AlcCode { get; set; }
        public string FullName { get; set; }
        public string MarksCode { get; set; }
        public bool Checked { get; set; }
    }
}
