using System;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Utils
{
    /// <summary>
    /// Message boxes shown to the user.
    /// </summary>
    public static class Notification
    {
        /// <summary>
        /// Every box is modal and blocks the calling thread until dismissed.
        /// </summary>
        public static void Error(string message) =>
            MessageBox.Show(message, "Ошибка", MessageBoxButtons.OK, MessageBoxIcon.Error);

        /// <summary>
        /// Only the top message is shown; inner exceptions and the stack are dropped.
        /// </summary>
        public static void Error(Exception exception) => Error(exception.Message);

        public static void Info(string message) =>
            MessageBox.Show(message, "Информация", MessageBoxButtons.OK, MessageBoxIcon.Information);

        /// <summary>
        /// The only possible results are Yes and No.
        /// </summary>
        public static DialogResult Question(string message, string caption) =>
            MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);

        public static void ServiceUnavailable() =>
            Error("Служба ЕГАИСКИ недоступна. Проверьте, что служба запущена, и повторите попытку.");

        public static void QueryApSent() =>
            Info("Запрос сведений о продукции отправляется в ЕГАИС. Ответ придёт через несколько минут.");

        public static void UnknownInventoryState() =>
            Error("Неизвестное состояние инвентаризации.");
    }
}
