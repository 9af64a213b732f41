namespace Calnorel.Egaiska.Client.Banners
{
    /// <summary>
    /// One banner entry as deserialized from the update server's banners JSON.
    /// </summary>
    public class BannerInfo
    {
        public string Name { get; set; }
        public string Img { get; set; }
        public string Link { get; set; }
        public bool IsActive { get; set; }
    }
}
