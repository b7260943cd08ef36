/*
 * Holds one automatic gain control block's settings in NotifyValue wrappers and exposes them as
 * display-unit properties that raise PropertyChanged. Threshold, target threshold and ratio are
 * stored as integers in hundredths. The two thresholds limit each other through the change
 * handlers wired in the constructor. InitParam sets ranges and defaults, FillAudioStruct and
 * FillParams convert to and from tag_agc, and Copy and Paste move the six device settings between
 * instances.
 */
using System;
using cOpen.Protocol.DataStructs;

namespace UserRun.Models
{
    /// <summary>
    /// Ties this class to tag_agc, the struct that FillAudioStruct builds and FillParams casts
    /// back.
    /// </summary>
    [RelaType(typeof(tag_agc))]

    public class AGC : BaseParam
    {
        #region Filed
        /// <summary>
        /// The wrapper holds the switch state and the Bypass property exposes its negation, so true
        /// here means Bypass is false.
        /// </summary>
        [Compile(ObjectFileName = "开关", ObjectFileName_En = "Swith", StructFieldIndex = 1)]
        public NotifyValue<bool> N_Bypass;
        /// <summary>
        /// DisplayDecimalOffset of 100 matches the properties, which divide the stored hundredths
        /// by 100, so a stored -4800 shows as -48.
        /// </summary>
        [Compile(ObjectFileName = "阈值", ObjectFileName_En = "Threshold", StructFieldIndex = 2, DisplayDecimalOffset = 100)]
        public NotifyValue<Int16> N_Threshold;
        [Compile(ObjectFileName = "目标阈值", ObjectFileName_En = "Target Threshold", StructFieldIndex = 3, DisplayDecimalOffset = 100)]
        public NotifyValue<Int16> N_TarThreshold;
        [Compile(ObjectFileName = "斜率", ObjectFileName_En = "Ratio", StructFieldIndex = 4, DisplayDecimalOffset = 100)]
        public NotifyValue<UInt16> N_Ratio;
        [Compile(ObjectFileName = "启动时间", ObjectFileName_En = "Attack", StructFieldIndex = 5)]
        public NotifyValue<UInt16> N_Attack;
        [Compile(ObjectFileName = "释放时间", ObjectFileName_En = "Release", StructFieldIndex = 6)]
        public NotifyValue<UInt16> N_Release;

        /// <summary>
        /// These level readings live only in memory: tag_agc, Copy and Paste leave them out, and
        /// ResetParam, InitParam and FillParams set them to -72.
        /// </summary>
        private float _cLevel;
        private float _outLevel;

        /// <summary>
        /// Fixed bounds in hundredths, which is -48.00 to -20.00 for Threshold and -40.00 to 0.00
        /// for TarThreshold; the change handlers tighten them against each other.
        /// </summary>
        private Int16 _thresholdMaxValue = -2000;
        private Int16 _thresholdMinValue = -4800;
        private Int16 _tarThresholdMaxValue = 0;
        private Int16 _tarThresholdMinValue = -4000;

        #endregion


        #region Attrbute


        public bool Bypass
        {
            get { return !N_Bypass.Value; }
            set
            {
                // FillAudioStruct sends the result as 1 when the switch is on and 0 when bypassed.
                N_Bypass.Value = !value;
                NotifyPropertyChanged("Bypass");
            }
        }

        public double Threshold
        {
            get { return N_Threshold.Value / 100F; }
            set
            {
                // The value is rounded to the nearest hundredth; values outside Int16
                // range overflow rather than clamp.
                N_Threshold.Value = (short)Math.Round(value * 100);
                NotifyPropertyChanged("Threshold");
            }
        }

        public double Ratio
        {
            get { return N_Ratio.Value / 100F; }
            set
            {
                // Rounding keeps float inputs exact: 1.5F from FillParams becomes 150.
                N_Ratio.Value = (UInt16)Math.Round(value * 100);
                NotifyPropertyChanged("Ratio");
            }
        }

        public UInt16 Attack
        {
            get { return N_Attack.Value; }
            set
            {
                N_Attack.Value = value;
                NotifyPropertyChanged("Attack");
            }

        }

        public UInt16 Release
        {
            get { return N_Release.Value; }
            set
            {
                N_Release.Value = value;
                NotifyPropertyChanged("Release");
            }

        }

        public double TarThreshold
        {
            get { return N_TarThreshold.Value / 100F; }
            set
            {
                N_TarThreshold.Value = (short)Math.Round(value * 100);
                NotifyPropertyChanged("TarThreshold");
            }
        }

        /// <summary>
        /// Returns early when the value is unchanged, so repeated identical readings raise no
        /// PropertyChanged.
        /// </summary>
        public float CLevel
        {
            get { return _cLevel; }
            set
            {
                if (_cLevel == value)
                    return;
                _cLevel = value;
                NotifyPropertyChanged("CLevel");
            }
        }

        public float OutLevel
        {
            get { return _outLevel; }
            set
            {
                if (_outLevel == value)
                    return;
                _outLevel = value;
                NotifyPropertyChanged("OutLevel");
            }
        }

        #endregion

        /// <summary>
        /// Each wrapper's change event is forwarded under this object's matching property name, so
        /// bindings on the properties also see writes made straight to a wrapper, as InitParam
        /// does.
        /// </summary>
        public AGC()
        {
            N_Bypass = new NotifyValue<bool>();
            N_Threshold = new NotifyValue<Int16>();
            N_TarThreshold = new NotifyValue<Int16>();
            N_Ratio = new NotifyValue<UInt16>();
            N_Attack = new NotifyValue<UInt16>();
            N_Release = new NotifyValue<UInt16>();

            N_Attack.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(N_Attack_PropertyChanged);
            N_Bypass.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(N_Bypass_PropertyChanged);
            N_TarThreshold.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(N_TarThreshold_PropertyChanged);
            N_Ratio.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(N_Ratio_PropertyChanged);
            N_Release.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(N_Release_PropertyChanged);
            N_Threshold.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(N_Threshold_PropertyChanged);
        }

        /// <summary>
        /// Keeps Threshold at or below the target: a target below -2000 becomes the threshold
        /// ceiling, otherwise the fixed -2000 applies. Example: a target of -30.00 caps Threshold
        /// at -30.00, while a target of -10.00 leaves the cap at -20.00.
        /// </summary>
        void N_TarThreshold_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("TarThreshold");

            //计算阈值范围
            if ((Int16)N_TarThreshold.NewValue < _thresholdMaxValue)
            {
                N_Threshold.Max = N_TarThreshold.Value;
            }
            else
            {
                N_Threshold.Max = _thresholdMaxValue;
            }
        }
        /// <summary>
        /// Mirror of the target handler: a threshold above -4000 becomes the target floor,
        /// otherwise the fixed -4000 stays. Example: a Threshold of -30.00 raises the target floor
        /// to -30.00, while -45.00 leaves it at -40.00.
        /// </summary>
        void N_Threshold_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("Threshold");

            //计算目标阈值范围
            if ((Int16)N_Threshold.NewValue > _tarThresholdMinValue)
            {
                N_TarThreshold.Min = N_Threshold.Value;
            }
            else
            {
                N_TarThreshold.Min = _tarThresholdMinValue;
            }
        }

        void N_Release_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("Release");
        }

        void N_Ratio_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("Ratio");
        }

        void N_Bypass_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("Bypass");
        }

        void N_Attack_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("Attack");
        }

        /// <summary>
        /// Sets working defaults through the properties: switch on, threshold -48, ratio 1, attack
        /// and release 1, target 0 and both levels -72. It leaves the ranges as InitParam set them.
        /// </summary>
        public override void ResetParam()
        {
            Bypass = false;
            Threshold = -48;
            Ratio = 1;
            Attack = 1;
            Release = 1;
            TarThreshold = 0;
            OutLevel = -72;
            CLevel = -72;
        }

        /// <summary>
        /// Sets the wrapper ranges in raw units and the starting values, leaving the block
        /// bypassed. Ratio 100 to 2000 means 1.00 to 20.00 in display units.
        /// </summary>
        public override void InitParam()
        {
            Bypass = true;
            N_Attack.Min = 1;
            N_Attack.Max = 500;
            N_Release.Min = 1;
            N_Release.Max = 1000;
            N_Ratio.Min = 100;
            N_Ratio.Max = 2000;
            N_Ratio.Value = 100;
            N_Threshold.Min = _thresholdMinValue;
            N_Threshold.Max = _thresholdMaxValue;
            N_Threshold.Value = -4800;

            N_TarThreshold.Value = 0;
            N_TarThreshold.Min = _tarThresholdMinValue;
            N_TarThreshold.Max = _tarThresholdMaxValue;

            OutLevel = -72;
            CLevel = -72;
        }

        /// <summary>
        /// Copies the raw wrapper values without rescaling, so threshold, target and ratio go out
        /// in hundredths; only bypass is translated.
        /// </summary>
        public override object FillAudioStruct()
        {
            return new tag_agc()
            {
                attacktime = N_Attack.Value,
                bypass = (ushort)(Bypass ? (ushort)(0) : (ushort)(1)),
                tar_threshold = N_TarThreshold.Value,
                ratio = N_Ratio.Value,
                releasetime = N_Release.Value,
                threshold = N_Threshold.Value
            };
        }

        /// <summary>
        /// Divides the struct's hundredths by 100 and the setters multiply back with rounding, so a
        /// raw -1500 returns as -1500. An argument of another type makes the cast throw.
        /// </summary>
        public override void FillParams(object Aud_struct)
        {
            tag_agc agc = (tag_agc)Aud_struct;
            Bypass = agc.bypass == 0 ? true : false;
            Attack = agc.attacktime;
            Release = agc.releasetime;
            TarThreshold = agc.tar_threshold / 100.0F;
            Ratio = agc.ratio / 100.0F;
            Threshold = agc.threshold / 100.0F;
            OutLevel = -72;
            CLevel = -72;
        }

        /// <summary>
        /// Builds a fresh AGC without calling InitParam and copies the six device settings through
        /// the properties; it does not copy levels, wrapper ranges or BaseParam fields such as
        /// Name.
        /// </summary>
        public override BaseParam Copy()
        {
            AGC r = new AGC();
            r.Attack = this.Attack;
            r.Bypass = this.Bypass;
            r.TarThreshold = this.TarThreshold;
            r.Ratio = this.Ratio;
            r.Release = this.Release;
            r.Threshold = this.Threshold;
            return r;
        }

        /// <summary>
        /// A param that is not an AGC is ignored and this block stays unchanged.
        /// </summary>
        public override void Paste(BaseParam param)
        {
            AGC o = param as AGC;
            if (o != null)
            {
                this.Attack = o.Attack;
                this.Bypass = o.Bypass;
                this.TarThreshold = o.TarThreshold;
                this.Ratio = o.Ratio;
                this.Release = o.Release;
                this.Threshold = o.Threshold;
            }
        }
    }
}
