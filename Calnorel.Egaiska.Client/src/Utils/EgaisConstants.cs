/*
 * Fixed reason strings: nine for write-offs and two for charge-ons, each in the order listed.
 */
namespace Calnorel.Egaiska.Client.Utils
{
    public static class EgaisConstants
    {
        public static string[] WriteOffReasons = new[]
        {
            "Реализация",
            "Пересортица",
            "Недостача",
            "Уценка",
            "Порча",
            "Потери",
            "Проверки",
            "Арест",
            "Иные цели"
        };

        public static string[] ChargeOnReasons = new[]
        {
            "Излишки",
            "Продукция, полученная до 01.01.2016"
        };
    }
}
