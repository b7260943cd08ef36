using System.Collections.Generic;
using System.Net;

namespace cOpen.Protocol
{
    public static class HelperCollection
    {
        /// <summary>
        /// The message manager of each device, by device address. Messages from an address
        /// without one are dropped (search, device info and set IP go to CommonMsgManager).
        /// Lock it while changing it from more than one thread.
        /// </summary>
        public static Dictionary<IPAddress, MsgManager> DicMsgManager = new Dictionary<IPAddress, MsgManager>();
    }
}
