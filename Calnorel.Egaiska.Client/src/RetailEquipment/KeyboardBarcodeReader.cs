using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.RetailEquipment
{
    /// <summary>
    /// Scanner in keyboard mode, read from the program's key messages. StartRead: a scan starts with
    /// Prefix and ends with Suffix, and its keys are kept from the focused control; with no prefix, a run
    /// of at least 4 keys typed faster than a person types, ended by Suffix, is a scan. StartReadCustom
    /// (scanner test): every fast run of at least 4 keys, prefix and suffix included, goes to OnReadCustom.
    /// </summary>
    public class KeyboardBarcodeReader : EnterReader, IMessageFilter
    {
        private const int WM_KEYDOWN = 0x100, WM_CHAR = 0x102, WM_SYSKEYDOWN = 0x104, MinLength = 4;
        private static readonly TimeSpan ScanGap = TimeSpan.FromMilliseconds(50);

        private readonly List<Keys> _keys = new List<Keys>();
        private readonly StringBuilder _text = new StringBuilder();
        private readonly Timer _runEnd = new Timer { Interval = 100 };
        private DateTime _lastKey;
        private bool _custom, _reading, _swallowChar, _started;

        public KeyboardBarcodeReader(ReaderSettings settings)
        {
            Prefix = settings.Prefix;
            Suffix = settings.Suffix;
            Settings = settings;
            _runEnd.Tick += (sender, e) =>
            {
                _runEnd.Stop();
                if (_keys.Count >= MinLength)
                    _OnReadCustom?.Invoke(this, new List<Keys>(_keys));
                Reset();
            };
        }

        public ReaderSettings Settings { get; }

        public override void StartRead() => Start(false);

        public void StartReadCustom() => Start(true);

        private void Start(bool custom)
        {
            _custom = custom;
            if (!_started)
                Application.AddMessageFilter(this);
            _started = true;
        }

        public override void StopRead()
        {
            Application.RemoveMessageFilter(this);
            _runEnd.Stop();
            _started = false;
        }

        public bool PreFilterMessage(ref Message m)
        {
            if (m.Msg == WM_CHAR)
            {
                var c = (char)(int)m.WParam;
                if (_swallowChar)
                {
                    _swallowChar = false;
                    return true;
                }
                if (c >= ' ')
                    _text.Append(c);
                return !_custom && _reading;
            }
            if (m.Msg != WM_KEYDOWN && m.Msg != WM_SYSKEYDOWN)
                return false;

            var key = (Keys)(int)m.WParam & Keys.KeyCode;
            if (DateTime.Now - _lastKey > ScanGap && !_reading)
                Reset();
            _lastKey = DateTime.Now;
            _keys.Add(key);
            if (_custom)
            {
                _runEnd.Stop();
                _runEnd.Start();
                return false;
            }
            if (Prefix != Keys.None && key == Prefix)
            {
                Reset();
                return _reading = true;
            }
            if (key == Suffix && (_reading || Prefix == Keys.None && _text.Length >= MinLength))
            {
                var text = _text.ToString();
                _reading = false;
                _swallowChar = true;
                Reset();
                _OnRead?.Invoke(text);
                return true;
            }
            return _reading;
        }

        private void Reset()
        {
            _keys.Clear();
            _text.Clear();
        }
    }
}
