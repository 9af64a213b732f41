using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Calnorel.Egaiska.Client.Utils
{
    public static class Browser
    {
        /// <summary>Opens the address, or a file, in its default program (through xdg-open on Mono under Linux, whose shell execute opens neither).</summary>
        public static void Open(string url) => Process.Start(Environment.OSVersion.Platform == PlatformID.Unix ? new ProcessStartInfo("xdg-open", url) : new ProcessStartInfo(url));

        /// <summary>Opens the address in Internet Explorer; where it is not installed, in the default browser.</summary>
        public static void OpenInExplorer(string url)
        {
            try
            {
                Process.Start("iexplore.exe", url);
            }
            catch (Win32Exception)
            {
                Open(url);
            }
        }
    }
}
