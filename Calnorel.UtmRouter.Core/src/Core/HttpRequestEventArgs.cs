using System;
using System.Net;

namespace Calnorel.UtmRouter.Core.Core
{
    public class HttpRequestEventArgs : EventArgs
    {

        public HttpListenerContext Context { get; private set; }

        public HttpRequestEventArgs(HttpListenerContext context)
        {
            Context = context;
        }

    }
}
