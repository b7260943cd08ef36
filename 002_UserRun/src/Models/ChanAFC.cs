/*
 * Holds one channel's filter group as observable short values for type, FC and gain, with float
 * and double wrappers for binding, and loads them from a flt_group struct. Gain and GainSend are
 * kept as hundredths in shorts. Setting NType derives IsNotManu, and setting Gain clears
 * IsGainReadOnly, so the order in which ResetParam, clone and FillParams assign these matters.
 * Changes on N_FC, N_Gain and N_Type are relayed through the class's own PropertyChanged event.
 */
using cOpen.Common;
using cOpen.Protocol.DataStructs;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace UserRun.Models
{
    [RelaType(typeof(flt_group))]
	public class ChanAFC : NotifyData, INotifyPropertyChanged
	{
        [Compile(StructFieldIndex = 5,
            ObjectFileName_En = "Type",
            ObjectFileName = "类型")]
        public NotifyValue<short> N_Type;

        public NotifyValue<short> N_FC;

        public NotifyValue<short> N_Gain;

        /// <summary>
        /// Stored in hundredths like N_Gain. No handler is attached to this field, so only
        /// GainSend's setter raises a notification for it.
        /// </summary>
        [Compile(DisplayDecimalOffset = 100, StructFieldIndex = 3,
            ObjectFileName_En = "Gain",
            ObjectFileName = "增益")]
        public NotifyValue<short> N_GainSend;

        private string chanName;

        /// <summary>
        /// Starts true in the constructor, which is the value the NType setter gives for any type
        /// other than 2.
        /// </summary>
        private bool isNotManu;

        private string status;

        /// <summary>
        /// Stays true until Gain is first assigned, and only explicit writes, as in ResetParam and
        /// clone, set it back.
        /// </summary>
        private bool isGainReadOnly = true;

        public string ChanName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.chanName;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.chanName = value;
            }
        }

        public double FC
        {
            get
            {
                return (double)this.N_FC.Value;
            }
            set
            {
                // The cast truncates toward zero, so 1000.7 is stored and read back as 1000.
                this.N_FC.Value = (short)value;
                this.NotifyPropertyChanged("FC");
            }
        }

        public float Gain
        {
            get
            {
                return (float)this.N_Gain.Value / 100f;
            }
            set
            {
                // Scales to hundredths and truncates, so 3.456 is stored as 345 and read back as
                // 3.45.
                this.N_Gain.Value = (short)(value * 100f);
                // Any assignment makes the gain editable, even 0 from ResetParam or a value loaded
                // by FillParams.
                this.IsGainReadOnly = false;
                this.NotifyPropertyChanged("Gain");
            }
        }

        public float GainSend
        {
            get
            {
                return (float)this.N_GainSend.Value / 100f;
            }
            set
            {
                this.N_GainSend.Value = (short)(value * 100f);
                this.NotifyPropertyChanged("GainSend");
            }
        }

        public short NType
        {
            get
            {
                return this.N_Type.Value;
            }
            set
            {
                this.N_Type.Value = value;
                // IsNotManu is recomputed on every write here, and type 2 is the only value that
                // clears it.
                if (value == 2)
                {
                    this.IsNotManu = false;
                }
                else
                {
                    this.IsNotManu = true;
                }
                this.NotifyPropertyChanged("NType");
            }
        }

        public bool IsNotManu
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isNotManu;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.isNotManu = value;
                this.NotifyPropertyChanged("IsNotManu");
            }
        }

        public string Status
        {
            get
            {
                return this.status;
            }
            set
            {
                this.status = value;
                this.NotifyPropertyChanged("Status");
            }
        }

        public bool IsGainReadOnly
        {
            get
            {
                return this.isGainReadOnly;
            }
            set
            {
                this.isGainReadOnly = value;
                this.NotifyPropertyChanged("IsGainReadOnly");
            }
        }

        /// <summary>
        /// Declared here and raised by NotifyPropertyChanged below; the NotifyValue handlers
        /// forward into it.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyPropertyChanged(string propertyName)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public override void ResetParam()
        {
            this.Gain = 0f;
            this.FC = 0.0;
            // Must follow the Gain assignment, because the Gain setter has just set this to false.
            this.IsGainReadOnly = true;
        }

        public ChanAFC clone()
        {
            ChanAFC copy = new ChanAFC();
            copy.FC = this.FC;
            copy.Gain = this.Gain;
            // Assigned after Gain for the same reason as in ResetParam, so the copy keeps this
            // instance's flag.
            copy.IsGainReadOnly = this.IsGainReadOnly;
            copy.Status = this.Status;
            return copy;
        }

        public override object FillAudioStruct()
        {
            return null;
        }

        public override void FillParams(object Aud_struct)
        {
            flt_group group = (flt_group)Aud_struct;
            // Gain and FC are taken from the struct only for type 2, and for other types they keep
            // their current values. The struct gain is already in hundredths, so 350 becomes 3.5
            // and is stored back as 350.
            if (group.type == 2)
            {
                this.Gain = (float)group.gain / 100f;
                this.FC = (double)group.fc;
            }
            // Set last so that IsNotManu reflects the loaded type.
            this.NType = group.type;
        }

        public ChanAFC()
        {
            this.N_Type = new NotifyValue<short>();
            this.N_FC = new NotifyValue<short>();
            this.N_Gain = new NotifyValue<short>();
            this.N_GainSend = new NotifyValue<short>();
            this.isNotManu = true;
            this.N_FC.PropertyChanged += new PropertyChangedEventHandler(this.N_FC_PropertyChanged);
            this.N_Gain.PropertyChanged += new PropertyChangedEventHandler(this.N_Gain_PropertyChanged);
            this.N_Type.PropertyChanged += new PropertyChangedEventHandler(this.N_Type_PropertyChanged);
        }

        /// <summary>
        /// Raises NType only. A change written straight into N_Type does not update IsNotManu,
        /// because only the NType setter recomputes it.
        /// </summary>
        private void N_Type_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged("NType");
        }

        private void N_Gain_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged("Gain");
        }

        private void N_FC_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged("FC");
        }
	}
}
