/*
 * Runs a barcode scanner test window. At construction it starts a keyboard reader, a HID reader
 * and one COM reader per serial port, and all of them feed OnBarcodeRead. That handler records
 * which kind of reader fired, splits a single prefix and/or suffix key off the scanned keys, and
 * writes the code into the focused text box. The Finish test button shows what was captured, and
 * the add button saves it as a new reader entry in the client settings. Separately, key timings
 * typed into the text boxes are kept as Clicker records, and button1 uses the gaps between keys to
 * pick out the fast run of keys a scanner produces.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Calnorel.Egaiska.Client.Properties;
using Calnorel.Egaiska.Client.RetailEquipment;
using Calnorel.Egaiska.Client.Utils;

namespace Calnorel.Egaiska.Client.Logger
{
    public partial class BarcodeReaderTest : Form
    {
        /// <summary>
        /// Set by the last accepted scan in OnBarcodeRead and read by finishTestButton_Click and
        /// addScannerButton_Click; _port is only assigned for COM readers.
        /// </summary>
        private string _typeReader;
        private string _port;
        private string _barcodeScanning;
        private string _prefix;
        /// <summary>
        /// Prefix and suffix hold Keys names as strings, with "None" when no key was split off, so
        /// the Keys type converter can turn them back into Keys values when a scanner is added.
        /// </summary>
        private string _suffix;

        public BarcodeReaderTest()
        {
            InitializeComponent();

            // Field initializers run before this constructor body, so the keyboard and HID readers
            // already exist here.
            if (_keyboardBarcodeReader != null)
            {
                _keyboardBarcodeReader.OnReadCustom += OnBarcodeRead;
                _keyboardBarcodeReader.StartReadCustom();
            }

            var ports = System.IO.Ports.SerialPort.GetPortNames();

            // One COM reader per serial port name reported by the system, all at 9600 baud; a
            // machine with no ports gets an empty list.
            _comReaders = ports.Select(port => new COMBarcodeReader(new ReaderSettings
            {
                IsActive = true,
                Mode = ReaderSettings.ReaderMode.ComKeyboard,
                Port = port,
                Speed = 9600
            })).ToList();

            foreach (var reader in _comReaders)
            {
                reader.OnReadCustom += OnBarcodeRead;
                reader.StartReadCustom();
            }

            if (_hidBarcodeReader != null)
            {
                _hidBarcodeReader.OnReadCustom += OnBarcodeRead;
                _hidBarcodeReader.StartRead();
            }
        }

        private void OnBarcodeRead(object sender, List<Keys> data)
        {
            // Reads are ignored unless this window is the active form and its handle exists, since
            // every reader stays subscribed while other windows have focus.
            if (Form.ActiveForm != this) return;
            if (!IsHandleCreated) return;
            // The exact runtime type is compared, so any sender that is neither a COM nor a
            // keyboard reader is treated as HID.
            if (sender.GetType() == typeof(COMBarcodeReader))
            {
                _typeReader = ReaderSettings.ReaderMode.ComKeyboard;
                _port = (sender as COMBarcodeReader).Settings.Port;
            }
            else if (sender.GetType() == typeof(KeyboardBarcodeReader))
            {
                _typeReader = ReaderSettings.ReaderMode.Keyboard;
            }
            else
            {
                _typeReader = ReaderSettings.ReaderMode.Hid;
            }

            var codeConverter = new KeysConverter();
            var data2 = new List<Keys>();
            // data2 is a working copy that is trimmed and restored below, so the original key list
            // stays intact for taking the first and last keys.
            data2.AddRange(data);

            string barcode;
            // If the whole key sequence already converts to a recognised barcode, no prefix or
            // suffix is split off.
            if (Barcode.DetectBarcodeType(data2.Aggregate("", (current, key) => current + codeConverter.ConvertToString(key))) == Barcode.BarcodeType.Undefined)
            {
                // Three trims are tried: without the last key, then (after restoring it) without
                // the first key, then without both; for 15 keys where only the middle 13 parse,
                // the first two tries give Undefined and the third succeeds.
                data2.RemoveAt(data2.Count - 1);
                var wihotFirst = Barcode.DetectBarcodeType(data2.Aggregate("", (current, key) => current + codeConverter.ConvertToString(key)));

                data2.Add(data.Last());
                data2.RemoveAt(0);
                var wihotLast = Barcode.DetectBarcodeType(data2.Aggregate("", (current, key) => current + codeConverter.ConvertToString(key)));

                data2.RemoveAt(data2.Count - 1);
                var wihotSecond = Barcode.DetectBarcodeType(data2.Aggregate("", (current, key) => current + codeConverter.ConvertToString(key)));

                // The copy is reset to the full sequence so the chosen branch trims from the
                // original keys.
                data2.Clear();
                data2.AddRange(data);

                // Trims are taken in order: dropping the last key wins first (that key becomes the
                // suffix), then dropping the first (it becomes the prefix), then dropping both.
                if (wihotFirst == Barcode.BarcodeType.Undefined)
                {
                    if (wihotLast == Barcode.BarcodeType.Undefined)
                    {
                        if (wihotSecond == Barcode.BarcodeType.Undefined)
                        {
                            // No single or double trim parsed; the placeholders here are
                            // later handed to the Keys converter when a scanner is added.
                            barcode = "Не корректный штрихкод";
                            _prefix = Keys.None.ToString();
                            _suffix = Keys.None.ToString();
                        }
                        else
                        {
                            _prefix = data[0].ToString();
                            _suffix = data.ElementAt(data.Count - 1).ToString();

                            data2.RemoveAt(0);
                            data2.RemoveAt(data2.Count - 1);
                            barcode = data2.Aggregate("", (current, key) => current + codeConverter.ConvertToString(key));
                        }
                    }
                    else
                    {
                        _prefix = data[0].ToString();
                        _suffix = Keys.None.ToString();

                        data2.RemoveAt(0);
                        barcode = data2.Aggregate("", (current, key) => current + codeConverter.ConvertToString(key));
                    }
                }
                else
                {
                    _prefix = Keys.None.ToString();
                    _suffix = data.ElementAt(data2.Count - 1).ToString();

                    data2.RemoveAt(data2.Count - 1);
                    barcode = data2.Aggregate("", (current, key) => current + codeConverter.ConvertToString(key));
                }
            }
            else
            {
                _suffix = Keys.None.ToString();
                _prefix = Keys.None.ToString();
                barcode = data.Aggregate("", (current, key) => current + codeConverter.ConvertToString(key));
            }

            // Readers may raise this event off the UI thread, and ProcessBarcode touches controls,
            // so the call is marshalled with Invoke, which waits for it to finish.
            if (InvokeRequired)
            {
                Invoke(new Action(() =>
                {
                    ProcessBarcode(barcode);
                }));
                return;
            }
            ProcessBarcode(barcode);
        }

        private void ProcessBarcode(string data)
        {
            // The code only lands in a focused TextBox, and _barcodeScanning is only updated then,
            // so Finish test shows the last code that was actually placed in a box.
            if (ActiveControl is TextBox)
            {
                ActiveControl.Text = data;
                ((TextBox)ActiveControl).SelectionStart = ActiveControl.Text.Length;
                _barcodeScanning = data;
            }
        }

        /// <summary>
        /// Key records for the timing test; they are cleared by button1_Click and
        /// finishTestButton_Click.
        /// </summary>
        private readonly List<Clicker> _clickers = new List<Clicker>();
        /// <summary>
        /// Both stopwatches run only between a KeyUp and the next KeyDown, so _stopwatchCurrent
        /// measures the gap before each key press and _stopwatchAll sums those gaps until button1
        /// resets it.
        /// </summary>
        private readonly Stopwatch _stopwatchAll = new Stopwatch();
        private readonly Stopwatch _stopwatchCurrent = new Stopwatch();
        private readonly KeyboardBarcodeReader _keyboardBarcodeReader = new KeyboardBarcodeReader(new ReaderSettings()
        {
            IsActive = true,
            Mode = ReaderSettings.ReaderMode.Keyboard

        });
        private readonly List<COMBarcodeReader> _comReaders = new List<COMBarcodeReader>();

        private readonly HIDBarcodeReader _hidBarcodeReader = new HIDBarcodeReader(new ReaderSettings()
        {
            IsActive = true,
            Mode = ReaderSettings.ReaderMode.Hid

        });

        private void textBox1_KeyDown(object sender, KeyEventArgs e)
        {
            // Stopping first freezes the elapsed times read into the new record.
            _stopwatchAll.Stop();
            _stopwatchCurrent.Stop();

            _clickers.Add(new Clicker { Keys = e.KeyData, TimeAll = _stopwatchAll.ElapsedMilliseconds, TimeCurr = _stopwatchCurrent.ElapsedMilliseconds });
            if (_clickers.Any())
            {
                _clickers.Last().TimeAll = _stopwatchAll.ElapsedMilliseconds;
                _clickers.Last().TimeCurr = _stopwatchCurrent.ElapsedMilliseconds;
                if (((TextBox)sender).Name == barcodeTextBox.Name)
                {
                    // Stats are kept only for barcodeTextBox. Max is the largest gap plus the mean
                    // gap, with a floor: gaps 0, 4 and 6 give Avg 3.33 and Max 9.33, which is
                    // below 10, so Max becomes 25.
                    Avg = _clickers.Average(x => x.TimeCurr);
                    Max = _clickers.Max(x => x.TimeCurr) + Avg;
                    if (Max < 10) Max = 25;
                    Min = _clickers.Min(x => x.TimeCurr);
                }
            }
            // The per-key gap restarts from zero at the next KeyUp, while the cumulative stopwatch
            // keeps its total.
            _stopwatchCurrent.Reset();

            // For textBox7 each key is logged to listBox1 as it is pressed.
            if (((TextBox)sender).Name == textBox7.Name) listBox1.Items.Add($"{_clickers.Last().Keys} - Current:{_clickers.Last().TimeCurr};\t All:{_clickers.Last().TimeAll}");
        }

        private void textBox1_KeyUp(object sender, KeyEventArgs e)
        {
            _stopwatchAll.Start();
            _stopwatchCurrent.Start();
        }

        private double Max { get; set; }
        private double Min { get; set; }
        private double Avg { get; set; }

        /// <summary>
        /// In the first pass, a pair of equal adjacent keys whose second record has a zero gap is
        /// removed, and a following record of the same key with zero gap is also dropped via
        /// oldClick; setting i to -1 makes the loop rescan from index 0 after each removal.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            listBox1.Items.Clear();
            Clicker oldClick = null;
            Clicker curClicker = null;
            Clicker nextClicker = null;
            try
            {
                for (int i = 0; i < _clickers.Count; i++)
                {
                    curClicker = _clickers.ElementAt(i);
                    nextClicker = i != _clickers.Count - 1 ? _clickers.ElementAt(i = i + 1) : null;
                    if (nextClicker != null && curClicker.Keys == nextClicker.Keys && nextClicker.TimeCurr == 0)
                    {
                        oldClick = nextClicker;
                        _clickers.Remove(nextClicker);
                        _clickers.Remove(curClicker);
                        i = -1;
                    }
                    else if (oldClick != null)
                    {
                        if (curClicker.Keys == oldClick.Keys && curClicker.TimeCurr == 0)
                        {
                            _clickers.Remove(curClicker);
                            i = -1;
                            oldClick = null;
                        }
                        else
                        {
                            oldClick = null;
                        }
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Удаляем подряд идущие символы", "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

            try
            {
                var newList = new List<Keys>();
                foreach (var click in _clickers)
                {
                    listBox1.Items.Add($"{click.Keys} - Current:{click.TimeCurr};\t All:{click.TimeAll}");

                    // Keys whose gap falls within [Min, Max] are treated as scanner input; the run
                    // stops at the first in-range key whose successor is out of range.
                    if (click.TimeCurr >= Min && click.TimeCurr <= Max)
                    {
                        // A run that does not start at index 0 also takes the key before it, since
                        // that key's gap is the idle time before the scan rather than scanner
                        // speed.
                        if (newList.Count == 0 && _clickers.IndexOf(click) != 0)
                        {
                            Clicker backClicker = _clickers.ElementAt(_clickers.IndexOf(click) - 1);
                            newList.Add(backClicker.Keys);
                            listBox2.Items.Add($"{backClicker.Keys} - Current:{backClicker.TimeCurr};\t All:{backClicker.TimeAll}");
                        }

                        newList.Add(click.Keys);
                        listBox2.Items.Add($"{click.Keys} - Current:{click.TimeCurr};\t All:{click.TimeAll}");
                        try
                        {
                            // Past the last record ElementAt throws, which is mapped to null so
                            // the run simply ends there.
                            nextClicker = _clickers.ElementAt(_clickers.IndexOf(click) + 1);
                        }
                        catch (Exception)
                        {
                            nextClicker = null;
                        }

                        if (nextClicker != null && !(nextClicker.TimeCurr >= Min && nextClicker.TimeCurr <= Max)) break;
                    }
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show("Вытаскиваем штрих код из строки " + exception.Message, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            // Both text and timings are reset so the next test starts with empty records and a
            // zero cumulative time.
            _clickers.Clear();
            barcodeTextBox.Text = "";
            _stopwatchAll.Reset();
        }
        private string _textTextBox7 = "";
        private void finishTestButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The port is appended only for COM readers, the only mode for which _port is
                // assigned.
                typeLabel.Text = _typeReader == ReaderSettings.ReaderMode.ComKeyboard ? _typeReader + "     Порт: " + _port : _typeReader;
                barcodeLabel.Text = _barcodeScanning;
                prefixLabel.Text = _prefix;
                suffixLabel.Text = _suffix;
                _clickers.Clear();
                // A scanner is offered for adding only once a scan has given its prefix.
                addScannerButton.Enabled = _prefix != null;

            }
            catch (Exception ex)
            {
                MessageBox.Show($"{ex}", "Внимание!", MessageBoxButtons.OK, MessageBoxIcon.Hand);

            }
        }
        /// <summary>
        /// Text is compared with the previous snapshot; if more than one character arrived in one
        /// change, the appended tail is checked as a barcode. Going from "ab" to "ab" plus 13
        /// digits tests the substring from index 2.
        /// </summary>
        private void textBox7_TextChanged(object sender, EventArgs e)
        {
            var delta = textBox7.Text;
            var length = delta.Length - _textTextBox7.Length;
            if (length > 1)
            {
                string text = delta.Substring(_textTextBox7.Length);
                if (Barcode.DetectBarcodeType(text) != Barcode.BarcodeType.Undefined)
                {
                    MessageBox.Show("Обнаружен штрих код " + text, "Внимание", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }

            // The snapshot is updated on every change, including deletions, so each comparison
            // only sees the newest insertion.
            _textTextBox7 = textBox7.Text;
        }

        private void addScannerButton_Click(object sender, EventArgs e)
        {
            // The converter turns the stored Keys names back into values, so "None" becomes
            // Keys.None.
            var converter = TypeDescriptor.GetConverter(typeof(Keys));
            var settings = new ReaderSettings()
            {
                Name = $"Считыватель_Авто_{ClientSetttings.Instance.Readers.Count + 1}",
                Type = ReaderSettings.ReaderType.barcodereader,
                Mode = _typeReader,
                Prefix = (Keys)converter.ConvertFromString(_prefix),
                Suffix = (Keys)converter.ConvertFromString(_suffix),
                IsActive = true
            };

            // Only COM readers get a port, and the speed is 9600, the same rate the test readers
            // were opened with.
            if (_typeReader == ReaderSettings.ReaderMode.ComKeyboard)
            {
                settings.Port = _port;
                settings.Speed = 9600;
            }

            // InitializeReaders is called before the new settings are added to the reader list and
            // saved.
            Program.InitializeReaders();

            ClientSetttings.Instance.Readers.Add(settings);
            ClientSetttings.Instance.Save();

            // Disabled after saving, so one scan adds one reader until Finish test enables the
            // button again.
            addScannerButton.Enabled = false;
        }
        /// <summary>
        /// Unsubscribes from reader events so they no longer call into a disposed form, and stops
        /// the readers, so their ports and the keyboard filter are released; this runs on every
        /// disposing call.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                if (_keyboardBarcodeReader != null)
                {
                    _keyboardBarcodeReader.OnReadCustom -= OnBarcodeRead;
                    _keyboardBarcodeReader.StopRead();
                }
                if (_comReaders != null)
                {
                    foreach (var reader in _comReaders)
                    {
                        reader.OnReadCustom -= OnBarcodeRead;
                        reader.StopRead();
                    }
                }
                if (_hidBarcodeReader != null)
                {
                    _hidBarcodeReader.OnReadCustom -= OnBarcodeRead;
                    _hidBarcodeReader.StopRead();
                }
            }
            // The base form is disposed last, after every reader has been detached and stopped.
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// One recorded key press: TimeCurr is the gap in milliseconds since the previous key release,
    /// and TimeAll is the sum of such gaps since the cumulative stopwatch was last reset.
    /// </summary>
    class Clicker
    {
        public Keys Keys { get; set; }
        public long TimeAll { get; set; }
        public long TimeCurr { get; set; }
    }
}
