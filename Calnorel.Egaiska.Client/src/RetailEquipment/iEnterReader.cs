/*
 * Declares a disposable reader contract: start and stop calls, Keys-typed Prefix and Suffix, and
 * an OnRead event passing a string.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using HidSharp;

namespace Calnorel.Egaiska.Client.RetailEquipment
{
    public delegate void EnterReaderEventHandler(string Value);
    /// <summary>
    /// Passes a sender and a list of Keys instead of one string.
    /// </summary>
    public delegate void EnterReaderEventHandlerCustom(object sender, List<Keys> value);
    public interface iEnterReader : IDisposable
    {
        void StartRead();
        void StopRead();

        Keys Prefix { get; set; }
        Keys Suffix { get; set; }

        event EnterReaderEventHandler OnRead;
    }
}
