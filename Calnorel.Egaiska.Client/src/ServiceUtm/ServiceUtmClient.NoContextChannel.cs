using System;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;

namespace Calnorel.Egaiska.Client.ServiceUtm
{
    public partial class ServiceUtmClient
    {
        /// <summary>
        /// Mono's HTTP client hands part of a call to the caller's synchronization context, so a call made on the
        /// window thread, which waits for it, can hang there: the channel's calls run without one.
        /// </summary>
        protected override ServiceUtm CreateChannel() => (ServiceUtm)new NoContextChannel(base.CreateChannel()).GetTransparentProxy();

        private sealed class NoContextChannel : RealProxy, IRemotingTypeInfo
        {
            private readonly ServiceUtm _channel;

            public NoContextChannel(ServiceUtm channel) : base(typeof(ServiceUtm)) => _channel = channel;

            public string TypeName { get; set; }

            public bool CanCastTo(Type fromType, object o) => fromType.IsInstanceOfType(_channel);

            public override IMessage Invoke(IMessage msg)
            {
                var call = (IMethodCallMessage)msg;
                var context = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(null);
                try
                {
                    return new ReturnMessage(call.MethodBase.Invoke(_channel, call.Args), null, 0, call.LogicalCallContext, call);
                }
                catch (TargetInvocationException e)
                {
                    return new ReturnMessage(e.InnerException, call);
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(context);
                }
            }
        }
    }
}
