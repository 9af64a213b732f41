using System.Collections.Generic;

namespace Calnorel.Egaiska.Client.Banners
{
    /// <summary>
    /// Root of the banners JSON. Its list becomes BannerManager.Banners.
    /// </summary>
    public class BannersConfig
    {
        public List<BannerInfo> Banners { get; set; }
    }
}
