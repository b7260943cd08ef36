/*
 * Builds the byte commands sent to a DSP and holds the parameter models exchanged with it.
 * cmd_data.ToBytes packs a command as DSP index, command id, an optional channel id and its
 * integer payload. Meter gives each processing stage its own short array; callers register those
 * arrays in DicPro, GetMeterInfo assigns their offsets, and SetMeters fills them from one level
 * buffer in the same enumeration order. SystemSetting and XOver keep each value in a NotifyValue
 * field, which maps to a numbered field of a protocol struct. They expose these as bindable
 * properties, fill the struct with FillAudioStruct and load it back with FillParams.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace UserRun.Models
{
    /// <summary>
    /// One command record: the DSP it targets, the command id, a channel id and its integer
    /// parameters, flattened by ToBytes in that order.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 4)]
    public struct cmd_data : cOpen.Common.IStruct
    {
        public int DspIndex;
        public int CmdId;
        public int ChanId;

        /// <summary>
        /// Parameter values, each encoded by IntToBytes; null or empty gives a command with no
        /// payload.
        /// </summary>
        public int[] DataValue;

        public cmd_data(int dspIndex,            
            int cmdId,
            int chanId,
           int[] dataValue)
        {
            DspIndex = dspIndex;
            CmdId = cmdId;
            ChanId = chanId;
            DataValue = dataValue;
        }
        public byte[] ToBytes()
        {
            //cmd_data
            int offset = 0;
            // Each header value becomes its own byte array first, so the total length can be
            // summed before the output buffer is allocated.
            byte[] dsp_index = cOpen.Common.DataConvert.IntToBytes(this.DspIndex);
            byte[] cmd_id = cOpen.Common.DataConvert.IntToBytes(this.CmdId);
            // A negative channel id leaves the channel field out of the packet entirely, so later
            // bytes move forward by one field.
            byte[] chn_id = (this.ChanId >= 0 ? cOpen.Common.DataConvert.IntToBytes(this.ChanId) : new byte[0]);
            List<byte[]> lstOneData = new List<byte[]>();
            byte[] param_data = new byte[0];
            int paramLen = 0;
			// Each parameter is encoded on its own and its length added to paramLen. If IntToBytes
			// gives 4 bytes per int, DataValue {5, 6} yields paramLen 8.
			if (this.DataValue != null)
			{
				foreach (int onedata in this.DataValue)
				{
					byte[] onedataByte = cOpen.Common.DataConvert.IntToBytes(onedata);
					lstOneData.Add(onedataByte);
					paramLen += (int)onedataByte.Length;
				}
			}
            // With no parameters param_data stays a zero-length array, so the copy near the end
            // writes nothing.
            if (paramLen > 0)
            {
                param_data = new byte[paramLen];
                int pdOffset = 0;
                for (int i = 0; i < lstOneData.Count; i++)
                {
                    Array.ConstrainedCopy(lstOneData[i], 0, param_data, pdOffset, lstOneData[i].Length);
                    pdOffset += lstOneData[i].Length;
                }
            }
            //copy total data
            int dataLen = dsp_index.Length + cmd_id.Length + chn_id.Length + param_data.Length;
            byte[] totalData = new byte[dataLen];

            // Fields are laid out back to back. offset advances by each field's length, so the
            // order here is the wire order.
            offset = 0;
            //dsp_index
            Array.ConstrainedCopy(dsp_index, 0, totalData, offset, dsp_index.Length);
            offset += dsp_index.Length;
            //cmd_id
            Array.ConstrainedCopy(cmd_id, 0, totalData, offset, cmd_id.Length);
            offset += cmd_id.Length;
            //chn_id
            if (chn_id.Length != 0)
            {
                Array.ConstrainedCopy(chn_id, 0, totalData, offset, cmd_id.Length);
                offset += chn_id.Length;
            }
            //param_data
            Array.ConstrainedCopy(param_data, 0, totalData, offset, param_data.Length);
            return totalData;
        }
        public void FromBytes(byte[] data)
        {
        }
        public void FromBytes(byte[] data, ref int position)
        {
        }
    }

    //=====================
    public class Meter
    {
        /// <summary>
        /// Per-stage level arrays, sized by the constructor from the input and output counts.
        /// SetMeters overwrites them in place.
        /// </summary>
        public short[] input_meter;
        public short[] expander_meter;
        public short[] incompress_meter;
        public short[] feedback_meter;
        public short[] agc_meter;
        public short[] automixer_meter;
        public short[] limit_meter;
        public short[] output_meter;
        /// <summary>
        /// Base size of the level buffer; _totalLevelData is allocated at four times this in bytes.
        /// </summary>
        public int MAXPACKLEN = 1008;

        private int _inputNum;
        private int _outputNum;

        /// <summary>
        /// Keys are the meter arrays themselves, compared by reference, so an array must be
        /// registered by the exact instance that SetMeters should fill.
        /// </summary>
        public Dictionary<short[], MeterTypeData> DicPro;       //存储每个模块的数组和size

        public byte[] _totalLevelData;

        public bool IsDoubleDsp;       //仪表组包 分页用到
        public int totalLevelLen;      //仪表总长度

        /// <summary>
        /// Sizes: per input, one value for input and expander, two for incompress, agc and
        /// automixer, and 32 for feedback; per output, two for limit and one for output. With 4
        /// inputs, feedback_meter holds 128 shorts.
        /// </summary>
        public Meter(int inputNum, int outputNum)
        {
            _inputNum = inputNum;
            _outputNum = outputNum;

            input_meter = new short[inputNum];
            expander_meter = new short[inputNum];
            incompress_meter = new short[inputNum * 2];
            feedback_meter = new short[2 * inputNum * 16];
            agc_meter = new short[inputNum * 2];
            automixer_meter = new short[inputNum * 2];
            limit_meter = new short[outputNum * 2];
            output_meter = new short[outputNum];

            DicPro = new Dictionary<short[], MeterTypeData>();
            _totalLevelData = new byte[MAXPACKLEN*4];
            IsDoubleDsp = false;

            totalLevelLen = 0;
        }


        /// <summary>
        /// Call after DicPro is filled. Each entry's offset becomes the running count of shorts
        /// before it. With keys of length 4 then 8, the offsets are 0 and 4. The level buffer is
        /// then allocated again at its full size.
        /// </summary>
        public void GetMeterInfo()
        {
            int count = 0;

            foreach (short[] item in DicPro.Keys)
            {
                DicPro[item].offset = count;
                count = count + item.Length;
            }
            _totalLevelData = new byte[MAXPACKLEN * 4];
        }

        public void DivDicPro()
        {
        }

        /// <summary>
        /// Reads two bytes per short from levelData. It walks DicPro's keys in the same order
        /// GetMeterInfo used, keeping a byte offset that grows by twice each array's length.
        /// </summary>
        public void SetMeters(byte[] levelData)
        {
            try
            {
                int offset = 0;

                foreach (short[] item in DicPro.Keys)
                {
                    for (int i = 0; i < item.Length; i++)
                    {
                        // Element i of the current array is read from byte offset + 2*i. For the
                        // second of two arrays whose first has length 4, element 0 comes from byte
                        // 8.
                        item[i] = (short)cOpen.Common.DataConvert.BytesToInt(levelData, 2 * i + offset, 2);
                    }
                    // The byte offset here is twice the short-count offset GetMeterInfo stored.
                    // The two differ only in unit.
                    offset += item.Length * 2;
                }
            }
            catch (Exception)
            {
            }
        }
    }

    /// <summary>
    /// Metadata for one registered meter array: its processing type and its starting position,
    /// counted in shorts.
    /// </summary>
    public class MeterTypeData
    {
        public eproc_type ptype;
        public int offset;
    }

    /// <summary>
    /// Holds a block of meter values with the index where the block starts, which begins at 0.
    /// </summary>
    public class DivMeter
    {
        public short[] mets;
        public int startIndex;
        public DivMeter(int metsLen)
        {
            mets = new short[metsLen];
            startIndex = 0;
        }
    }

    /// <summary>
    /// A start and end index pair describing one page of data.
    /// </summary>
    public class PageData
    {
        public int StartIndex;
        public int EndIndex;

    }


    //Dsp_Pro part

    [RelaType(typeof(cOpen.Protocol.DataStructs.tag_systemSetting))]
    public class SystemSetting : BaseParam
    {
        /// <summary>
        /// Gain is stored in hundredths of a dB, matching DisplayDecimalOffset = 100. The Gain
        /// property converts to and from plain decibels.
        /// </summary>
        [Compile(StructFieldIndex = 1, ObjectFileName_En = "System Gain", ObjectFileName = "系统增益",
            DisplayDecimalOffset = 100, type = "gain")]
        public NotifyValue<float> N_Gain;

        [Compile(StructFieldIndex = 2, ObjectFileName_En = "System Mute", ObjectFileName = "系统静音", type = "mute")]
        public NotifyValue<bool> N_Mute;

        /// <summary>
        /// Any value below -72 dB is replaced by -120 dB before storing. Setting -80 stores -12000,
        /// and -6.5 stores -650.
        /// </summary>
        public float Gain
        {
            get { return N_Gain.Value / 100.0f; }
            set
            {
                if (value < -72.0f)
                {
                    value = -120.0f;
                }
                N_Gain.Value = value * 100.0f;
                NotifyPropertyChanged("Gain");
            }
        }

        public bool Mute
        {
            get { return N_Mute.Value; }
            set
            {
                N_Mute.Value = value;
                NotifyPropertyChanged("Mute");
            }
        }

        public SystemSetting()
        {
            N_Gain = new NotifyValue<float>();
            N_Mute = new NotifyValue<bool>();
                      
            // Forwarding the inner value's change events lets bindings on Gain and Mute refresh
            // when N_Gain or N_Mute change directly, not only through the properties.
            N_Gain.PropertyChanged += (a, c) =>
                {
                    NotifyPropertyChanged("Gain");
                };
            N_Mute.PropertyChanged += (a, c) =>
                {
                    NotifyPropertyChanged("Mute");  
                };
        }

        public override void ResetParam()
        {
            this.Gain = 0.0f;
            this.Mute = false;
        }

        /// <summary>
        /// The gain goes out in hundredths as a short. Mute becomes 1 or 0.
        /// </summary>
        public override object FillAudioStruct()
        {
            return new cOpen.Protocol.DataStructs.tag_systemSetting
            {
                gain = (short)N_Gain.Value,
                mute = (short)(N_Mute.Value ? 1 : 0)
            };
        }

        /// <summary>
        /// Loading goes through the Gain setter, so a received gain below -72 dB is stored as -120
        /// dB. Only a mute value of exactly 1 counts as muted.
        /// </summary>
        public override void FillParams(object Aud_struct)
        {
            var tmp = (cOpen.Protocol.DataStructs.tag_systemSetting)Aud_struct;
            this.Gain = tmp.gain / 100.0f;
            this.Mute = tmp.mute == 1 ? true : false;
        }
    }

    [RelaType(typeof(cOpen.Protocol.DataStructs.tag_crossover))]
    public class XOver : BaseParam
    {   
        /// <summary>
        /// The stored flag is the opposite of the HighBypass property. HighBypass is true when this
        /// value is false.
        /// </summary>
        [Compile(StructFieldIndex = 1, ObjectFileName_En = "Active Highpass", ObjectFileName = "高通开关")]
        public NotifyValue<bool> N_HighBypass;

        [Compile(StructFieldIndex = 2, ObjectFileName_En = "Highpass Filter Type", ObjectFileName = "高通滤波器类型")]
        public NotifyValue<short> N_HighFilterType;

        [Compile(StructFieldIndex = 3, ObjectFileName_En = "Highpass Filter Slope", ObjectFileName = "高通滤波器斜率")]
        public NotifyValue<short> N_HighLevel;

        [Compile(StructFieldIndex = 4, ObjectFileName_En = "Highpass Frequency", ObjectFileName = "高通频率")]
        public NotifyValue<short> N_HighFreq;

        [Compile(StructFieldIndex = 5, ObjectFileName_En = "Highpass Gain", ObjectFileName = "高通增益",
            DisplayDecimalOffset = 100)]
        public NotifyValue<short> N_HighGain;

        [Compile(StructFieldIndex = 17, ObjectFileName_En = "Active Lowpass", ObjectFileName = "低通开关")]
        public NotifyValue<bool> N_LowBypass;

        [Compile(StructFieldIndex = 18, ObjectFileName_En = "Lowpass Filter Type", ObjectFileName = "低通滤波器类型")]
        public NotifyValue<short> N_LowFilterType;

        [Compile(StructFieldIndex = 19, ObjectFileName_En = "Lowpass Filter Slope", ObjectFileName = "低通滤波器斜率")]
        public NotifyValue<short> N_LowLevel;

        [Compile(StructFieldIndex = 20, ObjectFileName_En = "Lowpass Frequency", ObjectFileName = "低通频率")]
        public NotifyValue<short> N_LowFreq;

        [Compile(StructFieldIndex = 21, ObjectFileName_En = "Lowpass Gain", ObjectFileName = "低通增益",
            DisplayDecimalOffset = 100)]
        public NotifyValue<short> N_LowGain;




        /// <summary>
        /// The setter writes only when the property actually changes. Stored true means HighBypass
        /// reads false, and assigning true then stores false. It also raises BypassAll because that
        /// property depends on both filters.
        /// </summary>
        public bool HighBypass
        {
            get { return !N_HighBypass.Value; }
            set
            {
                if (N_HighBypass.Value == value)
                {
                    N_HighBypass.Value = !value;
                    NotifyPropertyChanged("HighBypass");
                    NotifyPropertyChanged("BypassAll");
                }
            }
        }

        public short HighFilterType
        {
            get { return N_HighFilterType.Value; }
            set
            {
                N_HighFilterType.Value = value;
                NotifyPropertyChanged("HighFilterType");
            }
        }
        public short HighLevel
        {
            get { return N_HighLevel.Value; }
            set
            {
                N_HighLevel.Value = value;
                NotifyPropertyChanged("HighLevel");
            }

        }

        public short HighFreq
        {
            get { return N_HighFreq.Value; }
            set
            {
                N_HighFreq.Value = value;
                NotifyPropertyChanged("HighFreq");
            }

        }

        /// <summary>
        /// Same inverted storage and change-only write as HighBypass, for the lowpass filter.
        /// </summary>
        public bool LowBypass
        {
            get { return !N_LowBypass.Value; }
            set
            {
                if (N_LowBypass.Value == value)
                {
                    N_LowBypass.Value = !value;
                    NotifyPropertyChanged("LowBypass");
                    NotifyPropertyChanged("BypassAll");
                }
            }
        }

        /// <summary>
        /// True only when both filters report bypass. Assigning any value ignores it and steps the
        /// state instead: both true becomes both false, and one true or both false becomes both
        /// true. The setter pauses 30 ms between the high and low writes.
        /// </summary>
        public bool BypassAll
        {
            get { return this.HighBypass && this.LowBypass; }
            set
            {
                if (this.HighBypass && this.LowBypass)
                {
                    this.HighBypass = false;
                    System.Threading.Thread.Sleep(30);
                    this.LowBypass = false;
                }
                else if (this.HighBypass || this.LowBypass)
                {
                    this.HighBypass = true;
                    System.Threading.Thread.Sleep(30);
                    this.LowBypass = true;
                }
                else
                {
                    this.HighBypass = !this.HighBypass;
                    System.Threading.Thread.Sleep(30);
                    this.LowBypass = !this.LowBypass;
                }
                NotifyPropertyChanged("BypassAll");
            }

        }

        public short LowFilterType
        {
            get { return N_LowFilterType.Value; }
            set
            {
                N_LowFilterType.Value = value;
                NotifyPropertyChanged("LowFilterType");
            }
        }

        public short LowLevel
        {
            get { return N_LowLevel.Value; }
            set
            {
                N_LowLevel.Value = value;
                NotifyPropertyChanged("LowLevel");
            }
        }

        public short LowFreq
        {
            get { return N_LowFreq.Value; }
            set
            {
                N_LowFreq.Value = value;
                NotifyPropertyChanged("LowFreq");
            }
        }



        /// <summary>
        /// Stored in hundredths as a short, and the conversion truncates. 1.5 stores 150, and 0.015
        /// stores 1.
        /// </summary>
        public double LowGain
        {
            get { return N_LowGain.Value / 100.0f; }
            set
            {
                N_LowGain.Value = (short)(value * 100);
                NotifyPropertyChanged("LowGain");
            }
        }

        public double HighGain
        {
            get { return N_HighGain.Value / 100.0f; }
            set
            {
                N_HighGain.Value = (short)(value * 100);
                NotifyPropertyChanged("HighGain");
            }
        }

        /// <summary>
        /// Every one of the ten NotifyValue fields forwards its change event to the matching
        /// property name. The two bypass flags also raise BypassAll.
        /// </summary>
        public XOver()
        {
            N_HighBypass = new NotifyValue<bool>();
            N_HighFilterType = new NotifyValue<short>();
            N_HighLevel = new NotifyValue<short>();
            N_HighFreq = new NotifyValue<short>();
            N_HighGain = new NotifyValue<short>();

            N_LowBypass = new NotifyValue<bool>();
            N_LowFilterType = new NotifyValue<short>();
            N_LowLevel = new NotifyValue<short>();
            N_LowFreq = new NotifyValue<short>();
            N_LowGain = new NotifyValue<short>();


            N_HighBypass.PropertyChanged += (a, c) =>
                {
                    NotifyPropertyChanged("HighBypass");
                    NotifyPropertyChanged("BypassAll");
                };
            N_HighFilterType.PropertyChanged += (a, c) =>
                {
                    NotifyPropertyChanged("HighFilterType");
                };
            N_HighFreq.PropertyChanged += (a, c) =>
                {
                    NotifyPropertyChanged("HighFreq");
                };
            N_HighLevel.PropertyChanged += (a, c) =>
                {
                    NotifyPropertyChanged("HighLevel");
                };

            N_LowBypass.PropertyChanged += (a, c) =>
                {
                    NotifyPropertyChanged("LowBypass");
                    NotifyPropertyChanged("BypassAll");
                };
            N_LowFilterType.PropertyChanged += (a, c) =>
                {
                    NotifyPropertyChanged("LowFilterType");
                };
            N_LowFreq.PropertyChanged += (a, c) =>
                {
                    NotifyPropertyChanged("LowFreq");
                };
            N_LowLevel.PropertyChanged += (a, c) =>
                {
                    NotifyPropertyChanged("LowLevel");
                };

            N_HighGain.PropertyChanged += (a, c) =>
                {
                    NotifyPropertyChanged("HighGain");
                };
            N_LowGain.PropertyChanged += (a, c) =>
                {
                    NotifyPropertyChanged("LowGain");
                };
        }

        /// <summary>
        /// Restores bypass, filter type, slope and frequency for both filters. The two gains are
        /// left as they are.
        /// </summary>
        public override void ResetParam()
        {
            this.HighBypass = true;
            this.HighFilterType = 0;
            this.HighLevel = 6;
            this.HighFreq = 741;

            this.LowBypass = true;
            this.LowFilterType = 0; ;
            this.LowLevel = 6; ;
            this.LowFreq = 741; 
        }

        /// <summary>
        /// Slope values 6 to 48, frequencies 20 to 20000 and filter types 0 to 2 are set as ranges
        /// on the NotifyValue fields. The gain range ±1500 in hundredths equals ±15 dB.
        /// </summary>
        public override void InitParam()
        {
            this.HighLevel = 6;
            this.HighFreq = 741;
            N_HighFilterType.Min = 0;
            N_HighFilterType.Max = 2;
            N_HighFreq.Min = 20;
            N_HighFreq.Max = 20000;
            N_HighLevel.Min = 6;
            N_HighLevel.Max = 48;
            N_LowGain.Max = 1500;
            N_LowGain.Min = -1500;
            N_HighGain.Max = 1500;
            N_HighGain.Min = -1500; 
            
            this.LowGain = 0.0f;
            this.HighGain = 0.0f;

            this.LowLevel = 6;
            this.LowFreq = 741;
            N_LowFilterType.Min = 0;
            N_LowFilterType.Max = 2;
            N_LowFreq.Min = 20;
            N_LowFreq.Max = 20000;
            N_LowLevel.Min = 6;
            N_LowLevel.Max = 48;


        }

        /// <summary>
        /// A bypass property of true is sent as 0 and false as 1, so each struct bypass field
        /// carries the same state as its N_ flag.
        /// </summary>
        public override object FillAudioStruct()
        {
            var tmp = new cOpen.Protocol.DataStructs.tag_crossover();
            tmp.highpass.bypass = (short)(HighBypass ? 0 : 1);
            tmp.highpass.freq = N_HighFreq.Value;
            tmp.highpass.taps = N_HighLevel.Value;
            tmp.highpass.type = N_HighFilterType.Value;

            tmp.lowpass.bypass = (short)(LowBypass ? 0 : 1);
            tmp.lowpass.freq = N_LowFreq.Value;
            tmp.lowpass.taps = N_LowLevel.Value;
            tmp.lowpass.type = N_LowFilterType.Value;
            //结构体中的gain类型为short，无法存储小数
            tmp.highpass.gain = N_HighGain.Value;
            tmp.lowpass.gain = N_LowGain.Value;
            return tmp;
        }

        /// <summary>
        /// Reading bypass 0 as true mirrors FillAudioStruct, so a fill and load round trip keeps
        /// the bypass state. Gains are divided by 100 back into dB.
        /// </summary>
        public override void FillParams(object Aud_struct)
        {
            var tmp = (cOpen.Protocol.DataStructs.tag_crossover)Aud_struct;
            this.HighBypass = tmp.highpass.bypass == 0 ? true : false;
            this.HighFilterType = tmp.highpass.type;
            this.HighLevel = tmp.highpass.taps;
            this.HighFreq = tmp.highpass.freq;
            this.HighGain = tmp.highpass.gain / 100.0f;
            this.LowBypass = tmp.lowpass.bypass == 0 ? true : false;
            this.LowFilterType = tmp.lowpass.type;
            this.LowLevel = tmp.lowpass.taps;
            this.LowFreq = tmp.lowpass.freq;
            this.LowGain = tmp.lowpass.gain / 100.0f;
        }

        public override BaseParam Copy()
        {
            XOver other = new XOver();
            // This goes through the public properties, so the inverted bypass flags are applied
            // consistently on both sides; the gains are taken in hundredths as they are held.
            // Each assignment also raises notifications on the new object.
            other.HighBypass = this.HighBypass;
            other.LowBypass = this.LowBypass;
            other.LowFreq = this.LowFreq;
            other.LowFilterType = this.LowFilterType;
            other.LowLevel = this.LowLevel;
            other.HighFilterType = this.HighFilterType;
            other.HighFreq = this.HighFreq;
            other.HighLevel = this.HighLevel;
            // The gains are copied as raw hundredths, so the copy avoids the truncating double
            // conversion in the gain setters.
            other.N_HighGain.Value = this.N_HighGain.Value;
            other.N_LowGain.Value = this.N_LowGain.Value;
            return other;
        }

        /// <summary>
        /// A param that is not an XOver is ignored. Otherwise values are copied in the same order
        /// and manner as Copy.
        /// </summary>
        public override void Paste(BaseParam param)
        {
            var other = param as XOver;
            if (other != null)
            {
                this.HighBypass = other.HighBypass;
                this.LowBypass = other.LowBypass;
                this.LowFreq = other.LowFreq;
                this.LowFilterType = other.LowFilterType;
                this.LowLevel = other.LowLevel;
                this.HighFilterType = other.HighFilterType;
                this.HighFreq = other.HighFreq;
                this.HighLevel = other.HighLevel;
                this.N_HighGain.Value = other.N_HighGain.Value;
                this.N_LowGain.Value = other.N_LowGain.Value;
            }
        }
    }
}
