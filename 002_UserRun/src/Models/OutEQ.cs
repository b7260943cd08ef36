/*
 * Holds a multi-band output equalizer, made of a list of EQSection bands plus a master switch, and
 * keeps it in step with a tag_eq device structure. InitParam, or a new Nsection, builds the bands.
 * Each band gets its limits and a start frequency, and its four values are hooked to
 * Param_PropertyChanged, which rebuilds FilterStr and may force BypassAll. FillAudioStruct packs
 * the bands and the master switch for sending, and FillParams unpacks a received structure on the
 * UI dispatcher. Copy and Paste move band values and the master switch between instances by list
 * position.
 */
using cOpen.Protocol.DataStructs;
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Text;
using System.Windows;

namespace UserRun.Models
{
    [RelaType(typeof(tag_eq))]
    public class OutEQ : BaseParam
    {
        #region 成员变量
        /// <summary>
        /// Holds the inverse of BypassAll: BypassAll true stores false here, and FillAudioStruct
        /// then sends 0.
        /// </summary>
        [Compile(StructFieldIndex = 1, ObjectFileName = "总开关", ObjectFileName_En = "Active All")]
        public NotifyValue<bool> N_BypassAll = new NotifyValue<bool>();
        /// <summary>
        /// Number of bands InitEQSection builds. It must stay at or below 16, the length of the
        /// start-frequency table, or the build loop reads past that table.
        /// </summary>
        short nsection = 8;
        /// <summary>
        /// When true, Param_PropertyChanged does nothing, so band edits neither rebuild FilterStr
        /// nor force BypassAll.
        /// </summary>
        public bool NoNotify = false; // 不发通知
        ObservableCollection<EQSection> eqSections = new ObservableCollection<EQSection>();
        string filterStr;
        #endregion
        #region 序列化成员

        /// <summary>EQ的段数</summary>
        public short Nsection
        {
            get => nsection;
            set
            {
                nsection = value;
                // Changing the count discards every band and builds new ones with start defaults,
                // so per-band values set earlier are lost.
                InitEQSection();
            }
        }

        /// <summary>每个段的参数</summary>
        [Compile]
        public ObservableCollection<EQSection> EQSections
        {

            get { return eqSections; }
            // A collection assigned here is not hooked to Param_PropertyChanged; only bands built
            // by InitEQSection report their changes.
            set { eqSections = value; }
        }

        /// <summary>全局开关</summary>
        public bool BypassAll
        {
            // Inverted view of N_BypassAll. Writing it does not reach Param_PropertyChanged,
            // because N_BypassAll is hooked only to N_BypassAll_PropertyChanged.
            get { return !N_BypassAll.Value; }
            set
            {
                N_BypassAll.Value = !value;
                NotifyPropertyChanged("BypassAll");
            }
        }

        /// <summary>滤波器的字符串</summary>
        public string FilterStr
        {
            get { return filterStr; }
            set
            {
                filterStr = value;
                NotifyPropertyChanged("FilterStr");
            }
        }

        #endregion
        #region 构造

        /// <summary>类构造方法</summary>
        public OutEQ()
        {
        }
        #endregion

        #region 初始化

        /// <summary>初始化</summary>
        public override void InitParam()
        {
            InitEQSection();

            // Runs after the bands are built, so the master switch ends with BypassAll true, which
            // stores N_BypassAll false.
            BypassAll = true;
        }

        #endregion

        #region 重置参数
        /// <summary>重置参数</summary>
        public override void ResetParam()
        {
            BypassAll = true;
            ResetEQSectionParam();
        }

        #endregion

        #region 处理变化函数

        /// <summary>滤波器参数变化后的处理方法</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Param_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!NoNotify)
            {
                // Joins every band, not just the sender, as freq,gain,q,flag with bands separated
                // by semicolons. For example, two active bands give "50,0,2,1;62.953,0,2,1".
                StringBuilder sb = new StringBuilder();
                foreach (var item in eqSections)
                {
                    sb.Append(item.Freq.ToString());
                    sb.Append(",");
                    sb.Append(item.Gain.ToString());
                    sb.Append(",");
                    sb.Append(item.Q.ToString());
                    sb.Append(",");
                    // Bypassed bands write this fixed text in place of the flag, and active bands
                    // write 1.
                    sb.Append(item.Bypass ? "MelnoNia#12 & MelnoNia#13" : "1"); // 对应下面的Bypass
                    sb.Append(";");
                }
                // Drops the trailing semicolon. With no bands the string stays empty and nothing
                // is removed.
                if (sb.Length > 0)
                {
                    sb.Remove(sb.Length - 1, 1);
                }

                FilterStr = sb.ToString();
                // BypassAll is forced true after a change from any non-bool value, or from a bool
                // value whose new value is false. Only a bool turning true leaves the master
                // switch as it was.
                if (sender is NotifyValue<Boolean> v && !v.NewValue)
                {

                    BypassAll = true;
                }
                else if (!(sender is NotifyValue<Boolean>))
                {
                    BypassAll = true;
                }
            }
        }

        #endregion

        #region 初始化段参数
        /// <summary>初始化段参数</summary>
        private void InitEQSection()
        {
            EQSections.Clear();
            // Start frequencies indexed by band number, so band 0 starts at 50.0 and band 7 at
            // 250.77.
            var freqs = new double[] { 50.0, 62.953, 79.261, 99.794, 125.65, 158.2, 199.18, 250.77, 315.74, 397.53, 500.52, 630.18, 793.43, 998.97, 1257.8, 1583.6 };
            for (int i = 0; i < Nsection; i++)
            {
                EQSection section = new EQSection();
                // All four values of each band report to the same handler, which rereads the whole
                // list on any change.
                section.N_Gain.PropertyChanged += Param_PropertyChanged;
                section.N_Freq.PropertyChanged += Param_PropertyChanged;
                section.N_Q.PropertyChanged += Param_PropertyChanged;
                section.N_Bypass.PropertyChanged += Param_PropertyChanged;
                // Limits are set on the raw NotifyValue fields: gain spans -2400 to 1800 and Q
                // spans 2 to 5000, in those raw units.
                section.N_Gain.Max = 1800;
                section.N_Gain.Min = -2400;
                section.N_Freq.Min = 20;
                section.N_Freq.Max = 20000;
                section.Freq = freqs[i];

                section.N_Q.Min = 2;
                section.N_Q.Max = 5000;
                section.N_Q.Value = 2f;
                section.EQTypeVisibility = Visibility.Collapsed;
                EQSections.Add(section);
            }
            // Relays raw N_BypassAll changes as a BypassAll notice, so bindings on the inverted
            // property also refresh.
            N_BypassAll.PropertyChanged += N_BypassAll_PropertyChanged;
        }

        private void N_BypassAll_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged("BypassAll");
        }

        #endregion

        #region 重置段参数
        /// <summary>重置段参数</summary>
        private void ResetEQSectionParam()
        {
            // Loops to Nsection rather than to the list count, so the list must hold at least
            // Nsection bands.
            for (int i = 0; i < Nsection; i++)
            {
                EQSections[i].ResetParam();
            }
        }
        #endregion

        #region 后续添加的函数

        /// <summary>
        /// 填参数
        /// </summary>
        public override object FillAudioStruct()
        {
            var aud_struct = new tag_eq(0);
            // Stored inverted: BypassAll true sends 0 and false sends 1.
            aud_struct.bypassall = (short)(BypassAll ? 0 : 1);
            // The count is taken from the live list, so it matches the number of entries the loop
            // below writes.
            aud_struct.nsection = (short)EQSections.Count();
            for (int i = 0; i < EQSections.Count; i++)
            {
                aud_struct.eqAttr[i] = (eq_attr)eqSections[i].FillAudioStruct();
            }
            return aud_struct;
        }

        /// <summary>
        /// 接收服务器的值，填进结构体
        /// </summary>
        /// <param name="Aud_struct"></param>
        public override void FillParams(object Aud_struct)
        {
            // The work is queued on the UI dispatcher and runs after this method returns, so the
            // bound collection is changed on the thread that owns it.
            Application.Current.Dispatcher.BeginInvoke((Action)(() =>
            {
                var aud_struct = (tag_eq)Aud_struct;
                int i = 0;
                foreach (var section in eqSections)
                {
                    // Entry i of the received array goes to band i. The list length decides how
                    // many entries are read.
                    section.FillParams(aud_struct.eqAttr[i]);
                    i++;
                }
                // Nonzero bypassall gives BypassAll false and zero gives true, the reverse of
                // FillAudioStruct.
                BypassAll = aud_struct.bypassall != 0 ? false : true;
            }));
        }
        #endregion
        #region 复制粘贴
        /// <summary>
        /// 复制
        /// </summary>
        /// <returns></returns>
        public override BaseParam Copy()
        {
            OutEQ outEQ = new OutEQ();

            int i = 0;
            foreach (EQSection eqSection in EQSections)
            {
                outEQ.EQSections[i].Freq = eqSection.Freq;
                outEQ.EQSections[i].Gain = eqSection.Gain;
                outEQ.EQSections[i].Q = eqSection.Q;
                outEQ.EQSections[i].Bypass = eqSection.Bypass;
                i++;
            }
            // Set after the bands, so any BypassAll forced by band change notices is replaced by
            // the source value.
            outEQ.BypassAll = BypassAll;

            return outEQ;
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="param"></param>
        public override void Paste(BaseParam param)
        {
            if (param is OutEQ outEQ)
            {
                int i = 0;
                // The source list length drives the loop, and values are matched purely by
                // position.
                foreach (EQSection eqSection in outEQ.EQSections)
                {
                    EQSections[i].Freq = eqSection.Freq;
                    EQSections[i].Gain = eqSection.Gain;
                    EQSections[i].Q = eqSection.Q;
                    EQSections[i].Bypass = eqSection.Bypass;
                    i++;
                }
                // Assigned last for the same reason as in Copy: band writes may have forced
                // BypassAll true.
                BypassAll = outEQ.BypassAll;
            }
        }
        #endregion
    }
}
