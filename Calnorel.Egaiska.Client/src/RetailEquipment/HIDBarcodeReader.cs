/*
 * Reads raw keyboard input reports from HID devices and turns them into key codes and characters.
 * StartRead first closes any open streams, then opens each matching device and starts one
 * background thread per stream. Each thread decodes its reports and appends to one key list and
 * one text buffer that every device shares, so keys from several devices can interleave. When the
 * terminating key arrives, copies are handed to both events on that reader thread. StopRead
 * disposes the streams, which ends their threads.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using HidSharp;

namespace Calnorel.Egaiska.Client.RetailEquipment
{
    /// <summary>
    /// Scanner on USB HID in keyboard mode, read with HidSharp from the device at Settings.Port (its HID
    /// path), or from every HID keyboard that can be opened when no port is set. A scan ends with Suffix
    /// (Return when none); its keys, prefix and suffix included, go to OnReadCustom and its text to OnRead.
    /// </summary>
    public class HIDBarcodeReader : EnterReader
    {
        /// <summary>
        /// Extended HID usage: Generic Desktop page (0x0001) in the high word, Keyboard usage
        /// (0x0006) in the low word.
        /// </summary>
        private const uint KeyboardUsage = 0x00010006;
        /// <summary>
        /// Both strings are indexed by usage minus 0x2C, e.g. usage 0x2D gives '-' or, with shift,
        /// '_'; each has 13 entries to match SymbolKeys.
        /// </summary>
        private const string Symbols = " -=[]\\#;'`,./", ShiftedSymbols = " _+{}|~:\"~<>?", ShiftedDigits = "!@#$%^&*()";
        /// <summary>
        /// Aligned with Symbols by index; usages 0x31 and 0x32 both map to OemPipe.
        /// </summary>
        private static readonly Keys[] SymbolKeys =
        {
            Keys.Space, Keys.OemMinus, Keys.Oemplus, Keys.OemOpenBrackets, Keys.OemCloseBrackets, Keys.OemPipe,
            Keys.OemPipe, Keys.OemSemicolon, Keys.OemQuotes, Keys.Oemtilde, Keys.Oemcomma, Keys.OemPeriod, Keys.OemQuestion
        };

        private readonly List<HidStream> _streams = new List<HidStream>();
        private readonly List<Keys> _keys = new List<Keys>();
        private readonly StringBuilder _text = new StringBuilder();

        public HIDBarcodeReader(ReaderSettings settings)
        {
            Prefix = settings.Prefix;
            Suffix = settings.Suffix;
            Settings = settings;
        }

        public ReaderSettings Settings { get; }

        public override void StartRead()
        {
            // Without this, a second StartRead would leave earlier streams and threads running
            // alongside the new ones.
            StopRead();
            var devices = DeviceList.Local.GetHidDevices()
                .Where(x => string.IsNullOrEmpty(Settings.Port) ? IsKeyboard(x) : x.DevicePath == Settings.Port);
            foreach (var device in devices)
            {
                if (!device.TryOpen(out var stream))
                    continue;
                // The reader thread blocks until a report arrives or the stream is closed.
                stream.ReadTimeout = Timeout.Infinite;
                lock (_streams)
                    _streams.Add(stream);
                // Background threads do not keep the process alive on exit.
                new Thread(() => ReadReports(stream)) { IsBackground = true }.Start();
            }
        }

        public override void StopRead()
        {
            lock (_streams)
            {
                _streams.ForEach(x => x.Dispose());
                _streams.Clear();
            }
        }

        private static bool IsKeyboard(HidDevice device)
        {
            try
            {
                // A device whose descriptor cannot be read or parsed is treated as not a keyboard.
                return device.GetReportDescriptor().DeviceItems.Any(x => x.Usages.GetAllValues().Contains(KeyboardUsage));
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Keyboard reports: report id, modifiers, a reserved byte, then the usages of the keys held down;
        /// a key counts when it first appears. Ends when the stream is closed or the device is gone.
        /// </summary>
        private void ReadReports(HidStream stream)
        {
            // Starts empty so every key in the first report counts as newly pressed.
            var held = new byte[0];
            try
            {
                var report = new byte[stream.Device.GetMaxInputReportLength()];
                while (true)
                {
                    var length = stream.Read(report);
                    // Keeps only the bytes actually read; values 0 to 3 are no-key or error codes
                    // and are dropped. E.g. [id, 0x02, 0, 0x1E, 0, …] gives {0x1E}.
                    var keys = report.Skip(3).Take(length - 3).Where(x => x > 3).ToArray();
                    foreach (var usage in keys.Except(held))
                        OnKey(usage, (report[1] & 0x22) != 0);
                    held = keys;
                }
            }
            catch (Exception)
            {
            }
        }

        private void OnKey(byte usage, bool shift)
        {
            Keys key;
            char c = '\0';
            if (usage >= 0x04 && usage <= 0x1D)
            {
                key = Keys.A + (usage - 0x04);
                c = (char)((shift ? 'A' : 'a') + (usage - 0x04));
            }
            else if (usage >= 0x1E && usage <= 0x27)
            {
                // Usage 0x1E ('1') gives 1 and 0x27 ('0') gives 10 % 10 = 0; when shifted, (digit
                // + 9) % 10 maps 1 to '!' and 0 to ')'.
                var digit = (usage - 0x1D) % 10;
                key = Keys.D0 + digit;
                c = shift ? ShiftedDigits[(digit + 9) % 10] : (char)('0' + digit);
            }
            else if (usage >= 0x2C && usage <= 0x38)
            {
                key = SymbolKeys[usage - 0x2C];
                c = (shift ? ShiftedSymbols : Symbols)[usage - 0x2C];
            }
            else if (usage >= 0x3A && usage <= 0x45)
                key = Keys.F1 + (usage - 0x3A);
            else if (usage == 0x28 || usage == 0x2B)
                key = usage == 0x28 ? Keys.Return : Keys.Tab;
            else
                return;

            List<Keys> keys;
            string text;
            lock (_keys)
            {
                _keys.Add(key);
                if (c != '\0')
                    _text.Append(c);
                // Every key other than the terminator returns here and stays buffered.
                if (key != (Suffix == Keys.None ? Keys.Return : Suffix))
                    return;
                // Copies are taken under the lock and the events run outside it, so a slow handler
                // does not block other reader threads.
                keys = new List<Keys>(_keys);
                text = _text.ToString();
                _keys.Clear();
                _text.Clear();
            }
            _OnReadCustom?.Invoke(this, keys);
            _OnRead?.Invoke(text);
        }
    }
}
