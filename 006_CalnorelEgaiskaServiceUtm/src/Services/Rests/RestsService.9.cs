namespace Calnorel.Egaiska.ServiceUtm.Services.Rests
{
    internal static partial class RestsService
    {
    }
}
