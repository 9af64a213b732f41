/*
 * WinForms key handlers that limit TextBox input to digits, or to a number with one decimal
 * separator. A rejected key shows an "Ошибка ввода" tooltip for 400 ms and plays the asterisk
 * sound. Each handler casts the sender to TextBox for the tooltip, so it must be attached to a
 * TextBox.
 */
using System;
using System.Linq;
using System.Media;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Utils
{
    internal static class HandlerKey
    {
        public static void IsDigit_KeyDown(object sender, KeyEventArgs e)
        {
            // Each flag needs the modifier to be exactly Control or exactly Shift, so the
            // combination with an extra Alt or Shift is not recognised.
            var pasteControlV = e.Modifiers == Keys.Control && e.KeyCode == Keys.V;
            var pasteShiftInsert = e.Modifiers == Keys.Shift && e.KeyCode == Keys.Insert;
            var copyControlC = e.Modifiers == Keys.Control && e.KeyCode == Keys.C;
            var copyControlIns = e.Modifiers == Keys.Control && e.KeyCode == Keys.Insert;
            var selectAll = e.Modifiers == Keys.Control && e.KeyCode == Keys.A;
            var cancelControlZ = e.Modifiers == Keys.Control && e.KeyCode == Keys.Z;
            var cutControlX = e.Modifiers == Keys.Control && e.KeyCode == Keys.X;
            var toolTip = new ToolTip();
            const int delayMiliseconds = 400;

            if (pasteControlV || pasteShiftInsert)
            {
                // A paste goes through only when every clipboard character is a digit; an empty
                // clipboard passes.
                var clipboard = Clipboard.GetText(TextDataFormat.Text).ToList().All(Char.IsDigit);
                e.SuppressKeyPress = !clipboard;
                if (!clipboard)
                {
                    toolTip.Show("Ошибка ввода", (TextBox)sender, 10, 20, delayMiliseconds);
                    SystemSounds.Asterisk.Play();
                }
            }

            else if (copyControlC || copyControlIns || selectAll || cancelControlZ || cutControlX ||
                     e.KeyCode == Keys.Home || e.KeyCode == Keys.End)
            {
                e.SuppressKeyPress = false;
            }

            else if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
            {
                e.SuppressKeyPress = false;
            }

            else if (e.KeyCode == Keys.NumPad0 ||
                     e.KeyCode == Keys.NumPad1 ||
                     e.KeyCode == Keys.NumPad2 ||
                     e.KeyCode == Keys.NumPad3 ||
                     e.KeyCode == Keys.NumPad4 ||
                     e.KeyCode == Keys.NumPad5 ||
                     e.KeyCode == Keys.NumPad6 ||
                     e.KeyCode == Keys.NumPad7 ||
                     e.KeyCode == Keys.NumPad8 ||
                     e.KeyCode == Keys.NumPad9)
            {
                e.SuppressKeyPress = false;
            }
            else
            {
                // Top-row digits pass because their key values are the digit characters '0'–'9'.
                // Shift with a digit is suppressed, and backspace (8) is always allowed.
                e.SuppressKeyPress = (!char.IsDigit((char) e.KeyValue) || e.Shift) && (ushort) e.KeyValue != 8;
            }

            // The warning is skipped when the modifier is exactly Shift or Control, so for example
            // Shift+5 is rejected silently.
            if (e.SuppressKeyPress && e.Modifiers != Keys.Shift && e.Modifiers != Keys.Control)
            {
                toolTip.Show("Ошибка ввода", (TextBox)sender, 10, 20, delayMiliseconds);
                SystemSounds.Asterisk.Play();
            }
        }

        public static void Valid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A '.' is allowed only once and not as the first character. Otherwise only digits and
            // backspace pass.
            if (sender is TextBox textBox)
                e.Handled = (e.KeyChar != '.' || textBox.Text.IndexOf(".", StringComparison.Ordinal) != -1 ||
                             textBox.Text.Length == 0) && !char.IsDigit(e.KeyChar) && e.KeyChar != 8;
            var toolTip = new ToolTip();
            const int delayMiliseconds = 400;
            if (e.Handled)
            {
                toolTip.Show("Ошибка ввода", (TextBox)sender, 10, 20, delayMiliseconds);
                SystemSounds.Asterisk.Play();
            }
        }

        public static void IsDigit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace are allowed.
            e.Handled = !char.IsDigit(e.KeyChar) && e.KeyChar != 8;
            var toolTip = new ToolTip();
            const int delayMiliseconds = 400;
            if (e.Handled)
            {
                toolTip.Show("Ошибка ввода", (TextBox)sender, 10, 20, delayMiliseconds);
                SystemSounds.Asterisk.Play();
            }
        }

        public static void FractionalValid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // '.' is turned into ',' so either key types the comma separator.
            if (e.KeyChar == '.')
                e.KeyChar = ',';
            // A comma typed while the whole text is selected, including an empty box, replaces the
            // text with "0," and moves the caret to the end. The keypress is then handled because
            // a comma is already present, so only one comma remains.
            if (e.KeyChar == ',' && ((TextBox)sender).SelectionLength == ((TextBox)sender).TextLength)
            {
                ((TextBox)sender).Text = "0,";
                ((TextBox)sender).SelectionStart = ((TextBox)sender).Text.Length;
            }
            e.Handled = (e.KeyChar != ',' || ((TextBox)sender).Text.IndexOf(",", StringComparison.Ordinal) != -1) &&
                        !char.IsDigit(e.KeyChar) && e.KeyChar != '.' && e.KeyChar != 8;
            var toolTip = new ToolTip();
            const int delayMiliseconds = 400;
            if (e.Handled)
            {
                toolTip.Show("Ошибка ввода", (TextBox)sender, 10, 20, delayMiliseconds);
                SystemSounds.Asterisk.Play();
            }
        }
    }
}
