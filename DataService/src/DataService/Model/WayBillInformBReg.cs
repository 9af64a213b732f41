/*
 * Document subtype that adds WbNumber and ClientRegId strings.
 */
namespace DataService.Model
{
    public class WayBillInformBReg : Document
    {
        public string WbNumber { get; set; }

        public string ClientRegId { get; set; }
    }
}
