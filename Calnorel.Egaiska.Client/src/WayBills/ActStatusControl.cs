using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.WayBills
{
    /// <summary>
    /// One line telling the state of a waybill's act: the set flags joined, the error text red.
    /// </summary>
    public partial class ActStatusControl : UserControl
    {
        /// <summary>
        /// Keys double as the displayed text, so renaming a key changes what the user sees.
        /// </summary>
        private readonly Dictionary<string, bool> _flags = new Dictionary<string, bool>();
        private string _errorMsg;

        public ActStatusControl()
        {
            InitializeComponent();
        }

        public bool IsAccepted { get => Get("Принята"); set => Set("Принята", value); }
        public bool IsRejected { get => Get("Отклонена"); set => Set("Отклонена", value); }
        public bool IsDiffAccepted { get => Get("Акт расхождений подтверждён"); set => Set("Акт расхождений подтверждён", value); }
        public bool IsDiffRejected { get => Get("Акт расхождений отклонён"); set => Set("Акт расхождений отклонён", value); }
        public bool IsMarkedAsNew { get => Get("Помечена новой"); set => Set("Помечена новой", value); }
        public bool IsMarkedAsAccepted { get => Get("Помечена принятой"); set => Set("Помечена принятой", value); }
        public bool IsMarkedAsRejected { get => Get("Помечена отклонённой"); set => Set("Помечена отклонённой", value); }
        public bool IsConfirmed { get => Get("Подтверждена в ЕГАИС"); set => Set("Подтверждена в ЕГАИС", value); }
        public bool IsActRejected { get => Get("Акт отменён"); set => Set("Акт отменён", value); }
        public bool IsRepealed { get => Get("Запрошена отмена"); set => Set("Запрошена отмена", value); }
        public bool IsFaulty { get => Get("Ошибка"); set => Set("Ошибка", value); }

        public string ErrorMsg
        {
            get => _errorMsg;
            set
            {
                _errorMsg = value;
                UpdateView();
            }
        }

        public void Reset()
        {
            _flags.Clear();
            _errorMsg = null;
            UpdateView();
        }

        /// <summary>
        /// A flag that was never set reads as false.
        /// </summary>
        private bool Get(string name) => _flags.TryGetValue(name, out var value) && value;

        private void Set(string name, bool value)
        {
            // Setting false keeps the key but hides it from the text.
            _flags[name] = value;
            UpdateView();
        }

        private void UpdateView()
        {
            var parts = new List<string>();
            foreach (var flag in _flags)
                if (flag.Value) parts.Add(flag.Key);
            // The error text shows only while IsFaulty is set; setting ErrorMsg alone adds
            // nothing. The colour is red whenever IsFaulty is set, even with no message.
            if (IsFaulty && !string.IsNullOrEmpty(_errorMsg))
                parts.Add(_errorMsg);
            labelStatus.Text = string.Join("; ", parts);
            labelStatus.ForeColor = IsFaulty ? Color.Firebrick : Color.DarkGreen;
            // The tooltip repeats the full text, which AutoEllipsis may cut in the label.
            toolTip.SetToolTip(labelStatus, labelStatus.Text);
        }
    }
}
