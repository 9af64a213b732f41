using Calnorel.Egaiska.Client.Utils;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Controls
{
    public class SectionManager
    {
        public IList<Section> Sections { get; } = new List<Section>();

        public Section Current { get; protected set; }

        private Control _container;
        public Control Container
        {
            get => _container;
            set
            {
                _container = value;
                // A null value throws here. Set Container before AddSection, because content added
                // earlier keeps its old parent.
                _container.DoubleBuffered(true);
            }
        }

        public event EventHandler<SectionChangedEventArgs> SectionChanged;

        public Section AddSection(Control content, string sectionName)
        {
            if (content == null)
            {
                throw new ArgumentNullException(nameof(content));
            }

            var section = new Section(content, sectionName);
            
            Sections.Add(section);
            content.Dock = DockStyle.Fill;
            // New content stays hidden until it is shown through ShowSection.
            content.Hide();
            content.Parent = Container;

            return section;
        }

        public void RemoveSection(Section section)
        {
            if (section == null)
            {
                return;
            }

            // This only drops the section from the list. The control stays in Container, and
            // Current is left unchanged.
            Sections.Remove(section);
        }

        public void ShowSection(Section section)
        {
            // Section does not override Equals, so this is a reference check. A null section also
            // lands here.
            if (!Sections.Contains(section))
            {
                throw new ArgumentException("Specified section not found", "item");
            }

            if (Current != null)
            {
                // Re-showing the current section does nothing and raises no events.
                if (ReferenceEquals(Current, section))
                {
                    return;
                }

                Current.Hide();
            }

            Activate(section);
        }

        public void ShowSection(Control control)
        {
            if (Sections.All(x => !ReferenceEquals(x.Content, control)))
            {
                throw new ArgumentException("No section is registered for this control", nameof(control));
            }

            if (Current != null)
            {
                if (ReferenceEquals(Current.Content, control))
                {
                    return;
                }

                Current.Hide();
            }

            var section = Sections
                .FirstOrDefault(x => ReferenceEquals(x.Content, control));

            if (section == null)
            {
                return;
            }

            Activate(section);
        }

        private void Activate(Section section)
        {
            // The event fires before the switch, so handlers still see the old Current. After it
            // come: deselect old, switch, show, select new.
            OnSectionChanged(Current, section);
            
            Current?.OnDeselected();
            Current = section;
            Current.Content.Dock = DockStyle.Fill;
            Current.Show();
            Current.OnSelected();
        }

        protected void OnSectionChanged(Section previous, Section current)
        {
            SectionChanged?.Invoke(this, new SectionChangedEventArgs
            {
                Previous = previous,
                Current = current
            });
        }
    }
}
