/*
 * Reads the current time from the Date header of an HTTPS response, waiting for headers only. It
 * blocks the caller until they arrive. It returns null on any exception or when the header is
 * absent.
 */
#nullable enable
using System;
using System.Net.Http;

namespace Calnorel.Egaiska.Client.Utils
{
    public static class InternetTime
    {
        public static DateTimeOffset? GetCurrentTime()
        {
            using (var client = new HttpClient())
            {
                try
                {
                    var result = client.GetAsync("https://google.com", HttpCompletionOption.ResponseHeadersRead).Result;
                    return result.Headers.Date;
                }
                catch
                {
                    return null;
                }
            }
        }
    }
}
