using System.Data;

namespace Calnorel.Egaiska.Client.Handbooks
{
    /// <summary>
    /// Реализует страничный доступ к данным
    /// </summary>
    public interface IDataPageRetriever
    {
        /// <summary>
        /// Возвращает результирующий набор
        /// данных, состоящий из строк страницы
        /// с индексом lowerPageBoundary
        /// </summary>
        /// <param name="lowerPageBoundary">
        /// Индекс страницы
        /// </param>
        /// <param name="rowsPerPage">
        /// Количество строк на странице
        /// </param>
        /// <returns>
        /// Результирующий набор данных, 
        /// состоящий из строк указанной страницы,
        /// или null, если запрос не выполнен.
        /// </returns>
        DataTable SupplyPageOfData(int lowerPageBoundary, int rowsPerPage);

        /// <summary>
        /// Число столбцов, возвращаемое запросом
        /// </summary>
        int ColumnCount { get; }
    }
}
