using System;
using System.Net;

namespace cOpen.Protocol
{
    /// <summary>
    /// What a protocol event carries. Which of obj, tag and tag2 are set, and to what, is said at
    /// each event.
    /// </summary>
    public class NetEventArgs : EventArgs
    {
        /// <summary>
        /// The device the message came from.
        /// </summary>
        public IPAddress IP { get; set; }

        public object obj { get; set; }

        public object tag { get; set; }

        public object tag2 { get; set; }

        /// <summary>
        /// Layout version of obj where a message has two (AllInfoGetted).
        /// </summary>
        public object ver { get; set; }

        public strCode result { get; set; }
    }
}
