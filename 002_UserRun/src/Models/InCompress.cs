/*
 * Holds the compressor settings of one channel as raw 16-bit device values in NotifyValue fields,
 * and puts double-typed wrapper properties over them for the UI, scaled by 100 for threshold,
 * ratio and gain. FillAudioStruct packs the raw values into a tag_compress for sending, and
 * FillParams unpacks a received one back into the fields. The constructor forwards each field's
 * change events under its wrapper's name, so bindings refresh however the field is written.
 * InitParam sets the allowed raw ranges, ResetParam returns the values to defaults, and Copy and
 * Paste move the settings between instances.
 */
using cOpen.Protocol.DataStructs;
using cOpen.Common;
using System.Windows;
using Newtonsoft.Json;

namespace UserRun.Models
{
    [RelaType(typeof(tag_compress))]
    public class InCompress : BaseParam
    {
        /// <summary>
        /// 0:开 0x01：关
        /// </summary>
        [Compile(StructFieldIndex = 1, ObjectFileName_En = "Active", ObjectFileName = "开关")]
        public NotifyValue<bool> N_Bypass;

        /// <summary>
        /// 阀值 最大0 最小-48dB
        /// </summary>
        [Compile(DisplayDecimalOffset = 100, StructFieldIndex = 2, ObjectFileName_En = "Threshold", ObjectFileName = "阈值")]
        public NotifyValue<short> N_Threshold;

        /// <summary>
        /// 压缩比 1:1 --  20:1
        /// </summary>
        [Compile(DisplayDecimalOffset = 100, StructFieldIndex = 3, ObjectFileName_En = "Ratio", ObjectFileName = "斜率")]
        public NotifyValue<short> N_Ratio;

        /// <summary>
        /// 启动时间 
        /// </summary>
        [Compile(StructFieldIndex = 4, ObjectFileName_En = "Attack", ObjectFileName = "启动时间")]
        public NotifyValue<short> N_Attack;

        /// <summary>
        /// 释放时间 
        /// </summary>
        [Compile(StructFieldIndex = 5, ObjectFileName_En = "Release", ObjectFileName = "释放时间")]
        public NotifyValue<short> N_Release;

        /// <summary>
        /// 增益 -72-6
        /// </summary>
        [Compile(DisplayDecimalOffset = 100, StructFieldIndex = 6, ObjectFileName_En = "Gain", ObjectFileName = "增益")]
        public NotifyValue<short> N_Gain;



        /// <summary>
        /// 0:开 0x01：关
        /// </summary>
        public bool Bypass
        {
            get
            {
                // The wrapper is the inverse of the stored flag: Bypass true means N_Bypass holds
                // false, and FillAudioStruct turns Bypass true into 0x00 for the device.
                return !N_Bypass.Value;
            }
            set
            {
                N_Bypass.Value = !value;
                NotifyPropertyChanged("Bypass");
            }

        }
        /// <summary>
        /// 阀值 最大0 最小-48dB
        /// </summary>
        public double Threshold
        {
            get
            {
                // Raw hundredths of a dB become a double, for example -1250 reads back as -12.5.
                return N_Threshold.Value / 100f;
            }
            set
            {

                // Multiplying by 100 and then casting drops any digit past the second decimal
                // toward zero, so -12.345 is stored as -1234 and reads back as -12.34.
                N_Threshold.Value = (short)(value * 100);
                NotifyPropertyChanged("Threshold");
               
            }
        }

        /// <summary>
        /// 压缩比 1:1 --  20:1
        /// </summary>
        public double Ratio
        {
            get
            {
                // A stored 400 reads as 4, meaning 4:1; the raw range set in InitParam, 100 to
                // 2000, covers 1:1 to 20:1.
                return N_Ratio.Value / 100f;
            }
            set
            {
                N_Ratio.Value = (short)(value * 100);
                NotifyPropertyChanged("Ratio");
                
                
            }
        }


        /// <summary>
        /// 启动时间 
        /// </summary>
        public short Attack
        {
            get
            {
                // Attack is passed through unscaled, within the raw range of 1 to 500 set by
                // InitParam.
                return N_Attack.Value;
            }
            set
            {
                N_Attack.Value = value;
                NotifyPropertyChanged("Attack");
          
           
            }
        }
        /// <summary>
        /// 释放时间 
        /// </summary>
        public short Release
        {
            get
            {
                // Unscaled like Attack, with a range of 1 to 1000.
                return N_Release.Value;
            }
            set
            {

                N_Release.Value = value;
                NotifyPropertyChanged("Release");
           
              
            }
        }
        /// <summary>
        /// 增益 -72-6
        /// </summary>
        public double Gain
        {
            get
            {
               
                // The raw range of -7200 to 600 from InitParam reads as -72 to 6.
                return N_Gain.Value / 100f;
            }
            set
            {
                N_Gain.Value = (short)(value * 100);
                NotifyPropertyChanged("Gain");
               
               
            }
        }
        /// <summary>
        /// 0表示软拐点 1表示硬拐点 2表示命令接收
        /// </summary>
        public short Soft;

        /// <summary>
        /// These meter readings are kept only on the UI side: they are not part of tag_compress,
        /// and ResetParam, InitParam and FillParams set them back to 0 and -72.
        /// </summary>
        float compressLevel;
        public float CLevel
        {
            get { return compressLevel; }
            // The change check keeps a repeated equal reading from raising PropertyChanged again.
            set { if (compressLevel != value) { compressLevel = value; NotifyPropertyChanged("CLevel"); } }
        }

        float outLevel;
        public float OutLevel
        {
            get { return outLevel; }
            set { if (outLevel != value) { outLevel = value; NotifyPropertyChanged("OutLevel"); } }
        }

        public InCompress()
        {
            N_Bypass = new NotifyValue<bool>();
            N_Threshold = new NotifyValue<short>();
            N_Ratio = new NotifyValue<short>();
            N_Attack = new NotifyValue<short>();
            N_Release = new NotifyValue<short>();
            N_Gain = new NotifyValue<short>();

            // These handlers raise each field's own PropertyChanged under the wrapper's name, so a
            // write made straight to an N_ field, as FillParams, Copy and Paste do for gain, ratio
            // and threshold, still refreshes the bound wrapper.
            N_Attack.PropertyChanged += (a, c) => NotifyPropertyChanged("Attack");
            N_Bypass.PropertyChanged += (a, c) => NotifyPropertyChanged("Bypass");
            N_Gain.PropertyChanged += (a, c) => NotifyPropertyChanged("Gain");
            N_Ratio.PropertyChanged += (a, c) => NotifyPropertyChanged("Ratio");
            N_Release.PropertyChanged += (a, c) => NotifyPropertyChanged("Release");
            N_Threshold.PropertyChanged += (a, c) => NotifyPropertyChanged("Threshold");


          
        }
        /// <summary>
        /// 重置参数
        /// </summary>
        public override void ResetParam()
        {

            // Each value is set through its wrapper, so the matching notifications are raised;
            // Ratio 1 becomes raw 100, while Threshold 0 and Gain 0 stay 0.
            Bypass = false;
            Threshold = 0;
            Ratio = 1;
            Attack = 1;
            Release = 1;
            Gain = 0;
            OutLevel = -72;
            CLevel = 0;
        }
        /// <summary>
        /// 初始化参数
        /// </summary>
        public override void InitParam()
        {

            // Bypass is turned on here, whereas ResetParam turns it off; the ranges below are in
            // raw units, so threshold -4800 to 0 is -48 to 0 dB and gain -7200 to 600 is -72 to 6
            // dB.
            Bypass = true;
            N_Attack.Min = 1;
            N_Attack.Max = 500;

            N_Release.Min = 1;
            N_Release.Max = 1000;


            N_Ratio.Min = 100;
            N_Ratio.Max = 2000;
            // This is written raw rather than through Ratio, and 100 is the 1:1 ratio.
            N_Ratio.Value = 100;

            N_Threshold.Min = -4800;
            N_Threshold.Max = 0;

            N_Gain.Min = -7200;
            N_Gain.Max = 600;

			OutLevel = -72;
            CLevel = 0;
          
        }
        /// <summary>
        /// 转换成音频结构
        /// </summary>
        /// <returns>音频结构</returns>
        public override object FillAudioStruct()
        {
            // Raw values go out unchanged, so a Gain of 3.5 is sent as 350; only bypass is
            // translated, to 0x00 when Bypass is true and to 0x01 otherwise.
            return new tag_compress
            {
                attack = N_Attack.Value,
                bypass = (short)(Bypass ? 0x00 : 0x01),
                gain = N_Gain.Value,
                ratio = N_Ratio.Value,
                release = N_Release.Value,
                threshold = N_Threshold.Value,
                soft = Soft,
            };

        }
        /// <summary>
        /// 根据音频结构赋值给本地参数
        /// </summary>
        /// <param name="Aud_struct">音频结构</param>
        public override void FillParams(object Aud_struct)
        {
            // The cast throws if Aud_struct is anything other than a tag_compress.
            tag_compress comp = (tag_compress)Aud_struct;


            // A value of 0x00 maps to Bypass true and any other value to false, matching the
            // encoding used by FillAudioStruct.
            Bypass = comp.bypass == 0x00 ? true : false;
            // Attack and Release need no scaling, so they go through their wrappers.
            Attack = comp.attack;
            Release = comp.release;
            // The device values are already in hundredths, so they go straight into the N_
            // fields, for example 350 stays 350.
            N_Gain.Value = comp.gain;
            N_Ratio.Value = comp.ratio;
            N_Threshold.Value = comp.threshold;
            Soft = comp.soft;

            // The meter levels are reset after each load because the struct does not carry them.
            OutLevel = -72;
            CLevel = 0;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns>实例化对象</returns>
        public override BaseParam Copy()
        {
            // The constructor runs first, so the nested N_ initializers set Value on the fields it
            // created rather than replacing them; the ranges from InitParam and the CLevel and
            // OutLevel readings are not copied.
            return new InCompress()
            {
                Attack = this.Attack,
                Bypass = this.Bypass,
                N_Gain = { Value = this.N_Gain.Value },
                N_Ratio = { Value = this.N_Ratio.Value },
                Release = this.Release,
                N_Threshold = { Value = this.N_Threshold.Value },
                Soft = this.Soft,
            };
        }
        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="param">实例化对象</param>
        public override void Paste(BaseParam param)
        {
            // The as cast gives null for an argument that is not an InCompress, and such a paste
            // changes nothing.
            InCompress comp = param as InCompress;
            if (comp != null)
            {

                Attack = comp.Attack;
                Bypass = comp.Bypass;
                N_Gain.Value = comp.N_Gain.Value;
                N_Ratio.Value = comp.N_Ratio.Value;
                Release = comp.Release;
                N_Threshold.Value = comp.N_Threshold.Value;
                Soft = comp.Soft;
            }
        }
    }
}
