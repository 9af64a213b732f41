using System.Collections.Generic;
using System.Net.Http;
using Newtonsoft.Json;
using Calnorel.Egaiska.Client.Properties;
using System;

namespace Calnorel.Egaiska.Client.Banners
{
    public class BannerManager
    {
        public ICollection<BannerInfo> Banners { get; private set; }

        /// <summary>
        /// Blocks until the request finishes. Any failure or a null payload leaves Banners
        /// unchanged, which stays null if never loaded.
        /// </summary>
        public void Init()
        {
            var client = new HttpClient();

            try
            {
                var data = client.GetStringAsync($"{Settings.Default.UrlUpdateServer}/banners")
                    .Result;

                BannersConfig temp = JsonConvert.DeserializeObject<BannersConfig>(data);

                if (temp == null)
                {
                    return;
                }
                Banners = temp.Banners;
            }
            catch (Exception)
            {
            }
        }
    }
}
