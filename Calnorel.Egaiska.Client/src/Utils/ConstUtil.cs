namespace Calnorel.Egaiska.Client.Utils
{
    public static class ConstUtil
    {
        /// <summary>Results of opening and closing a shift; OK is 0 like the register drivers' success code.</summary>
        public enum ResultState
        {
            OK = 0,
            Error = 1,
            ClosedWithError = 2
        }
    }
}
