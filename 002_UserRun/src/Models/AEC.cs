/*
 * Keeps the settings of the AEC block as two observable values, an on/off flag and a level, and
 * converts them to and from the tag_aec struct. The flag is held inverted: Bypass reads as the
 * negation of N_Bypass. Both the property setters and the change handlers on the NotifyValue
 * fields raise PropertyChanged under the public names Bypass and Mode, so bindings see a change
 * made through either path.
 */
using cOpen.Common;
using cOpen.Protocol.DataStructs;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace UserRun.Models
{
    [RelaType(typeof(tag_aec))]
	public class AEC : BaseParam
	{
        /// <summary>
        /// True here means Bypass is false, so InitParam and ResetParam leave this field at true.
        /// </summary>
        [Compile(StructFieldIndex = 1,
            ObjectFileName_En = "Active",
            ObjectFileName = "开关")]
        public NotifyValue<bool> N_Bypass;

        [Compile(StructFieldIndex = 2,
            ObjectFileName = "等级")]
        public NotifyValue<ushort> N_Mode;

        public bool Bypass
        {
            get
            {
                return !this.N_Bypass.Value;
            }
            set
            {
                this.N_Bypass.Value = !value;
                this.NotifyPropertyChanged("Bypass");
            }
        }

        public ushort Mode
        {
            get
            {
                return this.N_Mode.Value;
            }
            set
            {
                this.N_Mode.Value = value;
                this.NotifyPropertyChanged("Mode");
            }
        }

        public override void InitParam()
        {
            this.Bypass = false;
            this.Mode = 0;
        }

        public override void ResetParam()
        {
            this.Bypass = false;
            this.Mode = 0;
        }

        public override object FillAudioStruct()
        {
            // Writes the struct's bypass word from N_Bypass: Bypass false gives 1, and Bypass true
            // gives 0.
            return new tag_aec(0)
            {
                bypass = (ushort)((!this.Bypass) ? 1 : 0)
            };
        }

        public override void FillParams(object Aud_struct)
        {
            tag_aec data = (tag_aec)Aud_struct;
            // Reverses FillAudioStruct: a bypass word of 0 makes Bypass true, and any nonzero
            // word, not just 1, makes it false.
            this.Bypass = (data.bypass == 0);
            this.Mode = data.mode;
        }

        public AEC()
        {
            this.N_Bypass = new NotifyValue<bool>();
            this.N_Mode = new NotifyValue<ushort>();
            this.N_Bypass.PropertyChanged += new PropertyChangedEventHandler(this.AEC_PropertyChanged);
            this.N_Mode.PropertyChanged += new PropertyChangedEventHandler(this.N_Mode_PropertyChanged);
        }

        private void N_Mode_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged("Mode");
        }

        private void AEC_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.NotifyPropertyChanged("Bypass");
        }

        public override BaseParam Copy()
        {
            AEC copy = new AEC();
            // Copying through the properties inverts the flag twice, so the copy's N_Bypass
            // matches this one's.
            copy.Bypass = this.Bypass;
            copy.Mode = this.Mode;
            return copy;
        }

        public override void Paste(BaseParam param)
        {
            // Anything that is not an AEC, including null, is ignored.
            AEC source = param as AEC;
            if (source != null)
            {
                this.Bypass = source.Bypass;
                this.Mode = source.Mode;
            }
        }
    }
}
