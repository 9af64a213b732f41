/*
 * Shows a drop-down whose entries are drawn as check boxes, and picking an entry flips its Checked
 * flag instead of leaving it selected. Checking the main entry checks all the others, and
 * unchecking any other entry unchecks the main one. After that, Checkchanged is raised and the
 * selection is cleared, so the same entry can be picked again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;

namespace Calnorel.Egaiska.Client.Logger
{
    /// <summary>
    /// Fiilter on Logger form.
    /// Combobox with selecte level of logging. 
    /// </summary>
    public class CheckComboBox : ComboBox
    {
        private IContainer components;

        /// <summary>
        /// Raised after each toggle, with the changed ComboboxData as sender.
        /// </summary>
        public event EventHandler Checkchanged;
        public CheckComboBox() { DrawMode = DrawMode.OwnerDrawFixed; }

        /// <summary>
        /// Builds a new list on each call and skips items that are not ComboboxData; the list holds
        /// the same objects, so setting Checked through it changes the shown entries.
        /// </summary>
        public List<ComboboxData> CheckItems => Items.OfType<ComboboxData>().Select(item => item).ToList();

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            // Clearing the selection at the end of this method raises it again with -1, which
            // passes through here without toggling anything.
            if (SelectedIndex == -1)
            {
                base.OnSelectedIndexChanged(e);
                return;
            }

            var item = (ComboboxData)SelectedItem;
            item.Checked = !item.Checked;

            if(item.IsMainItem && item.Checked)
            {
                foreach(var v in CheckItems.Where(x => !x.IsMainItem))
                {
                    v.Checked = true;
                }
            }
            else
            if(!item.IsMainItem && !item.Checked)
            {
                // SingleOrDefault throws if two entries are marked main. Checking the last
                // unchecked entry does not check the main one again.
                var mainItem = CheckItems.SingleOrDefault(x => x.IsMainItem);
                if (mainItem != null)
                {
                    mainItem.Checked = false;
                }
            }

            Checkchanged?.Invoke(item, e);
            base.OnSelectedIndexChanged(e);
            SelectedIndex = -1;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Marking every key as handled stops typing from changing the selection.
            e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index == -1)
            {
                return;
            }
            if(Items[e.Index] is ComboboxData item)
            {
                CheckBoxRenderer.RenderMatchingApplicationState = true;
                CheckBoxRenderer.DrawCheckBox(e.Graphics, new Point(e.Bounds.X, e.Bounds.Y), e.Bounds, item.Data, Font, (e.State & DrawItemState.Focus) == 0, item.Checked ? CheckBoxState.CheckedNormal : CheckBoxState.UncheckedNormal);
            }
            else
            {
                // Entries that are not ComboboxData are drawn as plain text and skip
                // base.OnDrawItem, so DrawItem handlers never see them.
                e.Graphics.DrawString(Items[e.Index].ToString(), Font, Brushes.Black, new Point(e.Bounds.X, e.Bounds.Y));
                return;
            }

            base.OnDrawItem(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        public class ComboboxData
        {
            public bool Checked { get; set; }
            public string Data { get; set; }
            public LevelOfLogging Id { get; set; }
            /// <summary>
            /// Main item for filtering by level of logging is checkbox "All" (all level of logging)
            /// </summary>
            public bool IsMainItem { get; set; }

            public ComboboxData(LevelOfLogging id, string value, bool ischeck, bool isMainItem)
            {
                Id = id;
                Data = value;
                Checked = ischeck;
                IsMainItem = isMainItem;
            }

            /// <summary>
            /// The list shows ToString, so Data is the visible label.
            /// </summary>
            public override string ToString() { return Data; }
        }
    }
}
