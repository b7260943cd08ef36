/*
 * Models one equalizer band for binding and converts it to and from an eq_attr record. Each
 * device-facing value lives in a NotifyValue field with a struct field index. The Bypass, Gain, Q,
 * Freq and EQType properties present those fields in display units: gain and Q are stored at 100
 * times their shown value, and the on/off flag is stored inverted. FillAudioStruct copies the
 * stored values into an eq_attr, and FillParams writes one back through the properties. The
 * constructor forwards each NotifyValue change to this object's PropertyChanged event, so edits
 * made directly on the stored values also reach the bindings.
 */
using cOpen.Protocol;
using cOpen.Protocol.DataStructs;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace UserRun.Models
{
    [RelaType(typeof(eq_attr))]
    public class EQSection : NotifyData, INotifyPropertyChanged
    {
        private int _width;
        public int Width
        {
            get
            {
                return _width;
            }
            set
            {
                _width = value;
                NotifyPropertyChanged("Width");
            }
        }

        /// <summary>
        /// Holds the inverse of Bypass: setting Bypass true stores false here, and the getter flips
        /// it back.
        /// </summary>
        [Compile(StructFieldIndex = 2,ObjectFileName_En="Active",ObjectFileName="开关")]
        public NotifyValue<bool> N_Bypass = new NotifyValue<bool>();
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
        [Compile(StructFieldIndex = 3, ObjectFileName_En = "Frequency", ObjectFileName = "频率")]
        public NotifyValue<Int16> N_Freq = new NotifyValue<Int16>();
    
        /// <summary>
        /// Stores gain in hundredths, so a Gain of -3.5 is kept as -350; FillAudioStruct sends this
        /// stored number cast to Int16.
        /// </summary>
        [Compile(DisplayDecimalOffset = 100,StructFieldIndex = 4, ObjectFileName_En = "Gain", ObjectFileName = "增益")]
        public NotifyValue<Single> N_Gain = new NotifyValue<Single>();
        public Single Gain
        {
            get
            {
                return N_Gain.Value / 100;
            }
            set
            {
                N_Gain.Value = value * 100;
                NotifyPropertyChanged("Gain");
            }
        }

        private Visibility _currentVisible;
        public Visibility CurrentVisible
        {
            get
            {
                return this._currentVisible;
            }
            set
            {
                this._currentVisible = value;
                NotifyPropertyChanged("CurrentVisible");
            }
        }

        private Visibility _eqTypeVisibility;
        public Visibility EQTypeVisibility
        {
            get { return _eqTypeVisibility; }
            set 
            {
                _eqTypeVisibility = value;
                NotifyPropertyChanged("EQTypeVisibility");
            }
        }

        private Color _gainColor;
        public Color GainColor
        {
            get { return _gainColor; }
            set 
            {
                _gainColor = value;
                NotifyPropertyChanged("GainColor");
            }
        }



        /// <summary>
        /// Stores Q in hundredths, like N_Gain, and it is sent to the record in that form.
        /// </summary>
        [Compile(DisplayDecimalOffset = 100, StructFieldIndex = 5, ObjectFileName_En = "Q", ObjectFileName = "Q值")]
        public NotifyValue<Single> N_Q = new NotifyValue<Single>();
        public double Freq
        {
            get
            {
                return N_Freq.Value;
            }
            set
            {
                // The Int16 cast drops the fraction, so a frequency of 62.953 is stored and read
                // back as 62.
                N_Freq.Value = (Int16)value;
                NotifyPropertyChanged("Freq");
            }
        }
        public Single Q
        {
            get
            {
                return N_Q.Value / 100;
            }
            set
            {
                // Rounds to the nearest hundredth before storing, so a Q of 0.707 is stored as 71
                // and reads back as 0.71.
                N_Q.Value =(UInt16) Math.Round((double)(value * 100));
                NotifyPropertyChanged("Q");
            }
        }
        [Compile(StructFieldIndex = 6, ObjectFileName_En = "Filter Type", ObjectFileName = "滤波器类型")]
        public NotifyValue<Int16> N_EQType = new NotifyValue<Int16>((Int16)Enum_EQType.EQALLPASS);
        public Enum_EQType EQType
        {
            get
            {
                return (Enum_EQType)N_EQType.Value;
            }
            set
            {
                // Writes and notifies only on a real change, so assigning the current type raises
                // no EQType event from this setter.
                if (N_EQType.Value != (Int16)value)
                {
                    N_EQType.Value = (Int16)value;
                    NotifyPropertyChanged("EQType");
                }
            }
        }




        public event PropertyChangedEventHandler PropertyChanged;
        public void NotifyPropertyChanged(string propertyName)
        {
            // Raising only when a handler is attached avoids invoking a null delegate when nothing
            // is bound.
            if (PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        public EQSection()
        {
            CurrentVisible = Visibility.Hidden;
            // A change to gain, frequency or Q sets Bypass to true, which stores false in
            // N_Bypass, so an edited band is marked as bypassed in the sense of this property.
            N_Gain.PropertyChanged += (a, c) =>
            {
                NotifyPropertyChanged("Gain");
                Bypass = true;
            };
            N_Freq.PropertyChanged += (a, c) =>
            {
                NotifyPropertyChanged("Freq");
                Bypass = true;
            };
            N_Q.PropertyChanged += (a, c) =>
            {
                NotifyPropertyChanged("Q");
                Bypass = true;
            };
            N_Bypass.PropertyChanged += (a, c) =>
            {
                NotifyPropertyChanged("Bypass");
            };
            N_EQType.PropertyChanged += (a, c) =>
            {
                NotifyPropertyChanged("EQType");
            };
        }

        /// <summary>
        /// Restores gain 0 (stored 0) and Q 20 (stored 2000), then sets Bypass true; frequency and
        /// filter type keep their current values.
        /// </summary>
        public override void ResetParam()
        {
            Gain = 0.0f;
            Q = 20f ;
            Bypass = true;
        }

        public override object FillAudioStruct()
        {
            // bypass is 0 when Bypass is true and 1 otherwise, matching the inverted N_Bypass;
            // gain and q go out in their stored hundredths.
            return new eq_attr
            {
                bypass = (Int16)(Bypass==true ? 0 : 1),
                freq = N_Freq.Value,
                gain = (Int16)N_Gain.Value,
                q = (Int16)N_Q.Value,
                qtype = (Int16)EQType,
            };
        }
        /// <summary>
        /// Reads the record back through the properties and divides gain and q by 100, so a gain of
        /// 250 becomes 2.5. Bypass is set last because the gain, frequency and Q assignments set it
        /// to true through the constructor's handlers, and the record's own flag must override
        /// that.
        /// </summary>
        public override void FillParams(object Aud_struct)
        {
            eq_attr h_eq = (eq_attr)Aud_struct;
            Gain = h_eq.gain / 100.0f;
            Freq = h_eq.freq;
            Q = h_eq.q / 100.0f;
            EQType = (Enum_EQType)h_eq.qtype;
            Bypass = h_eq.bypass == 0;
        }
    }
}
