// Stand-in for Owin (IAppBuilder), which is not served: collects middleware types and chains them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Owin;

namespace Owin
{
    public interface IAppBuilder
    {
        /// <summary>middleware is an OwinMiddleware type; it is built with the next middleware and args.</summary>
        IAppBuilder Use(object middleware, params object[] args);
    }

    public static class AppBuilderUseExtensions
    {
        public static IAppBuilder Use<T>(this IAppBuilder app, params object[] args) => app.Use(typeof(T), args);
    }

    internal class AppBuilder : IAppBuilder
    {
        private readonly List<Tuple<Type, object[]>> _items = new List<Tuple<Type, object[]>>();

        public IAppBuilder Use(object middleware, params object[] args)
        {
            _items.Add(Tuple.Create((Type)middleware, args));
            return this;
        }

        /// <summary>The last middleware's Next answers 404.</summary>
        internal OwinMiddleware Build()
        {
            OwinMiddleware next = new NotFound();
            for (var i = _items.Count - 1; i >= 0; i--)
                next = (OwinMiddleware)Activator.CreateInstance(_items[i].Item1, new object[] { next }.Concat(_items[i].Item2).ToArray());
            return next;
        }

        private class NotFound : OwinMiddleware
        {
            public NotFound() : base(null) { }

            public override Task Invoke(IOwinContext context)
            {
                context.Response.StatusCode = 404;
                return Task.FromResult(0);
            }
        }
    }
}
