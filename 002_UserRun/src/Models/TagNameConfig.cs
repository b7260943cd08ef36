namespace UserRun.Models
{
    /// <summary>
    /// Names of the crossover properties (InXOver) that change notifications carry.
    /// </summary>
    public static class TagNameConfig
    {
        public const string TAGNAME_INDIV_XOVER_HIGHBYPASS = "HighBypass";
        public const string TAGNAME_INDIV_XOVER_HIGHGAIN = "HighGain";
        public const string TAGNAME_INDIV_XOVER_HIGHQ = "HighQ";
        public const string TAGNAME_INDIV_XOVER_HIGHFREQ = "HighFreq";
        public const string TAGNAME_INDIV_XOVER_LOWBYPASS = "LowBypass";
        public const string TAGNAME_INDIV_XOVER_LOWGAIN = "LowGain";
        public const string TAGNAME_INDIV_XOVER_LOWQ = "LowQ";
        public const string TAGNAME_INDIV_XOVER_LOWFREQ = "LowFreq";
        /// <summary>
        /// The combined switch of both filters.
        /// </summary>
        public const string TAGNAME_INDIV_XOVER_SWITCH = "BypassAll";
        public const string PARAMPAGE_INOUTPUTX8_XOVER_BYPASS = "BypassAll";
    }
}
