using System;

namespace Calnorel.Egaiska.Client.Utils
{
    /// <summary>
    /// Информирует о дате, которая может определяться как текущая и считаться критической.
    /// </summary>
    public interface IDeadlineService
    {
        /// <summary>
        /// Возвращает крайнюю дату.
        /// </summary>
        DateTimeOffset GetDeadline();

        /// <summary>
        /// Сохраняет дату-основание.
        /// </summary>
        void StoreInitDate(DateTimeOffset deadline);

        /// <summary>
        /// Возвращает дату-основание, из которой по определённому алгоритму можно вычислить <see cref="GetDeadline()">крайнюю дату</see>.
        /// </summary>
        DateTimeOffset GetInitDate();
    }
}
