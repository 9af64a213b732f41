namespace Calnorel.Egaiska.Client.Handbooks
{
    // Тип запроса к сервису
    public enum ApQueryType
    {
        // по коду алкогольной продукции
        AlcCode,
        // по ИНН
        Inn
    }
}
