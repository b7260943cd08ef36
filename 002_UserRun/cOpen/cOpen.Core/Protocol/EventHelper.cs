using System;

namespace cOpen.Protocol
{
    public static class EventHelper
    {
        /// <summary>
        /// Calls handler, if any, on this thread.
        /// </summary>
        public static void RaiseNetEvent(EventHandler<NetEventArgs> handler, object sender, NetEventArgs e)
        {
            handler?.Invoke(sender, e);
        }

        /// <summary>
        /// Raises on the thread of dispatcher (a System.Windows.Threading.Dispatcher) when one is given,
        /// otherwise directly.
        /// </summary>
        internal static void RaiseOn(object dispatcher, EventHandler<NetEventArgs> handler, object sender, NetEventArgs e)
        {
            if (handler == null)
            {
                return;
            }
            if (dispatcher == null)
            {
                handler(sender, e);
            }
            else
            {
                DispatcherInvoker.Invoke(dispatcher, () => handler(sender, e));
            }
        }
    }
}
