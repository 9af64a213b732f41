// Stand-in for RibbonWinForms as the client's designer files use it: a Ribbon is a TabControl docked at the
// top, each RibbonTab a tab page, each RibbonPanel a group box of buttons; a RibbonButton raises Click, or with
// the DropDown style opens a menu of its DropDownItems. Theme, orb and caption-bar settings are kept only.
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms
{
    public enum RibbonOrbStyle { Office_2007, Office_2010 }
    public enum RibbonTheme { Normal, Blue }
    public enum RibbonArrowDirection { Down, Left }
    public enum RibbonButtonStyle { Normal, DropDown }
    public enum RibbonElementSizeMode { None, Overflow, Medium }

    public sealed class RibbonCollection<T> : Collection<T>
    {
        private readonly Action<T> _added;
        internal RibbonCollection(Action<T> added) => _added = added;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            _added(item);
        }
    }

    public class Ribbon : Control
    {
        private readonly TabControl _tabs = new TabControl { Dock = DockStyle.Fill };
        private RibbonTab _active;

        public Ribbon()
        {
            Dock = DockStyle.Top;
            Controls.Add(_tabs);
            Tabs = new RibbonCollection<RibbonTab>(tab =>
            {
                _tabs.TabPages.Add(tab.Page);
                _active ??= _tabs.SelectedTab?.Tag as RibbonTab;
            });
            _tabs.SelectedIndexChanged += (s, e) =>
            {
                var previous = _active;
                _active = _tabs.SelectedTab?.Tag as RibbonTab;
                if (previous == _active) return;
                previous?.OnActiveChanged();
                _active?.OnActiveChanged();
            };
        }

        public RibbonCollection<RibbonTab> Tabs { get; }
        /// <summary>
        /// CaptionBarVisible, Minimized, the orb settings, RibbonTabFont, TabsMargin and ThemeColor
        /// are only stored here and change nothing on screen, unlike RibbonWinForms, where they
        /// shape how the ribbon is drawn and whether it collapses.
        /// </summary>
        public bool CaptionBarVisible { get; set; }
        public bool Minimized { get; set; }
        public RibbonOrbDropDown OrbDropDown { get; } = new RibbonOrbDropDown();
        public Image OrbImage { get; set; }
        public RibbonOrbStyle OrbStyle { get; set; }
        public string OrbText { get; set; }
        public bool OrbVisible { get; set; }
        public RibbonQuickAccessToolbar QuickAcessToolbar { get; } = new RibbonQuickAccessToolbar();
        public Font RibbonTabFont { get; set; }
        public Padding TabsMargin { get; set; }
        public RibbonTheme ThemeColor { get; set; }
    }

    public class RibbonOrbDropDown
    {
        public int BorderRoundness { get; set; }
        public Point Location { get; set; }
        public string Name { get; set; }
        public Size Size { get; set; }
        public int TabIndex { get; set; }
    }

    public class RibbonQuickAccessToolbar
    {
        public string Text { get; set; }
    }

    public class RibbonTab
    {
        internal readonly TabPage Page = new TabPage();
        private readonly FlowLayoutPanel _panels = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true };

        public RibbonTab()
        {
            Page.Tag = this;
            Page.Controls.Add(_panels);
            Panels = new RibbonCollection<RibbonPanel>(panel => _panels.Controls.Add(panel.Box));
        }

        public RibbonCollection<RibbonPanel> Panels { get; }
        public string Text { get => Page.Text; set => Page.Text = value; }
        public bool Active => Page.Parent is TabControl tabs && tabs.SelectedTab == Page;
        public event EventHandler ActiveChanged;
        internal void OnActiveChanged() => ActiveChanged?.Invoke(this, EventArgs.Empty);
    }

    public class RibbonPanel
    {
        internal readonly GroupBox Box = new GroupBox { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink };
        private readonly FlowLayoutPanel _items = new FlowLayoutPanel { Location = new Point(3, 16), AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false };

        public RibbonPanel()
        {
            Box.Controls.Add(_items);
            Items = new RibbonCollection<RibbonItem>(item => _items.Controls.Add(item.Control));
        }

        public RibbonCollection<RibbonItem> Items { get; }
        public string Text { get => Box.Text; set => Box.Text = value; }
        public bool Enabled { get => Box.Enabled; set => Box.Enabled = value; }
        public bool Visible { get => Box.Visible; set => Box.Visible = value; }
        /// <summary>
        /// ButtonMoreVisible and ButtonMoreEnabled are only stored, so this stub draws no
        /// more-button in the panel's corner, unlike RibbonWinForms.
        /// </summary>
        public bool ButtonMoreVisible { get; set; }
        public bool ButtonMoreEnabled { get; set; }
    }

    public abstract class RibbonItem
    {
        public enum RibbonItemTextAlignment { Left, Center }

        private static ToolTip _tips;
        private string _toolTip;
        private bool _checked;
        internal readonly Control Control;

        protected RibbonItem(Control control) => Control = control;

        public string Text { get => Control.Text; set => Control.Text = value; }
        public bool Enabled { get => Control.Enabled; set => Control.Enabled = value; }
        public bool Visible { get => Control.Visible; set => Control.Visible = value; }
        public Size MinimumSize { get => Control.MinimumSize; set => Control.MinimumSize = value; }
        public Size MaximumSize { get => Control.MaximumSize; set => Control.MaximumSize = value; }
        /// <summary>
        /// MinSizeMode, MaxSizeMode and TextAlignment are only stored and leave layout alone here,
        /// while RibbonWinForms uses them to size and arrange its items.
        /// </summary>
        public RibbonElementSizeMode MinSizeMode { get; set; }
        public RibbonElementSizeMode MaxSizeMode { get; set; }
        public RibbonItemTextAlignment TextAlignment { get; set; }
        public bool CheckOnClick { get; set; }

        public bool Checked
        {
            get => _checked;
            set => Control.BackColor = (_checked = value) ? SystemColors.ControlDark : SystemColors.Control;
        }

        public string ToolTip
        {
            get => _toolTip;
            set => (_tips ??= new ToolTip()).SetToolTip(Control, _toolTip = value);
        }

        public event EventHandler Click;

        internal void OnClick()
        {
            if (CheckOnClick) Checked = !Checked;
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RibbonButton : RibbonItem
    {
        private readonly Button _button;
        private Image _image, _smallImage;
        private ContextMenuStrip _menu;

        public RibbonButton() : base(new Button { AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, TextImageRelation = TextImageRelation.ImageAboveText })
        {
            _button = (Button)Control;
            _button.Click += (s, e) =>
            {
                if (Style == RibbonButtonStyle.DropDown) ShowDropDown();
                else OnClick();
            };
            DropDownItems = new RibbonCollection<RibbonItem>(item => { });
        }

        public RibbonCollection<RibbonItem> DropDownItems { get; }
        public RibbonButtonStyle Style { get; set; }
        /// <summary>
        /// DropDownArrowDirection is only stored, because the menu here always opens below the
        /// button.
        /// </summary>
        public RibbonArrowDirection DropDownArrowDirection { get; set; }
        /// <summary>
        /// Whatever the size mode, the button here shows Image when it is set and falls back to
        /// SmallImage otherwise, whereas RibbonWinForms picks the picture by the item's size mode.
        /// </summary>
        public Image Image { get => _image; set => _button.Image = (_image = value) ?? _smallImage; }
        public Image SmallImage { get => _smallImage; set { _smallImage = value; _button.Image = _image ?? value; } }

        private void ShowDropDown()
        {
            _menu ??= new ContextMenuStrip();
            _menu.Items.Clear();
            foreach (var item in DropDownItems)
            {
                if (item is RibbonSeparator) _menu.Items.Add(new ToolStripSeparator());
                else if (item.Visible)
                {
                    var menuItem = new ToolStripMenuItem(item.Text, (item as RibbonButton)?.SmallImage) { Enabled = item.Enabled };
                    menuItem.Click += (s, e) => item.OnClick();
                    _menu.Items.Add(menuItem);
                }
            }
            _menu.Show(_button, new Point(0, _button.Height));
        }
    }

    public class RibbonSeparator : RibbonItem
    {
        public RibbonSeparator() : base(new Label { AutoSize = false, Width = 2, Height = 60, BorderStyle = BorderStyle.Fixed3D })
        {
        }
    }
}
