/*
 * Holds the per-channel output settings of one device and converts them to and from the tag_output
 * struct. The channel count comes from the device's entry in
 * DSPParamConfigCollection.DicDSPParamConfig, looked up by DevIP, so that entry must exist before
 * InitParam, FillAudioStruct, FillParams or SetDanteVisibile run. The constructor leaves
 * ChanOutputList empty, and InitParam builds it. ResetParam keeps the existing channels and
 * restores their names and their own defaults. FillAudioStruct and FillParams copy channel data by
 * list index into and out of outputAttr.
 */
using System.Windows;
using cOpen.Config;
using cOpen.Protocol.DataStructs;
using System.Collections.ObjectModel;

namespace UserRun.Models
{
    [RelaType(typeof(tag_output))]
    public class OutputSource : BaseParam
    {
        private ObservableCollection<ChanOutput> _ChanOutputList;
        [Compile]
        public ObservableCollection<ChanOutput> ChanOutputList
        {
            get { return _ChanOutputList; }
            set { _ChanOutputList = value; }
        }

        public OutputSource()
            : base()
        {
            _ChanOutputList = new ObservableCollection<ChanOutput>();
        }

        public override void InitParam()
        {
            InitChanDetail();
        }

        public override void ResetParam()
        {
            ResetChanDetail();
        }

        private void ResetChanDetail()
        {
            for (int i = 0; i < ChanOutputList.Count; i++)
            {
                // Names are rebuilt from position, so index 0 becomes "1" and index 1 becomes "2",
                // replacing any earlier names.
                ChanOutputList[i].ChanName = (i + 1).ToString();
                ChanOutputList[i].ResetParam();
            }
        }

        private void InitChanDetail()
        {
            // Clearing first makes repeated calls replace the channels instead of adding to them,
            // so the list ends with exactly TOTALOUTPUTNUM entries.
            ChanOutputList.Clear();
            for (int i = 0; i < DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALOUTPUTNUM; i++)
            {
                ChanOutput output = new ChanOutput();
                output.DevIP = DevIP;
                output.ChanName = (i + 1).ToString();
                // Gain, max gain and min gain all share the bounds 1200 and -7200. Gain starts at
                // 0 and level starts at the lower bound.
                output.N_Gain.Max = 1200;
                output.N_Gain.Min = -7200;
                output.N_Gain.Value = 0;
                output.Level = -7200;
                output.N_Mute.Value = false;
                output.ChanIndex = i;
                output.Sen0 = true;
                output.Link = false;
                output.Phase = false;
                output.N_MaxGain.Max = 1200;
                output.N_MaxGain.Min = -7200;
                output.N_MinGain.Max = 1200;
                output.N_MinGain.Min = -7200;

                output.MaxGain = 1200;
                output.MinGain = -7200;

                // Channels from LOCALOUTPUTNUM upward get DanteVisibility set to Visible, and
                // lower channels are left as ChanOutput sets them.
                if (i >= DSPParamConfigCollection.DicDSPParamConfig[DevIP].LOCALOUTPUTNUM)
                {
                    output.DanteVisibility = Visibility.Visible;
                }

                // Only odd indexes show the link control. With indexes 0 to 3, channels 1 and 3
                // are Visible and channels 0 and 2 are Collapsed.
                if (i % 2 == 0)
                {
                    output.LinkVisible = Visibility.Collapsed;
                }
                else
                {
                    output.LinkVisible = Visibility.Visible;
                }
                ChanOutputList.Add(output);
            }
        }

        public override object FillAudioStruct()
        {
            tag_output Aud = new tag_output(0);
            Aud.output_num = (short)DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALOUTPUTNUM;
            // This loop is bounded by the list count, while output_num comes from the config, and
            // the two agree after InitParam. channelID is set after each channel fills its entry,
            // so every entry carries its list index.
            for (int i = 0; i < _ChanOutputList.Count; i++)
            {
                Aud.outputAttr[i] = (output_attr)_ChanOutputList[i].FillAudioStruct();
                Aud.outputAttr[i].channelID = (short)i;
            }

            return Aud;
        }

        public override void FillParams(object Aud_struct)
        {
            tag_output Aud = (tag_output)Aud_struct;
            // This loop is bounded by TOTALOUTPUTNUM instead, so the list must hold at least that
            // many channels, as it does after InitParam.
            for (int i = 0; i < DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALOUTPUTNUM; i++)
            {
                _ChanOutputList[i].FillParams(Aud.outputAttr[i]);
            }
        }

        /// <summary>
        /// When the total is 64, every channel is shown. Otherwise the visible range is
        /// LOCALOUTPUTNUM up to TOTALOUTPUTNUM-1, the same range InitChanDetail uses.
        /// </summary>
        public void SetDanteVisibile()
        {
            if (DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALOUTPUTNUM == 64)
            {
                foreach (ChanOutput temp in ChanOutputList)
                {
                    temp.DanteVisibility = Visibility.Visible;
                }
            }
            else
            {
                // Unlike InitChanDetail, this branch also collapses channels outside the range, so
                // earlier values don't carry over. For example, with LOCALOUTPUTNUM 8 and
                // TOTALOUTPUTNUM 16, indexes 8 to 15 are Visible and 0 to 7 are Collapsed.
                int tempint = DSPParamConfigCollection.DicDSPParamConfig[DevIP].LOCALOUTPUTNUM;
                foreach (ChanOutput temp in ChanOutputList)
                {
                    if ((temp.ChanIndex >= tempint) && (temp.ChanIndex < DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALOUTPUTNUM))
                    {
                        temp.DanteVisibility = Visibility.Visible;
                    }
                    else
                    {
                        temp.DanteVisibility = Visibility.Collapsed;
                    }
                }
            }
        }
    }
}
