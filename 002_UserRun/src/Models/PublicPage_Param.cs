/*
 * Defines three parameter models for a DSP device: a list of input channels, a two-band crossover
 * (shelf) filter, and an output-by-input mixer matrix. Each model follows the same cycle.
 * InitParam builds the values or sets their bounds from the device's config, ResetParam restores
 * defaults, FillAudioStruct packs the values into a protocol struct, and FillParams unpacks one.
 * Channel and matrix sizes come from DSPParamConfigCollection.DicDSPParamConfig[DevIP], so DevIP
 * must be set, and present as a key, before InitParam or either Fill method runs. Property setters
 * raise change notifications under tag names from TagNameConfig, which the views bind to.
 */
using System;
using System.Collections.ObjectModel;
using cOpen.Protocol.DataStructs;
using cOpen.Common;
using UserRun.Properties;
using cOpen.Config;
using System.Windows;
using cOpen.Protocol;
namespace UserRun.Models
{
    /// <summary>
    /// Holds one ChanInput per device input and passes packing and unpacking down to each channel,
    /// using the channel's position in the list as its channel ID.
    /// </summary>
    [RelaType(typeof(tag_input))]
    public class InputSource : BaseParam
    {
        #region 属性
        /// <summary>
        /// Starts empty in the constructor and stays empty until InitParam fills it, so ResetParam
        /// and FillAudioStruct do nothing per channel before that.
        /// </summary>
        private ObservableCollection<ChanInput> m_ChanInputList;
        [Compile]
        public ObservableCollection<ChanInput> ChanInputList
        {
            get { return m_ChanInputList; }
            set { m_ChanInputList = value; }
        }


        #endregion

        #region 构造

        public InputSource()
        {
            ChanInputList = new ObservableCollection<ChanInput>();
        }
        #endregion

        #region 方法
        public override void ResetParam()
        {
            ResetChanInputList();
        }
        /// <summary>
        /// Keeps the existing channel objects and only renames them "1" to "n" by position before
        /// each one resets itself, so the list length never changes here.
        /// </summary>
        private void ResetChanInputList()
        {
            for (int i = 0; i < ChanInputList.Count; i++)
            {
                ChanInputList[i].ChanName = (i + 1).ToString();
                ChanInputList[i].ResetParam();
            }
        }
        public override void InitParam()
        {
            InitChanInputList();
        }
     
        /// <summary>
        /// Clears and rebuilds the whole list, so any ChanInput references held elsewhere stop
        /// being part of this model after a re-init.
        /// </summary>
        private void InitChanInputList()
        {
            ChanInputList.Clear();
            // The loop count is the config's TOTALINPUTNUM, so this count defines the list length
            // that FillParams later relies on.
            for (int i = 0; i < DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM; i++)
            {
                ChanInput inputChan = new ChanInput();
                inputChan.DevIP = this.DevIP;
                inputChan.ChanName = (i + 1).ToString();
                // Sets the bounds before the values below, so each starting value (gain 0, level
                // -7200, frequency 20) lies within its own Min/Max.
                inputChan.N_Gain.Max = 1200;
                inputChan.N_Gain.Min = -7200;
                inputChan.N_Level.Min = -7200;
                inputChan.N_Level.Max = 0;
                inputChan.N_Freq.Min = 20;
                inputChan.N_Freq.Max = 20000;
                inputChan.N_Gain.Value = 0f;
                inputChan.Level = -7200f;
                inputChan.TestLevel = -72f;
                inputChan.N_Mute.Value = false;
                inputChan.N_Sensitivity.Value = 0;
                inputChan.N_Type.Value = 0;
                inputChan.N_Phant.Value = false;
                inputChan.N_Freq.Value = 20;
                inputChan.ChanIndex = i;
                inputChan.Link = false;
                inputChan.N_MaxGain.Max = 1200;
                inputChan.N_MaxGain.Min = -7200;
                inputChan.N_MinGain.Max = 1200;
                inputChan.N_MinGain.Min = -7200;
                inputChan.MaxGain = 1200f;
                inputChan.MinGain = -7200f;
                // Puts the link control on odd indices only, the second channel of each pair. For
                // example, index 0 is collapsed and index 1 is visible.
                if (i % 2 == 0)
                {
                    inputChan.LinkVisible = Visibility.Collapsed;
                }
                else
                {
                    inputChan.LinkVisible = Visibility.Visible;
                }
                // Only channels at or above LOCALINPUTNUM are made Dante-visible here; the rest
                // keep whatever ChanInput starts with, and SetDanteVisibile sets both cases
                // explicitly.
                if (i >= DSPParamConfigCollection.DicDSPParamConfig[DevIP].LOCALINPUTNUM)
                {
                    inputChan.DanteVisibility = Visibility.Visible;
                }
                ChanInputList.Add(inputChan);
            }
        }

        /// <summary>
        /// Packs each channel's own struct into the device's tag_input. The count field comes from
        /// config while the loop runs over the list, so the two agree only when the list was built
        /// by InitParam.
        /// </summary>
        public override object FillAudioStruct()
        {
            tag_input obj = new tag_input(0);

           

            obj.input_num = (short)DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM;

            //填充通道
            for (int i = 0; i < ChanInputList.Count; i++)
            {
                // Each channel packs itself; the channelID is then overwritten with the list
                // index, so a channel's own ID field never reaches the device.
                obj.inputAttr[i] = (input_attr)ChanInputList[i].FillAudioStruct();
                obj.inputAttr[i].channelID = (short)i;
            }
            return obj;
        }

        /// <summary>
        /// Walks TOTALINPUTNUM entries from config and indexes ChanInputList with them, so the list
        /// must already hold at least that many channels.
        /// </summary>
        public override void FillParams(object Aud_struct)
        {
            tag_input obj = (tag_input)Aud_struct;
           
            for (int i = 0; i < DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM; i++)
            {
                ChanInputList[i].FillParams(obj.inputAttr[i]);
            }
        }

        public override void Paste(BaseParam param)
        {
            InputSource lp = param as InputSource;
            if (lp == null)
                return;
        }

        /// <summary>
        /// 设置此通道支持的Dante
        /// </summary>
        public void SetDanteVisibile()
        {
            // A 64-input device shows Dante on every channel, including the local ones; any other
            // size uses the LOCALINPUTNUM split below.
            if (DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM == 64)
            {
                foreach (ChanInput input in ChanInputList)
                {
                    //模拟+Dante输入
                    input.DanteVisibility = Visibility.Visible;
                }

            }
            else
            {
                // The lower bound is LOCALINPUTNUM and the upper TOTALINPUTNUM, so with 8
                // local and 16 total inputs, indices 8 to 15 are shown and indices 0 to 7 are collapsed.
                int localInputNum = DSPParamConfigCollection.DicDSPParamConfig[DevIP].LOCALINPUTNUM;
                foreach (ChanInput input in ChanInputList)
                {
                    //模拟输入通道
                    if (input.ChanIndex >= localInputNum && input.ChanIndex < DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM)
                    {
                        input.DanteVisibility = Visibility.Visible;
                    }
                    else
                    {
                        input.DanteVisibility = Visibility.Collapsed;
                    }
                }
            }
        }
        #endregion
    }


    /// <summary>
    /// Models two shelf filter bands, exposed as High* and Low* properties, each with a bypass
    /// flag, gain, Q and frequency. Every property wraps a NotifyValue that carries the raw Int16
    /// or bool sent to the device.
    /// </summary>
    [RelaType(typeof(tag_crossover))]
    public class InXOver : BaseParam
    {
        #region 属性
        /// <summary>
        /// Stores the inverse of HighBypass: the HighBypass property reads true when this value is
        /// false.
        /// </summary>
        [Compile(StructFieldIndex=17,ObjectFileName_En="Active Lowpass",ObjectFileName="低通开关")]
        public NotifyValue<Boolean> N_HighBypass;
       

        public Boolean HighBypass
        {
            get { return !N_HighBypass.Value; }
            set
            {
                // The stored value is the inverse of the property, so equality here means the new
                // value differs from the current one; setting the current value again writes
                // nothing and raises no notification.
                if (N_HighBypass.Value == value)
                {
                    N_HighBypass.Value = !value;
                    NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_HIGHBYPASS);
                    NotifyPropertyChanged(TagNameConfig.PARAMPAGE_INOUTPUTX8_XOVER_BYPASS);
                }
            }
        }

        [Compile(StructFieldIndex=20,ObjectFileName_En="Lowpass Gain",ObjectFileName="低通增益",DisplayDecimalOffset=100)]
        public NotifyValue<Int16> N_HighGain;
        /// <summary>
        /// Gain is held in hundredths. For example, setting 2.5 stores 250 and reading back gives
        /// 2.5; Math.Round absorbs float error such as 2.499999.
        /// </summary>
        public double HighGain
        {
            get { return N_HighGain.Value  / 100.0f; }
            set
            {
                N_HighGain.Value = (Int16)Math.Round(value * 100);
                NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_HIGHGAIN);
            }
        }

        [Compile(StructFieldIndex=19,ObjectFileName_En="Lowpass Q",ObjectFileName="低架Q值",DisplayDecimalOffset=100)]
        public NotifyValue<Int16> N_HighQ;
        public double HighQ
        {
            // Uses the same hundredths scaling as gain. The Q bounds of 2 to 5000 set in InitxOver
            // therefore mean 0.02 to 50 through this property.
            get { return N_HighQ.Value  / 100.0f; }
            set
            {
                N_HighQ.Value = (Int16)Math.Round(value * 100);
                NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_HIGHQ);
            }
        }

        [Compile(StructFieldIndex=18,ObjectFileName_En="Lowpass Frequency",ObjectFileName="低架频率")]
        public NotifyValue<Int16> N_HighFreq;
        /// <summary>
        /// Frequency is passed through unscaled, so 741 here is 741 in the struct.
        /// </summary>
        public Int16 HighFreq
        {
            get { return N_HighFreq.Value; }
            set
            {
                N_HighFreq.Value = value;
                NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_HIGHFREQ);
            }
        }

        [Compile(StructFieldIndex=1,ObjectFileName_En="Active Highpass",ObjectFileName="高通开关")]
        public NotifyValue<Boolean> N_LowBypass;
        public Boolean LowBypass
        {
            get { return !N_LowBypass.Value; }
            set
            {
                // Uses the same inverted compare-and-write as HighBypass, so unchanged writes are
                // skipped.
                if (N_LowBypass.Value == value)
                {
                    N_LowBypass.Value = !value;
                    NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_LOWBYPASS);
                    NotifyPropertyChanged(TagNameConfig.PARAMPAGE_INOUTPUTX8_XOVER_BYPASS);
                }
            }
        }
        /// <summary>
        /// The getter is true only when both bands read true. The setter ignores the assigned
        /// value: if both are true it clears both, and otherwise it sets both to true. For example,
        /// High true and Low false becomes both true.
        /// </summary>
        public Boolean BypassAll
        {
            get { return HighBypass && LowBypass; }
            set
            {
                if (HighBypass && LowBypass)
                {
                    HighBypass = false;
                    // Waits 30 ms between the two band writes. Each write raises its own
                    // notifications, so the two bands change one after the other rather than at
                    // once.
                    System.Threading.Thread.Sleep(30);
                    LowBypass = false;
                }
                else if (HighBypass || LowBypass)
                {
                    HighBypass = true;
                    System.Threading.Thread.Sleep(30);
                    LowBypass = true;
                }
                else
                {
                    // Reached only when both are false, so the toggles make both true.
                    HighBypass = !HighBypass;
                    System.Threading.Thread.Sleep(30);
                    LowBypass = !LowBypass;
                }
                NotifyPropertyChanged(TagNameConfig.PARAMPAGE_INOUTPUTX8_XOVER_BYPASS);
            }
        }

        [Compile(StructFieldIndex=4,ObjectFileName_En="Highpass Gain",ObjectFileName="高通增益",DisplayDecimalOffset=100)]
        public NotifyValue<Int16> N_LowGain;
        public double LowGain
        {
            get { return N_LowGain.Value  / 100.0f; }
            set
            {
                N_LowGain.Value = (Int16)Math.Round(value * 100);
                NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_LOWGAIN);
            }
        }

        [Compile(StructFieldIndex=3,ObjectFileName_En="Highpass Q",ObjectFileName="高通Q值",DisplayDecimalOffset=100)]
        public NotifyValue<Int16> N_LowQ;
        public double LowQ
        {
            get { return N_LowQ.Value  / 100.0f; }
            set
            {
                N_LowQ.Value = (Int16)Math.Round(value * 100);
                NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_LOWQ);
            }
        }

        [Compile(StructFieldIndex=2,ObjectFileName_En="Highpass Frequency",ObjectFileName="高通频率")]
        public NotifyValue<Int16> N_LowFreq;
        public Int16 LowFreq
        {
            get { return N_LowFreq.Value; }
            set
            {
                N_LowFreq.Value = value;
                NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_LOWFREQ);
            }
        }
        #endregion

        #region 构造
        /// <summary>
        /// Each NotifyValue is created before its handler is attached. A change made straight on a
        /// field, such as one from a bound view, still raises the matching model-level tag.
        /// </summary>
        public InXOver()
        {
            N_HighBypass = new NotifyValue<bool>();
            N_HighGain = new NotifyValue<Int16>();
            N_HighQ = new NotifyValue<Int16>();
            N_HighFreq = new NotifyValue<Int16>();

            N_LowBypass = new NotifyValue<bool>();
            N_LowGain = new NotifyValue<Int16>();
            N_LowQ = new NotifyValue<Int16>();
            N_LowFreq = new NotifyValue<Int16>();

            // Both bypass fields also raise TAGNAME_INDIV_XOVER_SWITCH, so a view bound to the
            // combined switch refreshes when either band changes.
            N_HighBypass.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler((o, e) =>
            {
                NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_HIGHBYPASS);
                NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_SWITCH);

            });

            N_HighGain.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler((o, e) =>
            {
                NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_HIGHGAIN);
            });

            N_HighFreq.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler((o, e) =>
            {
                NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_HIGHFREQ);
            });

            N_HighQ.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler((o, e) =>
            {
                NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_HIGHQ);
            });

            N_LowBypass.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler((o, e) =>
            {
                NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_LOWBYPASS);
                NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_SWITCH);
            });

            N_LowGain.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler((o, e) =>
            {
                NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_LOWGAIN);
            });

            N_LowFreq.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler((o, e) =>
            {
                NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_LOWFREQ);
            });

            N_LowQ.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler((o, e) =>
            {
                NotifyPropertyChanged(TagNameConfig.TAGNAME_INDIV_XOVER_LOWQ);
            });
        }
        #endregion

        #region 方法
        public override void ResetParam()
        {
            ResetxOver();
        }

        /// <summary>
        /// Goes through the properties, so each field change raises its notifications. Q 1 is
        /// stored as 100 and gain 0 as 0.
        /// </summary>
        private void ResetxOver()
        {
            HighBypass = true;
            HighGain = 0;
            HighQ = 1;
            HighFreq = 741;

            LowBypass = true;
            LowGain = 0;
            LowQ = 1;
            LowFreq = 741;
        }
        public override void InitParam()
        {
            InitxOver();
        }
        /// <summary>
        /// Sets only the starting frequency and the bounds. The bypass, gain and Q values are left
        /// as the NotifyValue constructors created them until ResetParam runs.
        /// </summary>
        private void InitxOver()
        {
            HighFreq = 741;
            N_HighGain.Max = 1500;
            N_HighGain.Min = -4500;
            N_HighFreq.Min = 20;
            N_HighFreq.Max = 20000;
            N_HighQ.Max = 5000;
            N_HighQ.Min = 2;

            LowFreq = 741;
            N_LowGain.Max = 1500;
            N_LowGain.Min = -4500;
            N_LowFreq.Min = 20;
            N_LowFreq.Max = 20000;
            N_LowQ.Max = 5000;
            N_LowQ.Min = 2;
        }

        /// <summary>
        /// The High* values go into the struct's lowshelf and the Low* values into its highshelf.
        /// FillParams reads them back the same way, so a round trip keeps each band where it was.
        /// </summary>
        public override object FillAudioStruct()
        {
            tag_highlowshelf obj = new tag_highlowshelf();

            // A band reading true is sent as 0 and false as 1. FillParams maps 0 back to true, so
            // the encoding is symmetric.
            obj.lowshelf.bypass = (Int16)(HighBypass == true ? 0 : 1);
            obj.lowshelf.freq = N_HighFreq.Value;
            obj.lowshelf.gain = N_HighGain.Value;
            obj.lowshelf.q = N_HighQ.Value;
            obj.highshelf.bypass = (Int16)(LowBypass == true ? 0 : 1);
            obj.highshelf.freq = N_LowFreq.Value;
            obj.highshelf.gain = N_LowGain.Value;
            obj.highshelf.q = N_LowQ.Value;

            return obj;

        }

        public override void FillParams(object Aud_struct)
        {

            // The cast throws InvalidCastException if the caller passes any struct other than
            // tag_highlowshelf.
            tag_highlowshelf obj = (tag_highlowshelf)(Aud_struct);
            HighBypass = obj.lowshelf.bypass == 0 ? true : false;
            // Divides by 100 and the setter multiplies back. For example, a raw gain of -450
            // becomes -4.5 and is stored as -450 again.
            HighGain = obj.lowshelf.gain / 100f;
            HighQ = obj.lowshelf.q / 100f;
            HighFreq = obj.lowshelf.freq;
            LowBypass = obj.highshelf.bypass == 0 ? true : false;
            LowGain = obj.highshelf.gain / 100f;
            LowQ = obj.highshelf.q / 100f;
            LowFreq = obj.highshelf.freq;

        }

        /// <summary>
        /// Copies the values only through the public properties. The new instance never runs
        /// InitParam, so its NotifyValue Min/Max and DevIP stay at their constructor defaults.
        /// </summary>
        public override BaseParam Copy()
        {
            InXOver temp = new InXOver();
            temp.LowBypass = LowBypass;
            temp.LowFreq = LowFreq;
            temp.LowQ = LowQ;
            temp.LowGain = LowGain;
            temp.HighBypass = HighBypass;
            temp.HighGain = HighGain;
            temp.HighQ = HighQ;
            temp.HighFreq = HighFreq;

            return temp;
        }
        /// <summary>
        /// Anything other than an InXOver is ignored. Bypass flags are pasted first, then the gain,
        /// Q and frequency values, each through its setter with notifications.
        /// </summary>
        public override void Paste(BaseParam param)
        {

            InXOver xover = param as InXOver;
            if (xover != null)
            {
                HighBypass = xover.HighBypass;
                LowBypass = xover.LowBypass;
                LowFreq = xover.LowFreq;
                LowGain = xover.LowGain;
                LowQ = xover.LowQ;
                HighGain = xover.HighGain;
                HighFreq = xover.HighFreq;
                HighQ = xover.HighQ;
            }

        }

        #endregion
    }

    /// <summary>
    /// Models a routing matrix of boolean switches, one row per output and one column per input. On
    /// the device each output's row is packed into up to four 16-bit input masks.
    /// </summary>
    public class VideoMixer : BaseParam
    {
        /// <summary>
        /// Set from config by InitParam and again by FillParams, and they bound every loop over
        /// MixMatrix.
        /// </summary>
        public Int32 InputNum;
        public Int32 OutputNum;
        #region 属性
        /// <summary>
        /// Indexed as [output, input]. It is null until InitParam runs, so ResetParam,
        /// FillAudioStruct and FillParams depend on InitParam having been called first.
        /// </summary>
        [Compile(StructFieldIndex=1,ObjectFileName_En="Active",ObjectFileName="开关")]
        public NotifyValue<Boolean>[,] MixMatrix;
        #endregion

        #region 方法



        /// <summary>
        /// Allocates a new matrix every time, so switch objects created earlier are replaced rather
        /// than reused. Starting values put each output i on input i only.
        /// </summary>
        public override void InitParam()
        {
            InputNum = DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM_MIXER;
            OutputNum = DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALOUTPUTNUM_MIXER;
            MixMatrix = new NotifyValue<Boolean>[OutputNum,InputNum];
            for (Int32 i = 0; i < OutputNum; i++)
            {
                for (Int32 j = 0; j < InputNum; j++)
                {
                    MixMatrix[i, j] = new NotifyValue<Boolean>((i == j));
                }
            }
            // Sets the same diagonal again that the constructor arguments already gave.
            ResetParam();
        }

        /// <summary>
        /// Restores the diagonal routing: output 0 to input 0, output 1 to input 1, and so on.
        /// Cells where the output index has no matching input stay all false.
        /// </summary>
        public override void ResetParam()
        {
            for (Int32 i = 0; i < OutputNum; i++)
            {
                for (Int32 j = 0; j < InputNum; j++)
                {
                    MixMatrix[i, j].Value = (i == j) ? true : false;
                }
            }
        }

        /// <summary>
        /// 填充音频数据结构 
        /// </summary>
        public override object FillAudioStruct()
        {
            // Any exception inside, such as an index beyond the struct's mask arrays or a bit
            // string too long for Convert.ToUInt16, returns an all-zero struct in place of a
            // partial one.
            try
            {
                tag_videoXixer obj = new tag_videoXixer(0);

                for (Int32 outputIdx = 0; outputIdx < OutputNum; outputIdx++)
                {
                    String firstWordBits = string.Empty;
                    String secondWordBits = string.Empty;
                    String thirdWordBits = string.Empty;
                    String fourthWordBits = string.Empty;
                    // Each bit is prepended, so input 0 ends up rightmost, as the least
                    // significant bit. For example, inputs 0 to 2 set to on, off, on build "101",
                    // which parses to 5.
                    for (int i = 0; i < InputNum; i++)
                    {
                        // Inputs 0 to 15 go to word 0, 16 to 31 to word 1, and 32 to 47 to word 2.
                        // Every input from 48 up goes to word 3, so more than 64 inputs would push
                        // that string past 16 bits.
                        if (i < 16)
                        {
                            firstWordBits = (MixMatrix[outputIdx, i].Value ? "1" : "0") + firstWordBits;
                        }
                        else if (i < 32)
                        {
                            secondWordBits = (MixMatrix[outputIdx, i].Value ? "1" : "0") + secondWordBits;
                        }
                        else if (i < 48)
                        {
                            thirdWordBits = (MixMatrix[outputIdx, i].Value ? "1" : "0") + thirdWordBits;
                        }
                        else
                        {
                            fourthWordBits = (MixMatrix[outputIdx, i].Value ? "1" : "0") + fourthWordBits;
                        }
                    }
                    // The padded strings are not assigned back, so the bit strings are parsed
                    // exactly as built; a word with no inputs keeps the value tag_videoXixer(0)
                    // gave it.
                    cOpen.Common.DataConvert.PolishZero(firstWordBits, 16);
                    cOpen.Common.DataConvert.PolishZero(secondWordBits, 16);
                    cOpen.Common.DataConvert.PolishZero(thirdWordBits, 16);
                    cOpen.Common.DataConvert.PolishZero(fourthWordBits, 16);
                    // The empty checks skip words that received no inputs. For example, with 16
                    // inputs only word 0 is parsed.
                    if (!string.IsNullOrEmpty(firstWordBits))
                    {
                        obj.input_mask[outputIdx].input_mask[0] = Convert.ToUInt16(firstWordBits, 2);
                    }
                    if (!string.IsNullOrEmpty(secondWordBits))
                    {
                        obj.input_mask[outputIdx].input_mask[1] = Convert.ToUInt16(secondWordBits, 2);
                    }
                    if (!string.IsNullOrEmpty(thirdWordBits))
                    {
                        obj.input_mask[outputIdx].input_mask[2] = Convert.ToUInt16(thirdWordBits, 2);
                    }
                    if (!string.IsNullOrEmpty(fourthWordBits))
                    {
                        obj.input_mask[outputIdx].input_mask[3] = Convert.ToUInt16(fourthWordBits, 2);
                    }
                }
                return obj;
            }
            catch (Exception)
            {
                return new tag_videoXixer(0);
            }
        }

        /// <summary>
        /// Unpacks the masks into the existing switches. It re-reads both counts from config but
        /// does not resize MixMatrix, so a config larger than the allocated matrix throws partway
        /// through, and the catch leaves the cells filled so far.
        /// </summary>
        public override void FillParams(object Aud_struct)
        {
            try
            {
                tag_videoXixer obj = (tag_videoXixer)(Aud_struct);
                OutputNum = DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALOUTPUTNUM_MIXER;
                InputNum = DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM_MIXER;
                for (Int32 i = 0; i < OutputNum; i++)
                {
                    for (Int32 j = 0; j < InputNum; j++)
                    {
                        // Input j is read from word j / 16 at bit j % 16. For example, input 17 is
                        // bit 1 of word 1, which mirrors the packing in FillAudioStruct.
                        MixMatrix[i, j].Value = MyConvert.UintGetBitValue((uint)obj.input_mask[i].input_mask[(Int32)Math.Floor(j / 16.0f)], j % 16);
                    }
                }
            }
            catch (Exception)
            {

            }

        }

        #endregion
    }
}
