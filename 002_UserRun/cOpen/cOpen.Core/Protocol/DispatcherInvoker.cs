using System;

namespace cOpen.Protocol
{
    /// <summary>
    /// The one place that touches WPF's Dispatcher type, so that code raising events without a
    /// dispatcher never loads WPF.
    /// </summary>
    internal static class DispatcherInvoker
    {
        /// <summary>
        /// Runs action now when already on the dispatcher's thread, otherwise queues it there.
        /// </summary>
        internal static void Invoke(object dispatcher, Action action)
        {
            var d = (System.Windows.Threading.Dispatcher)dispatcher;
            if (d.CheckAccess())
            {
                action();
            }
            else
            {
                d.BeginInvoke(action);
            }
        }
    }
}
