/*
 * Holds an expander stage's settings as raw device values and presents them as bindable properties
 * that convert to and from the tag_expander struct. Each setting lives in a NotifyValue field
 * whose Compile attribute gives its struct field index. The wrapper properties read and write
 * those fields, and the constructor re-raises each field's change event under the wrapper's name.
 * Threshold and Ratio are stored in hundredths, and Bypass is stored inverted. FillAudioStruct and
 * FillParams move raw values to and from the struct, Copy and Paste move them between instances,
 * and Level stays in memory only.
 */
using cOpen.Protocol.DataStructs;
using cOpen.Config;

namespace UserRun.Models
{
    [RelaType (typeof(tag_expander))]
    public class InExpander:BaseParam
    {
        [Compile(StructFieldIndex = 1u, ObjectFileName_En = "Active", ObjectFileName = "开关")]
        public NotifyValue<bool> N_Bypass;
        [Compile(StructFieldIndex = 2u, ObjectFileName_En = "Threshold", ObjectFileName = "阈值", DisplayDecimalOffset = 100)]
        public NotifyValue<short> N_Threshold;
        [Compile(StructFieldIndex = 3u, ObjectFileName_En = "Ratio", ObjectFileName = "斜率", DisplayDecimalOffset = 100)]
        public NotifyValue<short> N_Ratio;
        [Compile(StructFieldIndex = 4u, ObjectFileName_En = "Attack", ObjectFileName = "启动时间")]
        public NotifyValue<short> N_Attack;
        [Compile(StructFieldIndex = 5u, ObjectFileName_En = "Release", ObjectFileName = "释放时间")]
        public NotifyValue<short> N_Release;

        /// <summary>
        /// Inverted view of N_Bypass: a stored true means the stage is active, so setting Bypass to
        /// true stores false.
        /// </summary>
        public bool Bypass
        {
            get 
            {
                return !N_Bypass.Value;
            }
            set 
            {
                N_Bypass.Value = !value;
                NotifyPropertyChanged("Bypass");
            }
        }

        /// <summary>
        /// Stored in hundredths: setting -12.5 stores -1250, which reads back as -12.5. The cast
        /// truncates toward zero, so -12.345 stores -1234.
        /// </summary>
        public double Threshold
        {
            get 
            {
                return N_Threshold.Value/100.0f;
            }
            set 
            {
                N_Threshold.Value = (short)(value*100.0);
                NotifyPropertyChanged("Threshold");
            }
        }

        public double Ratio
        {
            get 
            {
                return N_Ratio.Value/100.0f;
            }
            set 
            {
                N_Ratio.Value = (short)(value * 100.0); 
                NotifyPropertyChanged("Ratio");
            }
        }

        public short Attack
        {
            get 
            {
                return N_Attack.Value;
            }
            set 
            {
                N_Attack.Value = value; 
                NotifyPropertyChanged("Attack");
            }
        }

        public short Release
        {
            get 
            {
                return N_Release.Value;
            }
            set 
            {
                N_Release.Value = value;
                NotifyPropertyChanged("Release");
            }
        }

        /// <summary>
        /// FillAudioStruct leaves Level out, and the setter raises a notification only when the
        /// value actually differs.
        /// </summary>
        float lv;
        public float Level 
        {
            get
            {
                return lv;
            }
            set 
            {
                if (lv != value) 
                {
                    lv = value;
                    NotifyPropertyChanged("Level");
                }
            }
        }

        public InExpander()
        {
            N_Bypass = new NotifyValue<bool>();
            N_Threshold = new NotifyValue<short>();
            N_Ratio = new NotifyValue<short>();
            N_Attack = new NotifyValue<short>();
            N_Release = new NotifyValue<short>();

            // Re-raising each field's event under the wrapper name lets bindings on Ratio or
            // Threshold see changes written straight to N_Ratio.Value or N_Threshold.Value.
            N_Bypass.PropertyChanged += (a, c) =>
                {
                    NotifyPropertyChanged("Bypass");
                };
            N_Threshold.PropertyChanged += (a, c) => 
            {
                NotifyPropertyChanged("Threshold");
            };
            N_Ratio.PropertyChanged += (a, c) => 
            {
                NotifyPropertyChanged("Ratio");
            };
            N_Attack.PropertyChanged += (a, c) => 
            {
                NotifyPropertyChanged("Attack");
            };
            N_Release.PropertyChanged += (a, c) => 
            {
                NotifyPropertyChanged("Release");
            };
        }


        public  override void ResetParam()
        {
            // Bypass false stores N_Bypass true, and Ratio 1 stores 100, so the reset stage is
            // active with ratio 1.00, threshold 0, and attack and release of 1.
            Bypass= false;
            Attack = 1;
            Release = 1;
            Ratio = 1;
            Threshold = 0;
            Level = 0;
        }

        public override void InitParam()
        {
            // Starts bypassed and sets raw limits: ratio 100 to 2000 is 1.00 to 20.00, and
            // threshold -7200 to 0 is -72.00 to 0.00. Only Ratio gets a starting value here.
            Bypass = true;

            N_Attack.Min = 1;
            N_Attack.Max = 500;

            N_Release.Min = 1;
            N_Release.Max = 1000;

            N_Ratio.Min = 100;
            N_Ratio.Max = 2000;
            N_Ratio.Value = 100;

            N_Threshold.Min = -7200;
            N_Threshold.Max = 0;

            Level = 0;
        }

        public override object FillAudioStruct()
        {
            // The struct's bypass is 1 when the stage is active and 0 when bypassed, which is the
            // same as N_Bypass.
            return new tag_expander
            {
                attack = N_Attack.Value,
                bypass = (short)(Bypass?0:1),
                ratio = N_Ratio.Value,
                release = N_Release.Value,
                threshold = N_Threshold.Value
            };
        }

        public override void FillParams(object Aud_struct)
        {
            // Throws if Aud_struct is null or not a tag_expander. A struct bypass of 0 reads back
            // as Bypass true, which mirrors FillAudioStruct.
            tag_expander expander = (tag_expander)Aud_struct;
            Bypass = expander.bypass == 0 ? true : false;
            Attack = expander.attack;
            Release = expander.release;
            // Copies the device units directly, since the struct already holds hundredths.
            N_Ratio.Value = expander.ratio;
            N_Threshold.Value = expander.threshold;
            // The struct carries no level, so any previous level reading is cleared.
            Level = 0;
        }

        public override BaseParam Copy()
        {
            InExpander exp = new InExpander();
            exp.Attack = Attack;
            exp.Bypass = Bypass;
            // Ratio and threshold are copied as raw hundredths to keep them exact. Going through
            // the double property would turn a raw 29 into about 28.99999917, which the setter
            // truncates to 28. Level is not copied and starts at 0.
            exp.N_Ratio.Value = N_Ratio.Value;
            exp.Release = Release;
            exp.N_Threshold.Value = N_Threshold.Value;
            return exp;
        }

        public override void Paste(BaseParam param)
        {
            // If param is null or another type, this instance is left unchanged.
            InExpander exp = param as InExpander;
            if (exp != null)
            {
                Attack = exp.Attack;
                Bypass = exp.Bypass;
                N_Ratio.Value = exp.N_Ratio.Value;
                Release = exp.Release;
                N_Threshold.Value = exp.N_Threshold.Value;
            }
        }
    }
}
