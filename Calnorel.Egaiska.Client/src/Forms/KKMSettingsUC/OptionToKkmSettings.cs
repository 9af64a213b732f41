namespace Calnorel.Egaiska.Client.Forms.KKMSettingsUC
{
    /// <summary>
    /// What a register sells: its company, register id, department and product-type flags.
    /// </summary>
    public class OptionToKkmSettings
    {
        public int Company { get; set; }

        public int KkmNumber { get; set; }

        public int Department { get; set; }

        public int ProductType { get; set; }
    }
}
