using System.Windows.Forms;

namespace Calnorel.Egaiska.Client
{
    /// <summary>
    /// Настройки подключения считывателя
    /// </summary>
    [System.Serializable]
    public class ReaderSettings
    {
        /// <summary>
        /// The public fields make up the settings stored with ClientSetttings.Readers.
        /// </summary>
        public bool IsActive;

        /// <summary>
        /// Имя
        /// </summary>
        public string Name;

        /// <summary>
        /// Префикс
        /// </summary>
        public Keys Prefix;

        /// <summary>
        /// Суффикс
        /// </summary>
        public Keys Suffix;

        /// <summary>
        /// Тип устройства из каталога
        /// </summary>
        public string Type;

        /// <summary>
        /// Тип устройства
        /// </summary>
        public string Mode;

        /// <summary>
        /// Наименование порта
        /// </summary>
        public string Port;
        
        /// <summary>
        /// Скорость COM-порта
        /// </summary>
        public int Speed;

        public ReaderSettings()
        {
            // Defaults for a new reader: input begins with F7 and ends with Return, which lets
            // keyboard-mode reader input be told apart from typed keys.
            Prefix = Keys.F7;
            Suffix = Keys.Return;
        }

        public override string ToString()
        {
            // Lets a named reader show by its Name in lists; a blank name falls back to the type
            // name.
            if (!string.IsNullOrWhiteSpace(Name))
            {
                return Name;
            }
            return base.ToString();
        }

        /// <summary>
        /// Тип устройства
        /// </summary>
        public static class ReaderType
        {
            /// <summary>
            /// Сканер штрих-код
            /// </summary>
            public static readonly string barcodereader = "Сканер штрихкода";

            /// <summary>
            /// Ридер магнитных карт
            /// </summary>
            public static readonly string cardreader = "Ридер магнитных карт";

            /// <summary>
            /// Механический ключ
            /// </summary>
            public static readonly string magnetkey = "Механический ключ";
        }

        /// <summary>
        /// Способ подключения
        /// </summary>
        public static class ReaderMode
        {
            /// <summary>
            /// Режим клавиатуры
            /// </summary>
            public static readonly string Keyboard = "Клавиатура";

            /// <summary>
            /// HID устройство
            /// </summary>
            public static readonly string Hid = "HID устройство";

            /// <summary>
            /// Соединение через порт
            /// </summary>
            public static readonly string ComKeyboard = "COM соединение";
        }
    }
}
