using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.BonusCard
{
    /// <summary>
    /// Strip button standing for one tab; SelectedTabChangedEventArgs carries the one selected.
    /// </summary>
    public class TabStripButton : ToolStripButton
    {
    }
}
