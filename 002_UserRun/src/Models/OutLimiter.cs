/*
 * Holds an output limiter's settings and mirrors them to and from a tag_limit device structure.
 * Switch, threshold and release sit in NotifyValue fields, whose changes are relayed as notices
 * for the Bypass, Threshold and Release wrapper properties. Ratio, soft, gain and attack are plain
 * fields that are only passed through. CLevel and OutLevel are display levels with no slot in the
 * structure. InitParam sets the release and threshold ranges, ResetParam restores default values,
 * and FillAudioStruct, FillParams, Copy and Paste move the stored values.
 */
using cOpen.Protocol.DataStructs;
using System.ComponentModel;

namespace UserRun.Models
{
    [RelaType(typeof(tag_limit))]
    public class OutLimiter : BaseParam
    {

        #region 成员变量
        /// <summary>
        /// Inverse of Bypass: Bypass true stores false here and sends 0 to the device.
        /// </summary>
        [Compile(StructFieldIndex = 1, ObjectFileName = "开关", ObjectFileName_En = "Active")]
        public NotifyValue<bool> N_Bypass = new NotifyValue<bool>();

        /// <summary>
        /// Threshold kept in hundredths; the Threshold property divides it by 100.
        /// </summary>
        [Compile(StructFieldIndex = 2, ObjectFileName = "阈值", ObjectFileName_En = "Threshold", DisplayDecimalOffset = 100)]
        public NotifyValue<short> N_Threshold = new NotifyValue<short>();
        /// <summary>
        /// Plain fields that raise no notice. They only travel through FillAudioStruct, FillParams,
        /// Copy and Paste.
        /// </summary>
        public short Ratio;
        public short Soft;
        public short Gain;

        [Compile(StructFieldIndex = 5, ObjectFileName = "释放时间", ObjectFileName_En = "Release")]
        public NotifyValue<short> N_Release = new NotifyValue<short>();
        public short Attack;
        #endregion

        #region 序列化成员

        /// <summary>开关</summary>
        public bool Bypass
        {
            get { return !N_Bypass.Value; }
            set
            {
                N_Bypass.Value = !value;
                NotifyPropertyChanged("Bypass");
            }
        }

        /// <summary>阈值</summary>
        public double Threshold
        {
            // For example, a stored -1250 reads as -12.5.
            get { return N_Threshold.Value / 100.0f; }
            set
            {
                // The product is cast to short, so the fraction is dropped toward zero: -12.345
                // becomes -1234.5 and then -1234.
                N_Threshold.Value = (short)(value * 100);
                NotifyPropertyChanged("Threshold");
            }
        }

        /// <summary>释放时间</summary>
        public short Release
        {
            get { return N_Release.Value; }
            set
            {
                N_Release.Value = value;
                NotifyPropertyChanged("Release");
            }
        }

        /// <summary>输入电平</summary>
        float cLevel;
        public float CLevel
        {
            get { return cLevel; }
            set
            {
                // A notice is raised only on a real change, so repeated equal level updates stay
                // quiet.
                if (cLevel != value)
                {
                    cLevel = value;
                    NotifyPropertyChanged("CLevel");
                }
            }
        }

        /// <summary>输出电平</summary>
        float outLevel;
        public float OutLevel
        {
            get { return outLevel; }
            set
            {
                if (outLevel != value)
                {
                    outLevel = value;
                    NotifyPropertyChanged("OutLevel");
                }
            }
        }
        #endregion

        #region 构造

        public OutLimiter()
        {
            // Each raw field change is relayed under its wrapper property's name. Bindings
            // therefore refresh even when N_Threshold is written directly, as FillParams and Paste
            // do.
            N_Bypass.PropertyChanged += Param_PropertyChanged;
            N_Release.PropertyChanged += N_Release_PropertyChanged;
            N_Threshold.PropertyChanged += N_Threshold_PropertyChanged;
        }

        private void N_Threshold_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("Threshold");
        }

        private void N_Release_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("Release");
        }

        #endregion

        /// <summary>滤波器参数变化后的处理方法</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Param_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("Bypass");
        }

        /// <summary>重置参数</summary>
        public override void ResetParam()
        {
            // Restores values only: switch off (N_Bypass true), release 1, threshold 0.00, and
            // levels 0 and -72. The ranges from InitParam are left as they are.
            Bypass = false;
            Release = 1;
            Threshold = 0.0;
            CLevel = 0;
            OutLevel = -72;
        }

        public override void InitParam()
        {
            // Leaves the current release and threshold values unchanged and sets their ranges:
            // release 1 to 1000, threshold -4800 to 0, that is -48.00 to 0.00.
            Bypass = true;
            N_Release.Min = 1;
            N_Release.Max = 1000;
            N_Threshold.Min = -4800;
            N_Threshold.Max = 0;
            CLevel = 0;
            OutLevel = -72;
        }



        #region 后续添加的函数

        public override object FillAudioStruct()
        {
            // Threshold and release go out in their raw stored units, with no conversion here.
            return new tag_limit
            {
                bypass = (short)(Bypass ? 0 : 1),//0打开，1关闭
                release = N_Release.Value,
                threshold = N_Threshold.Value,
                soft = this.Soft,
                ratio = this.Ratio,
                gain = this.Gain,
                attack = this.Attack
            };
        }

        /// <summary>
        /// 接收服务器的值，填进结构体
        /// </summary>
        /// <param name="Aud_struct"></param>
        public override void FillParams(object Aud_struct)
        {
            var aud_struct = (tag_limit)Aud_struct;
            // Nonzero bypass gives Bypass false and zero gives true, the reverse of
            // FillAudioStruct.
            Bypass = aud_struct.bypass != 0 ? false : true;//0打开，1关闭
            Release = aud_struct.release;
            // The device value is already in hundredths, so it goes straight into N_Threshold.
            N_Threshold.Value = aud_struct.threshold;
            this.Soft = aud_struct.soft;
            this.Ratio = aud_struct.ratio;
            this.Gain = aud_struct.gain;
            this.Attack = aud_struct.attack;
            CLevel = 0;//这两个值没地方保存
            OutLevel = -72;//大概-72到0之间
        }
        #endregion

        #region 复制粘贴
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public override BaseParam Copy()
        {
            // InitParam is not called, so the copy gets no release or threshold range, and its two
            // levels stay at their field defaults.
            OutLimiter outLimiter = new OutLimiter();
            outLimiter.Bypass = Bypass;
            outLimiter.Release = Release;
            outLimiter.N_Threshold.Value = N_Threshold.Value;
            outLimiter.Attack = Attack;
            outLimiter.Ratio = Ratio;
            outLimiter.Soft = Soft;
            outLimiter.Gain = Gain;
            return outLimiter;
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="param"></param>
        public override void Paste(BaseParam param)
        {
            if (param is OutLimiter outLimiter)
            {
                Bypass = outLimiter.Bypass;
                Release = outLimiter.Release;
                // The threshold is copied raw in hundredths, avoiding the double-to-short cast of
                // the Threshold setter.
                N_Threshold.Value = outLimiter.N_Threshold.Value;
                Attack = outLimiter.Attack;
                Ratio = outLimiter.Ratio;
                Soft = outLimiter.Soft;
                Gain = outLimiter.Gain;
            }
        }
        #endregion
    }
}
