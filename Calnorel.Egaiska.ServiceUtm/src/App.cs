using Calnorel.Egaiska.ServiceUtm.RoterService;
using Calnorel.Egaiska.ServiceUtm.Utm;

namespace Calnorel.Egaiska.ServiceUtm
{
    /// <summary>
    /// State shared by the whole service: the UTM client, the router host and the registration data last
    /// read from the UTM.
    /// </summary>
    public static class App
    {
        public static UtmClient UtmClient { get; set; }

        public static RouterApp UtmRouter { get; set; }

        public static UtmRegInfo UtmRegInfo { get; set; }
    }
}
