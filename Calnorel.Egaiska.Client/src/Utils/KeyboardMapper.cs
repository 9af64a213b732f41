using System.Linq;

namespace Calnorel.Egaiska.Client.Utils
{
    /// <summary>
    /// A scanner that types on a Russian keyboard layout sends the Cyrillic letters of the keys it presses;
    /// this maps them back to the Latin characters of the same keys.
    /// </summary>
    public static class KeyboardMapper
    {
        private const string Cyrillic = "йцукенгшщзхъфывапролджэячсмитьбюёЙЦУКЕНГШЩЗХЪФЫВАПРОЛДЖЭЯЧСМИТЬБЮЁ";
        private const string Latin = "qwertyuiop[]asdfghjkl;'zxcvbnm,.`QWERTYUIOP{}ASDFGHJKL:\"ZXCVBNM<>~";

        public static string TranslateFromCyrillic(this string text) =>
            new string(text.Select(c => Cyrillic.IndexOf(c) is var i && i >= 0 ? Latin[i] : c).ToArray());
    }
}
