/*
 * Holds a bank of equalizer sections plus a master on/off flag, and converts them to and from a
 * tag_eq record. EQSecFillup builds the sections, giving each one its ranges and starting
 * frequency and subscribing Section_PropertyChanged to each of its stored values. Unless NoNotify
 * is set, that handler rebuilds the FilterStr summary and turns BypassAll on after section edits.
 * FillAudioStruct and FillParams move data between the sections and tag_eq, with FillParams
 * running on the UI dispatcher. Copy and Paste transfer section settings between instances by
 * index.
 */
using cOpen.Protocol;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows;
using cOpen.Protocol.DataStructs;

namespace UserRun.Models
{
    [RelaType(typeof(tag_eq))]
    public class InEQ : BaseParam
    {
        /// <summary>
        /// Stored inverted like a section's N_Bypass: BypassAll true keeps false here, and
        /// FillAudioStruct sends 0 for it.
        /// </summary>
        [Compile(StructFieldIndex = 1  ,ObjectFileName_En="Active All",ObjectFileName="总开关")]
        public NotifyValue<bool> N_BypassAll = new NotifyValue<bool>();
        /// <summary>
        /// Starts at 8. Setting it rebuilds the whole collection through EQSecFillup, which
        /// discards any existing section settings.
        /// </summary>
        private Int16 _Nsection = 8;
        public Int16 Nsection
        {
            get
            {
                return _Nsection;
            }
            set
            {
                _Nsection = value;

                         EQSecFillup();
            }
        }
        private ObservableCollection<EQSection> _EQSections = new ObservableCollection<EQSection>();
        [Compile]
        public ObservableCollection<EQSection> EQSections
        {
            get
            {
                return _EQSections;
            }
            set
            {
                _EQSections = value;
            }
        }
        public bool BypassAll
        {
            get
            {
                return !N_BypassAll.Value;
            }
            set
            {
                N_BypassAll.Value = !value;
                NotifyPropertyChanged("BypassAll");
            }
        }

        private string _filterString;

        public string FilterStr
        {
            get { return _filterString; }
            set { _filterString = value;
            NotifyPropertyChanged("FilterStr");
            }
        }

        /// <summary>
        /// While true, section edits neither rebuild FilterStr nor change BypassAll.
        /// </summary>
        public bool NoNotify = false;
        /// <summary>
        /// The collection starts empty and is filled only here or by setting Nsection, so this must
        /// run before the sections are read.
        /// </summary>
        public override void InitParam()
        {
            EQSecFillup();
            BypassAll = true;
        }

        private void Section_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!NoNotify)
            {
                // Writes one entry per section as frequency, gain, Q, t or f for Bypass, and the
                // type number, with entries joined by semicolons; two fresh sections could give
                // 50,0,0.02,t,3;62,0,0.02,t,3 if their type number were 3.
                StringBuilder tempBuilder = new StringBuilder();
                foreach (EQSection section in _EQSections)
                {
                    tempBuilder.Append(section.Freq.ToString());
                    tempBuilder.Append(",");
                    tempBuilder.Append(section.Gain.ToString());
                    tempBuilder.Append(",");
                    tempBuilder.Append(section.Q.ToString());
                    tempBuilder.Append(",");
                    tempBuilder.Append(section.Bypass ? "t" : "f");
                    tempBuilder.Append(",");
                    tempBuilder.Append(((Int16)section.EQType).ToString());
                    tempBuilder.Append(";");
                }
                // Drops the trailing semicolon; an empty collection leaves an empty string.
                if (tempBuilder.Length > 0) tempBuilder.Remove(tempBuilder.Length - 1, 1);
                FilterStr = tempBuilder.ToString();

                // Of the subscribed values only N_Bypass is a NotifyValue<bool>. Its NewValue
                // false means the section's Bypass became true, and only that case turns BypassAll
                // on. Gain, frequency, Q and type changes arrive with another sender and turn it
                // on unconditionally.
                NotifyValue<bool> temp = sender as NotifyValue<bool>;
                if (temp != null)
                {
                    if (temp.NewValue == false) BypassAll = true;
                }
                else
                {
                    BypassAll = true;
                }
            }

        } 
        private void EQSecFillup()
        {
            EQSections.Clear();
            // Sixteen starting frequencies, one per section index; the loop reads the first
            // Nsection entries.
            double[] tempfloats = new double[] { 50, 62.953, 79.261, 99.794, 125.65, 158.2, 199.18, 250.77, 315.74, 397.53, 500.52, 630.18, 793.43, 998.97, 1257.8, 1583.6 };
            for (int i = 0; i < Nsection; i++)
            {
                EQSection tempsection = new EQSection();
                tempsection.N_Gain.PropertyChanged += Section_PropertyChanged;
                tempsection.N_Freq.PropertyChanged += Section_PropertyChanged;
                tempsection.N_Q.PropertyChanged += Section_PropertyChanged;
                tempsection.N_Bypass.PropertyChanged += Section_PropertyChanged;
                tempsection.N_EQType.PropertyChanged += Section_PropertyChanged;

                // Limits are in stored units: gain -2400 to 1800 reads as -24 to 18 through Gain,
                // and Q 2 to 5000 reads as 0.02 to 50 through Q.
                tempsection.N_Gain.Max = 1800;
                tempsection.N_Gain.Min = -2400;
                tempsection.N_Freq.Min = 20;
                tempsection.N_Freq.Max = 20000;
                // Freq truncates to whole hertz, so the second section starts at 62.
                tempsection.Freq = tempfloats[i];
                tempsection.N_Q.Min = 2;
                tempsection.N_Q.Max = 5000;
                // Starts Q at its stored minimum, which reads as 0.02 through Q.
                tempsection.N_Q.Value = 2;
                tempsection.N_EQType.Value = (Int16)Enum_EQType.EQALLPASS;
                this.EQSections.Add(tempsection);
            }
            this.N_BypassAll.PropertyChanged += (a, b) =>
            {
                NotifyPropertyChanged("BypassAll");
            };
        }
        public override void ResetParam()
        {
            // Sets the master flag, then resets each of the first Nsection sections to gain 0, Q
            // 20 and Bypass true.
            BypassAll = true;
            ResetSections();
        }

        private void ResetSections()
        {
            for (int i = 0; i < Nsection; i++)
            {
                EQSections[i].ResetParam();
            }
        }

        public override object FillAudioStruct()
        {

            // nsection reports the actual collection size, and each section fills eqAttr at its
            // own index, so eqAttr needs room for every section.
            var tag = new tag_eq(0);
            tag.bypassall = (Int16)(BypassAll== true ? 0 : 1);
            tag.nsection = (Int16)(EQSections.Count());
            for (int i = 0; i < EQSections.Count; i++)
            {
                tag.eqAttr[i] = (eq_attr)_EQSections[i].FillAudioStruct();
            }
            return tag;

        }
        public override void FillParams(object Aud_struct)
        {
            // Queued on the UI dispatcher, so the values are applied after this method returns and
            // on the thread that bound controls use.
            Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    tag_eq h_eq = (tag_eq)Aud_struct;
                    int i = 0;
                    // Pairs sections with eqAttr by position, so the record must hold at least as
                    // many entries as there are sections.
                    foreach (EQSection item in _EQSections)
                    {
                        item.FillParams(h_eq.eqAttr[i]);
                        i++;
                    }

                    // Set last because each section change routed through Section_PropertyChanged
                    // turns BypassAll on.
                    BypassAll = h_eq.bypassall == 0;
                }));
          
        }
        public override BaseParam Copy()
        {
            InEQ newEQ = new InEQ();
            // Setting Nsection already builds the sections; InitParam then builds them again and
            // sets BypassAll true.
            newEQ.Nsection = Nsection;
            newEQ.InitParam();
            int i = 0;
            foreach (var item in EQSections)
            {
                newEQ.EQSections[i].Freq = item.Freq;
                newEQ.EQSections[i].Gain = item.Gain;
                newEQ.EQSections[i].Q = item.Q;
                // Bypass is copied after frequency, gain and Q because their changes force it to
                // true. The filter type keeps the value set by fill-up.
                newEQ.EQSections[i].Bypass = item.Bypass;
                i++;
            }
            // Copied last so that it replaces the value turned on by the section edits above.
            newEQ.BypassAll = BypassAll;
            return newEQ;
        }
        public override void Paste(BaseParam param)
        {
            // Anything other than an InEQ is ignored. Sections are matched by index, so this
            // instance needs at least as many sections as the source; as in Copy, Bypass and then
            // BypassAll are written last.
            InEQ neweq = param as InEQ;
            if (neweq != null)
            {
                int i = 0;
                foreach (var item in neweq.EQSections)
                {
                    EQSections[i].Freq = item.Freq;
                    EQSections[i].Gain = item.Gain;
                    EQSections[i].Q = item.Q;
                    EQSections[i].Bypass = item.Bypass;
                    i++;
                }
                BypassAll = neweq.BypassAll;
            }
        }

    }
}
