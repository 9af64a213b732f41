using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Controls
{
    public class Section
    {
        /// <summary>
        /// Content is not checked for null here. Hide and Show need it non-null, and AddSection
        /// enforces this.
        /// </summary>
        public Section(Control content, string sectionName)
        {
            Content = content;
            Name = sectionName;
        }

        public Control Content { get; }

        public string Name { get; private set; }

        internal void Hide()
        {
            Content.Hide();
        }

        internal void Show()
        {
            Content.Show();
        }

        /// <summary>
        /// Only content that implements ISectionSelectable is notified. Other content is left
        /// alone.
        /// </summary>
        internal void OnSelected()
        {
            (Content as ISectionSelectable)?.OnSelected();
        }

        internal void OnDeselected()
        {
            (Content as ISectionSelectable)?.OnDeselected();
        }
    }
}
