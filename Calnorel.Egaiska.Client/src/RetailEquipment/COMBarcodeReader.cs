/*
 * Reads barcode data from a serial port and raises the base class's read events once a complete
 * code has arrived. StartRead or StartReadCustom opens the port at the configured speed (8 data
 * bits, no parity, one stop bit) and starts an endless asynchronous read loop. Each read appends
 * ASCII text to the shared readeddata buffer, which is cleared after every delivered code. Any
 * exception while opening or reading closes and disposes the port, which ends the loop.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.RetailEquipment
{
    class COMBarcodeReader : EnterReader
    {
        private string Port = "";
        private int Speed;
        /// <summary>
        /// Text gathered across reads until a code is complete, because one scan can arrive split
        /// over several reads.
        /// </summary>
        private string readeddata = "";

        /// <summary>
        /// Raw received bytes for the custom mode, delivered as a copy and then cleared.
        /// </summary>
        private readonly List<Keys> _data = new List<Keys>();

        private SerialPort _serialPort;

        public COMBarcodeReader(ReaderSettings settings)
        {
            Port = settings.Port;
            Speed = settings.Speed;
            Prefix = settings.Prefix;
            Suffix = settings.Suffix;
            Settings = settings;
        }

        public ReaderSettings Settings { get; }

        public override void StartRead()
        {
            try
            {
                _serialPort = new SerialPort(Port, Speed, Parity.None, 8, StopBits.One);
                _serialPort.Open();
                // ReadData is async void and returns at its first await, so StartRead returns
                // while reading goes on; exceptions from later reads are caught inside ReadData,
                // not by this catch.
                ReadData();
            }
            catch
            {
                // Reached when the port cannot be opened, for example a missing or busy port; the
                // reader then stays closed without reporting it.
                ClosePort();
            }
        }

        public override void StopRead()
        {
            ClosePort();
        }

        /// <summary>
        /// Loops until any read throws; the catch then closes the port, and ClosePort does nothing
        /// if the field is already null.
        /// </summary>
        private async void ReadData()
        {
            try
            {
                while (true)
                {
                    await ReadDataAsync();
                }
            }
            catch
            {
                ClosePort();
            }
        }

        private async Task ReadDataAsync()
        {
            var buffer = new byte[4096];
            // ReadAsync returns whatever bytes are available, so n can be only part of a scan.
            var n = await _serialPort.BaseStream.ReadAsync(buffer, 0, buffer.Length);

            readeddata += Encoding.ASCII.GetString(buffer, 0, n);

            // && binds tighter than ||, so the buffer is dropped when empty, or when a nonzero
            // Prefix is absent. Example with Prefix 0 and Suffix 13: "4607" waits, then "123\r\n"
            // gives "4607123\r\n", which holds '\r' and is delivered as "4607123".
            if (readeddata == "" || Prefix != 0 && !readeddata.Contains((char)Prefix)) //если нет данных или нет префикса
            {
                readeddata = "";
                return;
            }

            if (Suffix != 0 && !readeddata.Contains((char)Suffix)) //если нет суффикса
                return;

            // Only CR and LF are removed; prefix or suffix characters that are not CR or LF stay
            // in the delivered text.
            readeddata = Regex.Replace(readeddata, @"(\r|\n)", "");

            EnterReaderEventHandler read;
            // The delegate is copied under the same lock the event accessors use and invoked
            // outside it, so concurrent subscribe or unsubscribe calls do not affect this call.
            lock (this) read = _OnRead;
            read?.Invoke(readeddata);

            readeddata = "";
        }

        private void ClosePort()
        {
            if (_serialPort == null) return;
            if (_serialPort.IsOpen) _serialPort.Close();
            _serialPort.Dispose();
            // Nulling the field lets a later start create a fresh port.
            _serialPort = null;
        }


        /// <summary>
        /// Same as StartRead, but the loop delivers raw keys to OnReadCustom instead of text.
        /// </summary>
        public void StartReadCustom()
        {
            try
            {
                _serialPort = new SerialPort(Port, Speed, Parity.None, 8, StopBits.One);
                _serialPort.Open();
                ReadDataCustom();
            }
            catch
            {
                ClosePort();
            }
        }


        private async void ReadDataCustom()
        {
            try
            {
                while (true)
                {
                    await ReadDataCustomAsync();
                }
            }
            catch
            {
                ClosePort();
            }
        }

        private async Task ReadDataCustomAsync()
        {
            var buffer = new byte[4096];
            var n = await _serialPort.BaseStream.ReadAsync(buffer, 0, buffer.Length);

            readeddata += Encoding.ASCII.GetString(buffer, 0, n);

            // Each byte is cast straight to Keys; for example byte 48 becomes Keys.D0 and byte 13
            // becomes Keys.Return.
            for (var i = 0; i < n; i++)
                _data.Add((Keys)buffer[i]);

            if (readeddata == "") return;
            // A code ends only at CR (13); Prefix and Suffix are ignored here, and _data still
            // holds the CR and LF bytes.
            if (!readeddata.Contains((char)13)) return; //если нет \r

            readeddata = Regex.Replace(readeddata, @"(\r|\n)", "");

            EnterReaderEventHandlerCustom read;

            lock (this) read = _OnReadCustom;

            // The handler gets a copy, so clearing _data afterwards does not change what it
            // received.
            read?.Invoke(this, new List<Keys>(_data));

            readeddata = "";
            _data.Clear();
        }
    }
}
