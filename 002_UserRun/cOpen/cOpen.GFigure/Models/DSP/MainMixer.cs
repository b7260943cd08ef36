namespace cOpen.GFigure.Models.DSP
{
    /// <summary>
    /// Mixer matrix of a DSP module: an on/off switch and a gain (dB) for each output row and
    /// input column. Rows and columns are numbered from 1, as the mixer controls number them.
    /// </summary>
    public class MainMixer
    {
        public MainMixer(int inputNum, int outputNum)
        {
            MixMatrix = new NotifyValue<bool>[outputNum, inputNum];
            MixGains = new NotifyValue<float>[outputNum, inputNum];
            for (int o = 0; o < outputNum; o++)
            {
                for (int i = 0; i < inputNum; i++)
                {
                    MixMatrix[o, i] = new NotifyValue<bool>();
                    MixGains[o, i] = new NotifyValue<float>();
                }
            }
        }

        /// <summary>
        /// Cell switches, [output, input].
        /// </summary>
        public NotifyValue<bool>[,] MixMatrix { get; }

        /// <summary>
        /// Cell gains in dB, [output, input].
        /// </summary>
        public NotifyValue<float>[,] MixGains { get; }

        public void ToggleAll(bool isOn)
        {
            foreach (var cell in MixMatrix)
            {
                cell.Value = isOn;
            }
        }

        /// <summary>
        /// Switches one input for every output.
        /// </summary>
        public void ToggleColumn(int inIndex, bool isOn)
        {
            for (int o = 0; o < MixMatrix.GetLength(0); o++)
            {
                MixMatrix[o, inIndex - 1].Value = isOn;
            }
        }

        /// <summary>
        /// Switches every input of one output.
        /// </summary>
        public void ToggleRow(int outIndex, bool isOn)
        {
            for (int i = 0; i < MixMatrix.GetLength(1); i++)
            {
                MixMatrix[outIndex - 1, i].Value = isOn;
            }
        }

        /// <summary>
        /// Sets every cell gain back to 0 dB.
        /// </summary>
        public void resetAllGainsValue()
        {
            foreach (var gain in MixGains)
            {
                gain.Value = 0f;
            }
        }
    }
}
