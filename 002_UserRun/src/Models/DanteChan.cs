using System.Collections.Generic;

namespace UserRun.Models
{
    /// <summary>
    /// A Dante receive or transmit channel.
    /// </summary>
    public class DanteChan
    {
        public string Name { get; set; }

        public int Index { get; set; }

        /// <summary>
        /// False once a flow carries the channel.
        /// </summary>
        public bool IsCanAddFlow { get; set; } = true;
    }

    /// <summary>
    /// A Dante flow and the transmit channels it carries.
    /// </summary>
    public class Flow
    {
        public int ID { get; set; }

        public string FlowName { get; set; }

        /// <summary>
        /// The channel names, comma separated.
        /// </summary>
        public string FlowChans { get; set; }

        /// <summary>
        /// The channels' positions in Dante.ListChanTx.
        /// </summary>
        public List<int> ListChans { get; set; }
    }

    /// <summary>
    /// Status of a Dante transmit channel (its values are not known from this program).
    /// </summary>
    public enum DanteChannelStatus
    {
    }

    /// <summary>
    /// Operating mode of a Dante device (its values are not known from this program).
    /// </summary>
    public enum DanteNetworkMode
    {
    }
}
