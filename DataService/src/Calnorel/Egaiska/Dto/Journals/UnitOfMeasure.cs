namespace Calnorel.Egaiska.Dto.Journals
{
    /// <summary>
    /// Unit of measure written in the journal report (шт: pieces).
    /// </summary>
    public enum UnitOfMeasure
    {
        шт
    }
}
