namespace Calnorel.Egaiska.Client.Inventory
{
    /// <summary>
    /// Действие в отношении дубликата
    /// </summary>
    public enum InventoryDuplicateAction
    {
        /// <summary>
        /// Добавить разницу (для прихода) или вычесть (для расхода)
        /// </summary>
        Add,

        /// <summary>
        /// Складывать
        /// </summary>
        Sum,

        /// <summary>
        /// Заменить
        /// </summary>
        Replace,

        /// <summary>
        /// Пропустить дубликат
        /// </summary>
        Skip,

        /// <summary>
        /// Отменить действие
        /// </summary>
        Cancel
    }
}
