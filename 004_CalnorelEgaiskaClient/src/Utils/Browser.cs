using System;
using System.ComponentModel;
using System.Diagnostics;

namespace Calnorel.Egaiska.Client.Utils
{
    public static class Browser
    {
        /// <summary>Opens the address in the default browser (through xdg-open on Mono under Linux, whose shell execute does not open addresses).</summary>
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
