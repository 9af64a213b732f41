/*
 * Contract for objects that supply a key-down handler for attaching to forms.
 */
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Utils
{
    public interface IKeyboardListener
    {
        KeyEventHandler GetKeyDownHandler();
    }
}
