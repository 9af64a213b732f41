namespace Calnorel.Egaiska.Client.Forms
{
    // типы выполнения копирования базы
    public enum BackUpType
    {
        // при запуске программы
        StartApp,
        //при обработке события по таймеру
        Timer
    }
}
