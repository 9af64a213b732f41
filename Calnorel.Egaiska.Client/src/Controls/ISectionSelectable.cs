namespace Calnorel.Egaiska.Client.Controls
{
    /// <summary>
    /// These are paired hooks; OnDeselected is where OnSelected's effects are undone.
    /// </summary>
    public interface ISectionSelectable
    {
        void OnSelected();
        void OnDeselected();
    }
}
