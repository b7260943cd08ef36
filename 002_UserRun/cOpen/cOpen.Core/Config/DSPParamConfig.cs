using System.Collections.Generic;
using System.Net;

namespace cOpen.Config
{
    /// <summary>
    /// Channel counts of one device. Totals are local plus Dante channels; the mixer has the
    /// totals plus the extra sources set by SetMixerDiscount (USB, Bluetooth, playback...).
    /// </summary>
    public class DSPParamConfig
    {
        private int inputDiscount;
        private int outputDiscount;

        public DSPParamConfig()
        {
            LOCALINPUTNUM = INITLOCALINPUTNUM;
            LOCALOUTPUTNUM = INITLOCALOUTPUTNUM;
            DANTEINPUTNUM = INITDANTEINPUTNUM;
            DANTEOUTPUTNUM = INITDANTEOUTPUTNUM;
        }

        public int LOCALINPUTNUM { get; set; }

        public int LOCALOUTPUTNUM { get; set; }

        public int DANTEINPUTNUM { get; set; }

        public int DANTEOUTPUTNUM { get; set; }

        /// <summary>
        /// Counts a new configuration starts with: 32 local and 32 Dante channels each way, the
        /// 64 channels the device structs hold.
        /// </summary>
        public int INITLOCALINPUTNUM => 32;

        public int INITLOCALOUTPUTNUM => 32;

        public int INITDANTEINPUTNUM => 32;

        public int INITDANTEOUTPUTNUM => 32;

        public int TOTALINPUTNUM => LOCALINPUTNUM + DANTEINPUTNUM;

        public int TOTALOUTPUTNUM => LOCALOUTPUTNUM + DANTEOUTPUTNUM;

        public int TOTALINPUTNUM_MIXER => TOTALINPUTNUM + inputDiscount;

        public int TOTALOUTPUTNUM_MIXER => TOTALOUTPUTNUM + outputDiscount;

        /// <summary>
        /// Mixer inputs the mixers are made with (the starting counts, before the device's extra
        /// inputs are known): the row length of flat mixer cell numbers.
        /// </summary>
        public int INITTOTALINPUTNUM_MIXER => INITLOCALINPUTNUM + INITDANTEINPUTNUM;

        /// <summary>
        /// Sets how many mixer inputs and outputs the device has beyond its channels.
        /// </summary>
        public void SetMixerDiscount(int inputNum, int outputNum)
        {
            inputDiscount = inputNum;
            outputDiscount = outputNum;
        }
    }

    public static class DSPParamConfigCollection
    {
        public static Dictionary<IPAddress, DSPParamConfig> DicDSPParamConfig = new Dictionary<IPAddress, DSPParamConfig>();
    }
}
