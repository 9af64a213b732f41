using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Inventory
{
    /// <summary>
    /// Тип таблицы, в которой будет вестись поиск
    /// </summary>
    public enum InventoryDuplicatesFormMode
    {
        /// <summary>
        /// Поиск в файле
        /// </summary>
        InFile,

        /// <summary>
        /// Поиск в списке
        /// </summary>
        InList
    }
}
