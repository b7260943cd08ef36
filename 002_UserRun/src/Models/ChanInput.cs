/*
 * Holds one DSP input channel's settings for WPF binding. The N_ fields keep raw device values,
 * with gain, gain limits, step and test level in hundredths. Public properties convert these
 * values, clamp gain and raise PropertyChanged. FillParams loads the fields from an input_attr
 * struct and FillAudioStruct builds one back, so the two must agree on scaling and field layout.
 * Gain changes restart a 500 ms timer whose handler rewrites the raw gain, and gain or mute
 * changes raise GroupDataChanged. Copy and paste commands use shared clipboard lists in
 * ParamManagerCollection to move these settings, plus this channel's compressor, EQ, expander, AFC
 * and AGC objects, to another channel.
 */
using SimpleMvvmToolkit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using System.Threading.Tasks;
using System.Windows;

using cOpen.Protocol;
using cOpen.Protocol.DataStructs;

namespace UserRun.Models
{
    //音频输入通道数据类
    [RelaType(typeof(input_attr))]
    public class ChanInput : NotifyData, INotifyPropertyChanged, IChanViewData, IDataErrorInfo
    {
        //增益
        [Compile(StructFieldIndex = 1, ObjectFileName_En = "Gain", ObjectFileName = "增益"
            , DisplayDecimalOffset = 100, type = "gain"
         )]
        public NotifyValue<float> N_Gain;
        //最小增益
        [Compile(StructFieldIndex = 13, ObjectFileName_En = "Min Gain", ObjectFileName = "最小值"
            , DisplayDecimalOffset = 100)]
        public NotifyValue<float> N_MinGain;
        //最大增益
        [Compile(StructFieldIndex = 14, ObjectFileName_En = "Max Gain", ObjectFileName = "最大值"
            , DisplayDecimalOffset = 100)]
        public NotifyValue<float> N_MaxGain;
        //静音
        [Compile(StructFieldIndex = 2, ObjectFileName_En = "Mute", ObjectFileName = "静音", type = "mute")]
        public NotifyValue<bool> N_Mute;
        //幻象供电
        [Compile(StructFieldIndex = 4, ObjectFileName_En = "Phantom", ObjectFileName = "幻像供电")]
        public NotifyValue<bool> N_Phant;
        //反相
        [Compile(StructFieldIndex = 9, ObjectFileName_En = "Phase", ObjectFileName = "反相")]
        public NotifyValue<bool> N_Phase;
        //麦克
        [Compile(StructFieldIndex = 3, ObjectFileName_En = "Mic", ObjectFileName = "麦克")]
        public NotifyValue<short> N_Sensitivity;
        //名称
        [Compile(StructFieldIndex = 8, ObjectFileName = "NONE")]
        public NotifyValue<string> N_Name;
        //信号类型
        [Compile(StructFieldIndex = 5, ObjectFileName_En = "Signal Type", ObjectFileName = "信号类型")]
        public NotifyValue<short> N_Type;
        //频率
        [Compile(StructFieldIndex = 6, ObjectFileName_En = "Frequency", ObjectFileName = "频率")]
        public NotifyValue<short> N_Freq;
        //电平
        [Compile(StructFieldIndex = 7, ObjectFileName_En = "Level", ObjectFileName = "电平"
            , DisplayDecimalOffset = 100)]
        public NotifyValue<short> N_Level;
        //联动
        [Compile(StructFieldIndex = 11, ObjectFileName_En = "Link", ObjectFileName = "联动")]
        public NotifyValue<short> N_Link;
        //步长
        [Compile(DisplayDecimalOffset = 100, StructFieldIndex = 10, ObjectFileName_En = "Step", ObjectFileName = "步长")]
        public NotifyValue<float> N_Step;

        /// <summary>
        /// 增益条宽度
        /// </summary>
        private int _gainWidith;
        /// <summary>
        /// Raises "Width" only when the value really changes, so setting the same width is a no-op.
        /// </summary>
        public int Width
        {
            get { return _gainWidith; }
            set
            {
                if (_gainWidith != value)
                {
                    this._gainWidith = value;
                    this.NotifyPropertyChanged("Width");
                }
            }
        }

        /// <summary>
        /// ChanelVu第一行标签灰色块的高度（该行的所有标签高度统一，取名DisHeight）
        /// </summary>
        private int _disHeight;

        /// <summary>
        /// The setter stores the height without raising PropertyChanged, so a binding sees only the
        /// value present when it first reads it.
        /// </summary>
        public int DisHeight
        {
            get { return _disHeight; }
            set
            {
                _disHeight = value;
            }
        }

        /// <summary>
        /// 是否可见
        /// </summary>
        private Visibility _visible;
        /// <summary>
        /// Notifies only on an actual change, like Width.
        /// </summary>
        public Visibility Visible
        {
            get { return _visible; }
            set
            {
                if (_visible != value)
                {
                    this._visible = value;
                    this.NotifyPropertyChanged("Visible");
                }
            }
        }

        /// <summary>
        /// DSP中Dante是否可见
        /// </summary>
        private Visibility _danteVisibility;
        /// <summary>
        /// Before notifying, sets ReverseDanteVisibility to the opposite value: Visible gives
        /// Hidden, and Hidden or Collapsed gives Visible. The constructor sets both backing fields
        /// directly to Hidden and Visible, so they start in the same paired state.
        /// </summary>
        public Visibility DanteVisibility
        {
            get { return _danteVisibility; }
            set
            {
                if (_danteVisibility != value)
                {
                    this._danteVisibility = value;
                    this.ReverseDanteVisibility = (value == Visibility.Visible) ? Visibility.Hidden : Visibility.Visible;
                    this.NotifyPropertyChanged("DanteVisibility");
                }
            }
        }

        /// <summary>
        /// Complement of DanteVisibility, normally written through that setter; its own setter is
        /// public and only notifies on change.
        /// </summary>
        private Visibility _reverseDanteVisibility;
        public Visibility ReverseDanteVisibility
        {
            get { return _reverseDanteVisibility; }
            set
            {
                if (_reverseDanteVisibility != value)
                {
                    this._reverseDanteVisibility = value;
                    this.NotifyPropertyChanged("ReverseDanteVisibility");
                }
            }
        }

        //link按钮是否可见
        private Visibility _linkVisibility;
        /// <summary>
        /// LinkVisible, LeftMarkVisivility and RightMarkVisivility notify on every set, even when
        /// the value is unchanged, unlike Visible.
        /// </summary>
        public Visibility LinkVisible
        {
            get { return _linkVisibility; }
            set
            {
                _linkVisibility = value;
                this.NotifyPropertyChanged("LinkVisible");
            }
        }

        //组左分割线是否可见
        private Visibility _leftMarkVisivility;
        public Visibility LeftMarkVisivility
        {
            get { return _leftMarkVisivility; }
            set
            {
                _leftMarkVisivility = value;
                this.NotifyPropertyChanged("LeftMarkVisivility");
            }
        }

        //组右分割线是否可见
        private Visibility _rightMarkVisivility;
        public Visibility RightMarkVisivility
        {
            get { return _rightMarkVisivility; }
            set
            {
                _rightMarkVisivility = value;
                this.NotifyPropertyChanged("RightMarkVisivility");
            }
        }

        /// <summary>
        /// Writes through to N_Phase. The N_Phase handler wired in the constructor also raises
        /// "Phase", so one change can notify twice.
        /// </summary>
        public bool Phase
        {
            get { return N_Phase.Value; }
            set
            {
                N_Phase.Value = value;
                this.NotifyPropertyChanged("Phase");
            }
        }
        /// <summary>
        /// 是否联动
        /// </summary>
        public bool Link
        {
            // Only a raw value of exactly 1 counts as linked; 0 or any other number reads false.
            // The setter writes only 1 or 0.
            get { return N_Link.Value == 1 ? true : false; }
            set
            {
                this.N_Link.Value = (short)(value ? 1 : 0);
                this.NotifyPropertyChanged("Link");
            }
        }

        /// <summary>
        /// 当前在整个dsp输入通道中的通道号
        /// </summary>
        public int ChanIndex
        {
            // Zero-based index. The setter keeps ChanIndexDis one higher, so 0 gives 1. The index
            // also builds the default name in ChanName and selects this channel's entries in
            // DspParamDic during copy and paste.
            get { return _chanIndex; }
            set
            {
                _chanIndex = value;
                this.ChanIndexDis = value + 1;
                this.NotifyPropertyChanged("ChanIndex");
            }
        }

        /// <summary>
        /// 当前在显示列表中的序号
        /// </summary>
        private int _chanIndexDis;
        public int ChanIndexDis
        {
            get { return _chanIndexDis; }
            set
            {
                if (_chanIndexDis != value)
                {
                    _chanIndexDis = value;
                    this.NotifyPropertyChanged("ChanIndexDis");
                }
            }
        }

        private int _chanIndex;
        /// <summary>
        /// -1 means the channel is not grouped; the Gain setter takes its group path only when this
        /// is 0 or more.
        /// </summary>
        public int GroupIndex = -1;//组索引

        public string ChanName
        {
            get
            {
                return N_Name.Value;
            }

            // Length is counted in UTF-8 bytes, not characters, because FillAudioStruct copies
            // these bytes into the struct's name array. "Mic1" is 4 bytes and is accepted. Five
            // CJK characters take 15 bytes and are accepted; six take 18 and are refused, leaving
            // the name, CheckChanName and all notifications untouched.
            set
            {
                if (Encoding.UTF8.GetByteCount(value) > 15)//注意，界面文本框有输入字符数的相应控制，但是传进来的还是需要判断
                {
                    ;
                }
                else
                {
                    // An empty name falls back to a default built from ChanIndex; ChanIndex 2
                    // gives "ch3". FillParams relies on this when the device name starts with a
                    // NUL byte.
                    if (string.IsNullOrEmpty(value))
                    {
                        value = "ch" + (ChanIndex + 1).ToString();
                    }
                    N_Name.Value = value;
                    // Mirrors the accepted name into the validation copy and notifies both, so the
                    // text box and the stored name stay in step.
                    m_ChkChanName = value;
                    this.NotifyPropertyChanged("ChanName");
                    this.NotifyPropertyChanged("CheckChanName");
                }
            }
        }

        //检测界面上的通道名称
        private string m_ChkChanName = string.Empty;
        /// <summary>
        /// Copy of the name that faces the text box. Unlike ChanName, it accepts any text; the
        /// indexer below then reports an over-long entry that ChanName would silently refuse.
        /// </summary>
        public string CheckChanName
        {
            get { return m_ChkChanName; }
            set
            {
                m_ChkChanName = value;
                this.NotifyPropertyChanged("CheckChanName");
            }
        }

        #region INotifyDataError成员

        /// <summary>
        /// 通用错误信息
        /// </summary>
        public string Error
        {
            // No object-level error is ever reported; validation is per property through the
            // indexer.
            get { return string.Empty; }
        }

        /// <summary>
        /// 字段错误信息
        /// </summary>
        /// <param name="columnName">字段名称</param>
        /// <returns>错误信息</returns>
        public string this[string columnName]
        {
            // Only "CheckChanName" is checked, against the same 15-byte UTF-8 limit as the
            // ChanName setter. Every other name returns an empty string, which IDataErrorInfo
            // treats as valid.
            get
            {
                string error = string.Empty;
                if (columnName == "CheckChanName")
                {
                    if (Encoding.UTF8.GetByteCount(CheckChanName) > 15)
                    {
                        error = "增益(最小值小于最大值,名称按下，超出15字节)";
                    }
                }
                return error;
            }
        }

        #endregion

        /// <summary>
        /// 增益  正负36之间的值
        /// </summary>
        public float Gain
        {
            //双精度的小数点数是48位导致 0.1 加10次不等于1
            get { return N_Gain.Value / 100.0F; }
            // Clamps to the range MinGain to MaxGain in dB, then compares the raw hundredths so
            // only real changes go on. With MaxGain at 12, setting 15 becomes 12 and is stored as
            // 1200. Setting 3.5 stores 350, and setting 3.5 again does nothing.
            set
            {
                if (value > MaxGain)
                {
                    value = MaxGain;
                }
                else if (value < MinGain)
                {
                    value = MinGain;
                }
                if (!object.Equals(N_Gain.Value, value * 100.0F))
                {
                    // A grouped channel writes the raw gain while its device manager's
                    // IsGroupValueChanged flag is true, and resets the flag right after. The
                    // manager is looked up by DevIP, so an entry for this device must exist. An
                    // ungrouped channel writes directly.
                    if (GroupIndex >= 0)
                    {
                        ParamManagerCollection.DicParamManager[this.DevIP].IsGroupValueChanged = true;
                        N_Gain.Value = value * 100.0F;
                        ParamManagerCollection.DicParamManager[this.DevIP].IsGroupValueChanged = false;
                    }
                    else
                    {
                        this.N_Gain.Value = value * 100.0F;
                    }
                    // Keeps the latest raw gain for the timer. Restarting the timer on every
                    // change means its handler runs once, 500 ms after the last change of a burst
                    // such as a slider drag.
                    this._gain = value * 100.0F;
                    timergain.Stop();
                    timergain.Start();//计时器
                    this.NotifyPropertyChanged("Gain");

                    // Every real gain change raises the "VolInChan" tag to group listeners; Mute
                    // uses "SetInMute" on the same event.
                    if (GroupDataChanged != null)
                    {
                        NetEventArgs arg1 = new NetEventArgs();
                        arg1.obj = "VolInChan";
                        GroupDataChanged(this, arg1);
                    }
                }
            }
        }

        /// <summary>
        /// Raw hundredths written by the Gain setter and read only by OnTimerGain.
        /// </summary>
        private float _gain;//增益暂存，每次相同则调节一次增益
        /// <summary>
        /// Runs on a System.Timers thread once the interval has elapsed, then waits another 100 ms.
        /// It writes the stored raw gain minus 0.01 straight into N_Gain, bypassing the clamp and
        /// GroupDataChanged, and stops the timer. For example, Gain 3.5 stores 350, so N_Gain
        /// becomes 349.99, which Gain then reads as 3.4999.
        /// </summary>
        private async void OnTimerGain(object sender, System.Timers.ElapsedEventArgs e)
        {
            await Task.Delay(100);
            float f = _gain - 0.01f;
            N_Gain.Value = f;//微调减，这样使增益值正确
            timergain.Stop();
        }

        /// <summary>
        /// Raised by the Gain and Mute setters, which pass a tag in NetEventArgs.obj; both check
        /// for null before raising.
        /// </summary>
        public event EventHandler<NetEventArgs> GroupDataChanged;//更改组数据事件


        /// <summary>
        /// 当前通道增益的最小值（多通道绑定时，所有绑定通道的增益应该同步）
        /// </summary>
        public float MinGain
        {
            // 暂时无限制（改为从设备上面读取），存在误差！ -72
            get { return N_MinGain.Value / 100.0F; }
            // Lifts the current gain to the new minimum before storing the limit, so that Gain
            // assignment is clamped against the old limits. Example: the limits are -72 to 12, the
            // gain is -20 and the new minimum is -10. Gain becomes -10, which is inside the old
            // range, and N_MinGain then becomes -1000.
            set
            {
                //当最小增益值更新时，当前增益最小于现在的最小值，则当前增益等于最小增益
                //增加的屏蔽，因为需要统一界面上的增益值
                //2013-12-26
                if (this.Gain < value)
                {
                    this.Gain = value;
                }
                // Also notifies GainLimitStr, whose text depends on both limits.
                this.N_MinGain.Value = value * 100.0F;
                this.NotifyPropertyChanged("MinGain");
                this.NotifyPropertyChanged("GainLimitStr");
            }
        }//绑定的通道最小的增益

        /// <summary>
        /// 当前通道增益的最大值
        /// </summary>
        public float MaxGain
        {
            //无限制（改为从设备上面读取），存在误差！ 36
            get { return N_MaxGain.Value / 100.0F; }
            // Unlike MinGain, this stores the limit first, so the Gain assignment below is clamped
            // against the new maximum. Example: the maximum drops from 12 to 6 with the gain at 9.
            // N_MaxGain becomes 600, then Gain becomes 6 and is stored as 600.
            set
            {
                N_MaxGain.Value = value * 100.0F;
                if (this.Gain > value)
                {
                    this.Gain = value;
                }
                this.NotifyPropertyChanged("MaxGain");
                this.NotifyPropertyChanged("GainLimitStr");
            }
        }//绑定的通道最大的增益

        /// <summary>
        /// Rebuilt on every read from two localized strings and both limits, formatted with two
        /// decimals in the invariant culture, so the separator is always a dot. Both resource keys
        /// must exist in the application resources, because TryFindResource returns null for a
        /// missing key and ToString is then called on it. The MinGain and MaxGain setters notify
        /// this name.
        /// </summary>
        public string GainLimitStr
        {
            get
            {
                string minLabel = Application.Current.TryFindResource("M_IP_GainMinValue").ToString();
                string maxLabel = Application.Current.TryFindResource("M_IP_GainMaxValue").ToString();
                return maxLabel + ": " + MinGain.ToString("0.00", CultureInfo.InvariantCulture) + " ~ " + minLabel + ": " + MaxGain.ToString("0.00", CultureInfo.InvariantCulture);
            }
        }//增益值范围根据多语言动态改变


        /// <summary>
        /// Raw hundredths with no clamp and no notification; a step of 0.5 stores 50.
        /// </summary>
        public float Step
        {
            get { return N_Step.Value / 100.0F; }
            set
            {
                this.N_Step.Value = value * 100.0F;
            }
        }

        /// <summary>
        /// 静音
        /// </summary>
        public bool Mute
        {
            // Notifies and raises GroupDataChanged with "SetInMute" on every set, even when the
            // value is unchanged.
            get { return N_Mute.Value; }
            set
            {
                this.N_Mute.Value = value;
                this.NotifyPropertyChanged("Mute");
                if (GroupDataChanged != null)
                {
                    NetEventArgs arg1 = new NetEventArgs();
                    arg1.obj = "SetInMute";
                    GroupDataChanged(this, arg1);
                }
            }
        }


        /// <summary>
        /// 幻象供电
        /// </summary>
        public bool Phant
        {
            // Stores the flag and notifies; N_Phant's own handler also raises "Phant".
            get { return N_Phant.Value; }
            set
            {
                this.N_Phant.Value = value;
                this.NotifyPropertyChanged("Phant");
            }
        }

        /// <summary>
        /// 当前的麦克风灵敏度（0：高灵敏度  1:低灵敏度  2：线路输入）
        /// </summary>
        public short Sensitivity
        {
            // Stores the raw value, then sets the matching Sen flag true, which writes the same
            // value again. Values outside 0 to 5 are stored, but every Sen flag then reads false.
            // All seven names are notified, so radio buttons bound to Sen0 through Sen5 refresh
            // together. The setter accepts six values, more than the summary lists.
            get { return this.N_Sensitivity.Value; }
            set
            {
                this.N_Sensitivity.Value = value;

                switch (value)
                {
                    case 0:
                        Sen0 = true;
                        break;
                    case 1:
                        Sen1 = true;
                        break;
                    case 2:
                        Sen2 = true;
                        break;
                    case 3:
                        Sen3 = true;
                        break;
                    case 4:
                        Sen4 = true;
                        break;
                    case 5:
                        Sen5 = true;
                        break;
                    default:
                        break;
                }
                this.NotifyPropertyChanged("Sensitivity");
                this.NotifyPropertyChanged("Sen0");
                this.NotifyPropertyChanged("Sen1");
                this.NotifyPropertyChanged("Sen2");
                this.NotifyPropertyChanged("Sen3");
                this.NotifyPropertyChanged("Sen4");
                this.NotifyPropertyChanged("Sen5");
            }
        }

        /// <summary>
        /// 麦克风灵敏度_0
        /// </summary>
        public bool Sen0
        {
            // The Sen flags act as radio-button bindings. Each getter compares the raw value, and
            // each setter writes only on true. Setting a flag to false leaves the value alone,
            // because the button being checked writes the replacement.
            get { return N_Sensitivity.Value == (short)0; }
            set
            {
                if (value)
                {
                    N_Sensitivity.Value = 0;
                }
                this.NotifyPropertyChanged("Sen0");
            }
        }

        /// <summary>
        /// 麦克风灵敏度_1
        /// </summary>
        public bool Sen1
        {
            // Same pattern as Sen0, for raw value 1.
            get { return N_Sensitivity.Value == (short)1; }
            set
            {
                if (value)
                {
                    N_Sensitivity.Value = 1;
                }
                this.NotifyPropertyChanged("Sen1");
            }
        }

        /// <summary>
        /// 麦克风灵敏度_2
        /// </summary>
        public bool Sen2
        {
            // Same pattern, for raw value 2.
            get { return N_Sensitivity.Value == (short)2; }
            set
            {
                if (value)
                {
                    N_Sensitivity.Value = 2;
                }
                this.NotifyPropertyChanged("Sen2");
            }
        }

        /// <summary>
        /// 麦克风灵敏度_3
        /// </summary>
        public bool Sen3
        {
            // Same pattern, for raw value 3.
            get { return N_Sensitivity.Value == (short)3; }
            set
            {
                if (value)
                {
                    N_Sensitivity.Value = 3;
                }
                this.NotifyPropertyChanged("Sen3");
            }
        }

        /// <summary>
        /// 麦克风灵敏度_4
        /// </summary>
        public bool Sen4
        {
            // Same pattern, for raw value 4.
            get { return N_Sensitivity.Value == (short)4; }
            set
            {
                if (value)
                {
                    N_Sensitivity.Value = 4;
                }
                this.NotifyPropertyChanged("Sen4");
            }
        }

        /// <summary>
        /// 麦克风灵敏度_5
        /// </summary>
        public bool Sen5
        {
            // Highest value with a flag; 6 or above maps to none.
            get { return N_Sensitivity.Value == (short)5; }
            set
            {
                if (value)
                {
                    N_Sensitivity.Value = 5;
                }
                this.NotifyPropertyChanged("Sen5");
            }
        }

        /// <summary>
        /// 电平  包括 最小值 BUG #1284   2017-07-02 修改
        /// </summary>
        public float Level
        {

            // Level lives only in m_chanLevel. No N_ field holds it and FillAudioStruct does not
            // send it, unlike TestLevel.
            get { return this.m_chanLevel; }
            set
            {
                // Level takes hundredths and stores dB, capped at 0. For example, -7200 becomes
                // -72 and +300 becomes 0.
                m_chanLevel = value / 100.0F; ;   //无人想做 默认值72 取消
                if (m_chanLevel > 0.0F)
                {
                    m_chanLevel = 0.0F;
                }
                this.NotifyPropertyChanged("Level");
            }
        }

        //电平
        private float m_chanLevel = -72;
        /// <summary>
        /// Converts between dB and raw hundredths, so -72 is stored as -7200. The short cast
        /// truncates toward zero, and values beyond about ±327.67 dB do not fit in a short. The
        /// constructor sets N_Level limits of -7200 to 0.
        /// </summary>
        public float TestLevel
        {
            get { return N_Level.Value / 100.0F; }
            set
            {
                N_Level.Value = (short)(value * 100);//信号电平为正数（在发送之前转换成负数）
                this.NotifyPropertyChanged("TestLevel");
            }
        }

        /// <summary>
        /// 信号类型 线路  false
        /// </summary>
        public bool LineInput
        {
            // Reads true for any type above 0, so it is also true for the three generator types.
            // True writes 1, the same raw value as SinWave; false writes 0. All four names are
            // notified because they share N_Type.
            get { return N_Type.Value > 0; }
            set
            {
                if (value)
                {
                    N_Type.Value = 1;
                }
                else
                {
                    N_Type.Value = 0;
                }
                this.NotifyPropertyChanged("LineInput");
                this.NotifyPropertyChanged("SinWave");
                this.NotifyPropertyChanged("WhiteNoise");
                this.NotifyPropertyChanged("PinkNoise");
            }
        }

        //先波
        public bool SinWave
        {
            // True only for raw 1. Like WhiteNoise (2) and PinkNoise (3), the setter writes only
            // on true.
            get { return N_Type.Value == 1; }
            set
            {
                if (value)
                {
                    N_Type.Value = 1;
                }
                this.NotifyPropertyChanged("SinWave");
            }
        }

        //白噪音
        public bool WhiteNoise
        {
            get { return N_Type.Value == 2; }
            set
            {
                if (value)
                {
                    N_Type.Value = 2;
                }
                this.NotifyPropertyChanged("WhiteNoise");
            }
        }

        //粉红噪音
        public bool PinkNoise
        {
            get { return N_Type.Value == 3; }
            set
            {
                if (value)
                {
                    N_Type.Value = 3;
                }
                this.NotifyPropertyChanged("PinkNoise");
            }
        }

        //频率 20Hz-20000Hz
        public short Freq
        {
            // Raw Hz in a short. The constructor sets N_Freq limits of 20 to 20000, which fit in
            // that type.
            get { return N_Freq.Value; }
            set { N_Freq.Value = value; this.NotifyPropertyChanged("Freq"); }
        }

        /// <summary>
        /// 是否已复制通道
        /// </summary>
        private bool m_isCanPaste=false;


        /// <summary>
        /// 是否已复制通道
        /// </summary>
        public bool IsCanPaste
        {
            // The getter recomputes from the shared clipboard list, so any value given to the
            // setter is replaced on the next read. The setter's only lasting effect is the
            // notification.
            get
            {
                m_isCanPaste = ParamManagerCollection.AllChanDataClipboardList.Count > 0;
                return m_isCanPaste;
            }
            set { m_isCanPaste = value; this.NotifyPropertyChanged("IsCanPaste"); }
        }


        /// <summary>
        /// Both commands are created on first access and cached in these fields.
        /// </summary>
        DelegateCommand copyChanelCmd;
        DelegateCommand pasteChanelCmd;

        /// <summary>
        /// 拷贝通道
        /// </summary>
        public DelegateCommand CopyChanelCmd
        {
            get
            {
                return copyChanelCmd ?? (copyChanelCmd = new DelegateCommand(() =>
                {
                    CopyChanelPara();
                }));
            }
            private set { copyChanelCmd = value; }
        }

        /// <summary>
        /// 粘贴通道
        /// </summary>
        public DelegateCommand PasteChanelCmd
        {
            get
            {
                return pasteChanelCmd ?? (pasteChanelCmd = new DelegateCommand(() =>
                {
                    PasteChanelPara();
                }));
            }
            private set { pasteChanelCmd = value; }
        }



        /// <summary>
        /// 复制
        /// </summary>
        private void CopyChanelPara()
        {
            // Replaces both shared clipboards. ClipboardChanList gets one snapshot from Copy(),
            // and AllChanDataClipboardList gets five DSP parameter objects for this channel. This
            // needs DevIP in DicParamManager and ChanIndex in range for each DspParamDic list.
            ParamManagerCollection.ClipboardChanList.Clear();
            ParamManagerCollection.ClipboardChanList.Add(this.Copy());
            ParamManagerCollection.AllChanDataClipboardList.Clear();

            // Fixed order: compressor, EQ and expander here, then AFC and AGC below.
            ParamManagerCollection.AllChanDataClipboardList.Add(ParamManagerCollection.DicParamManager[this.DevIP].DspParamDic["InComp"][this.ChanIndex]);
            ParamManagerCollection.AllChanDataClipboardList.Add(ParamManagerCollection.DicParamManager[this.DevIP].DspParamDic["InEQ"][this.ChanIndex]);
            ParamManagerCollection.AllChanDataClipboardList.Add(ParamManagerCollection.DicParamManager[this.DevIP].DspParamDic["InExpander"][this.ChanIndex]);

            ParamManagerCollection.AllChanDataClipboardList.Add(ParamManagerCollection.DicParamManager[this.DevIP].DspParamDic["AFC"][this.ChanIndex]);
            ParamManagerCollection.AllChanDataClipboardList.Add(ParamManagerCollection.DicParamManager[this.DevIP].DspParamDic["AGC"][this.ChanIndex]);
        }

        /// <summary>
        /// 粘贴
        /// </summary>
        private void PasteChanelPara()
        {
            // IsCanPaste means the DSP list is not empty. CopyChanelPara fills both lists
            // together, so ClipboardChanList[0] is then expected to exist.
            if (this.IsCanPaste)
            {
                // IsSendToDevice stays false across every local write below and is set true only
                // at the end; the device instead gets the single PasteChannelData call.
                ParamManagerCollection.DicParamManager[this.DevIP].IsSendToDevice = false;
                // Each item is matched by its runtime type and pasted onto this channel's object
                // of the same kind; items of any other type are skipped.
                foreach (var p in ParamManagerCollection.AllChanDataClipboardList)
                {
                    if (p is InCompress)//压缩器
                    {
                        ((InCompress)ParamManagerCollection.DicParamManager[this.DevIP].DspParamDic["InComp"][this.ChanIndex]).Paste(p);
                    }
                    else if (p is InEQ)//内部均衡器
                    {
                        ((InEQ)ParamManagerCollection.DicParamManager[this.DevIP].DspParamDic["InEQ"][this.ChanIndex]).Paste(p);
                    }
                    else if (p is InExpander)//扩展
                    {
                        ((InExpander)ParamManagerCollection.DicParamManager[this.DevIP].DspParamDic["InExpander"][this.ChanIndex]).Paste(p);
                    }
                    else if (p is AFC)//自动反馈控制
                    {
                        ((AFC)ParamManagerCollection.DicParamManager[this.DevIP].DspParamDic["AFC"][this.ChanIndex]).Paste(p);
                    }
                    else if (p is AGC)//自动增益控制 
                    {
                        ((AGC)ParamManagerCollection.DicParamManager[this.DevIP].DspParamDic["AGC"][this.ChanIndex]).Paste(p);
                    }
                }
                // The snapshot keeps the source channel's ChanIndex, which is passed as the source
                // index below.
                ChanInput cc = ParamManagerCollection.ClipboardChanList[0] as ChanInput;
                Paste(ParamManagerCollection.ClipboardChanList[0]);

                // The device command is sent only when OnlinedDevices has a non-null entry for
                // DevIP. It takes the source and target channel indexes.
                if (DevManager.OnlinedDevices[DevIP] != null)
                {
                    CmdManager.PasteChannelData(DevIP, 0, cc.ChanIndex, this.ChanIndex, string.Empty);
                }

                ParamManagerCollection.DicParamManager[this.DevIP].IsSendToDevice = true;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises nothing when there are no subscribers.
        /// </summary>
        protected virtual void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// 从设备更新的，不要向设备发送
        /// </summary>
        public override void ResetParam()
        {
            // Resets through the setters, so bindings update and Mute raises GroupDataChanged. The
            // units differ: Level takes hundredths, so -7200 gives -72 dB, while TestLevel takes
            // dB, so -72 stores -7200. Gain 0 is clamped to the current limits, and LineInput
            // false sets type 0.
            Gain = 0;
            Mute = false;
            Phant = false;
            Sensitivity = 0;
            Level = -7200;
            LineInput = false;
            TestLevel = -72;//-72
            Freq = 20;
        }

        public override object FillAudioStruct()
        {
            // Copies raw values, truncating floats to short, so a stored gain of 350.0 is sent as
            // 350.
            input_attr Aud_IN_Struct = new input_attr(0);

            Aud_IN_Struct.freq = N_Freq.Value;
            Aud_IN_Struct.mingain = (short)N_MinGain.Value;
            Aud_IN_Struct.maxgain = (short)N_MaxGain.Value;
            Aud_IN_Struct.gain = (short)N_Gain.Value;
            // Each bool is sent as 1 or 0.
            Aud_IN_Struct.mute = (short)(N_Mute.Value ? 1 : 0);
            byte[] name = Encoding.UTF8.GetBytes(ChanName);
            // Name bytes are copied up to the length of the struct's name array; any longer name
            // is cut at that length.
            Array.ConstrainedCopy(name, 0, Aud_IN_Struct.name, 0, name.Length > Aud_IN_Struct.name.Length ? Aud_IN_Struct.name.Length : name.Length);
            Aud_IN_Struct.phant = (short)(N_Phant.Value ? 1 : 0);
            Aud_IN_Struct.sensitivity = N_Sensitivity.Value;
            Aud_IN_Struct.type = N_Type.Value;
            // The level is recomputed from TestLevel rather than read from N_Level, so it passes
            // through the dB conversion and back.
            Aud_IN_Struct.level = (short)(TestLevel * 100);
            Aud_IN_Struct.link = N_Link.Value;
            Aud_IN_Struct.phase = (short)(N_Phase.Value ? 1 : 0);
            return Aud_IN_Struct;
        }

        public override void FillParams(object Aud_struct)
        {
            // The limits are set before Gain so the gain is clamped against the device's own
            // range. For example, mingain -7200, maxgain 1200 and gain 350 give -72, 12 and 3.5.
            input_attr Aud_IN_Struct = (input_attr)Aud_struct;
            MinGain = Aud_IN_Struct.mingain / 100.0F;
            MaxGain = Aud_IN_Struct.maxgain / 100.0F;
            Gain = Aud_IN_Struct.gain / 100.0F;
            if (Aud_IN_Struct.mingain > Aud_IN_Struct.maxgain) 
            {
                Aud_IN_Struct.mingain = Aud_IN_Struct.maxgain;   // 小于最小值，将最小值改为最大值
            }
            Mute = Aud_IN_Struct.mute == 1 ? true : false;
            Phant = Aud_IN_Struct.phant == 1 ? true : false;
            Phase = Aud_IN_Struct.phase == 1 ? true : false;
            // The struct's level is the test level. Level goes back to -72 dB because the struct
            // carries no live channel level.
            TestLevel = Aud_IN_Struct.level / 100.0F;
            Level = -7200;//通道的电平不是固定的

            Freq = Aud_IN_Struct.freq;
            Sensitivity = Aud_IN_Struct.sensitivity;
            // Decodes the name as UTF-8 and cuts it at the first NUL, so "Mic1" followed by NUL
            // bytes gives "Mic1". A name that starts with NUL becomes empty, and ChanName then
            // substitutes its default.
            string name = Encoding.UTF8.GetString(Aud_IN_Struct.name);
            int end = name.IndexOf('\0');
            if (end >= 0)
                name = name.Remove(end);
            ChanName = name;
            // Only 1 sets Link true.
            Link = Aud_IN_Struct.link == 1 ? true : false;
            // Type 0 goes through LineInput and 1 to 3 through the generator flags; any other
            // value leaves N_Type as it was.
            switch (Aud_IN_Struct.type)
            {
                case 0:
                    LineInput = false;
                    break;
                case 1:
                    SinWave = true;
                    break;
                case 2:
                    WhiteNoise = true;
                    break;
                case 3:
                    PinkNoise = true;
                    break;
            }
        }

        /// <summary>
        /// 增益调谐计数器
        /// </summary>
        System.Timers.Timer timergain = null;

        /// <summary>
        /// Every NotifyValue is created first because the property setters called later in the
        /// constructor dereference them.
        /// </summary>
        public ChanInput()
        {
            this.N_Gain = new NotifyValue<float>();
            this.N_MinGain = new NotifyValue<float>();
            this.N_MaxGain = new NotifyValue<float>();
            this.N_Mute = new NotifyValue<bool>();
            this.N_Phant = new NotifyValue<bool>();
            this.N_Phase = new NotifyValue<bool>();
            this.N_Sensitivity = new NotifyValue<short>();
            this.N_Name = new NotifyValue<string>();
            this.N_Type = new NotifyValue<short>();
            this.N_Freq = new NotifyValue<short>();
            this.N_Level = new NotifyValue<short>( -7200); // 暂时无限制（改为从设备上面读取），存在误差！
            this.N_Link = new NotifyValue<short>(0);
            this.N_Step = new NotifyValue<float>(0.0f);

            _visible = Visibility.Visible;
            _danteVisibility = Visibility.Hidden;
            _reverseDanteVisibility = Visibility.Visible;


            GroupIndex = -1;
            m_ChkChanName = string.Empty;
            m_chanLevel = -72;
            // 500 ms interval. The handler stops the timer itself, so each restart gives a single
            // run.
            timergain = new System.Timers.Timer();
            timergain.Interval = 500;//0.5秒后线程停止
            timergain.Elapsed += new System.Timers.ElapsedEventHandler(OnTimerGain);//设定要触发的方法         
            // Raw limits in hundredths; -7200 to 1200 corresponds to -72 to 12 dB.
            N_Gain.Max = 1200;
            N_Gain.Min = -7200;
            this.N_Level.Min = -7200;
            this.N_Level.Max = 0;
            this.N_Freq.Min = 20;
            this.N_Freq.Max = 20000;
            this.N_MaxGain.Max = 1200;
            this.N_MaxGain.Min = -7200;
            this.N_MinGain.Max = 1200;
            this.N_MinGain.Min = -7200;
            // Set through the scaling setters after the raw limits. MaxGain goes first; with Gain
            // still 0, neither setter changes the gain.
            this.MaxGain = 1200;
            this.MinGain = -7200;
            // Forwards each NotifyValue's change to the bound property names, so direct writes
            // such as the one in OnTimerGain still reach the view.
            this.N_Gain.PropertyChanged += (a, c) => this.NotifyPropertyChanged("Gain");
            this.N_MinGain.PropertyChanged += (a, c) =>
            {
                this.NotifyPropertyChanged("MinGain");
                float b = this.MinGain;
            };
            this.N_MaxGain.PropertyChanged += (a, c) =>
            {
                this.NotifyPropertyChanged("MaxGain");
                float b = this.MaxGain;
            };
            this.N_Freq.PropertyChanged += (a, c) => this.NotifyPropertyChanged("Freq");
            this.N_Level.PropertyChanged += (a, c) => this.NotifyPropertyChanged("TestLevel");
            this.N_Mute.PropertyChanged += (a, c) => this.NotifyPropertyChanged("Mute");
            this.N_Name.PropertyChanged += (a, c) => this.NotifyPropertyChanged("ChanName");
            this.N_Phant.PropertyChanged += (a, c) => this.NotifyPropertyChanged("Phant");
            // Sensitivity and type changes notify every dependent flag, matching the notifications
            // their own setters raise.
            this.N_Sensitivity.PropertyChanged += (a, c) =>
            {
                this.NotifyPropertyChanged("Sensitivity");
                this.NotifyPropertyChanged("Sen0");
                this.NotifyPropertyChanged("Sen1");
                this.NotifyPropertyChanged("Sen2");
                this.NotifyPropertyChanged("Sen3");
                this.NotifyPropertyChanged("Sen4");
                this.NotifyPropertyChanged("Sen5");
            };
            this.N_Type.PropertyChanged += (a, c) =>
            {
                this.NotifyPropertyChanged("LineInput");
                this.NotifyPropertyChanged("SinWave");
                this.NotifyPropertyChanged("WhiteNoise");
                this.NotifyPropertyChanged("PinkNoise");
            };
            this.N_Link.PropertyChanged += (a, c) => this.NotifyPropertyChanged("Link");
            this.N_Phase.PropertyChanged += (a, c) => this.NotifyPropertyChanged("Phase");
        }


        /// <summary>
        /// 创建通道实例副本
        /// </summary>
        /// <returns>通道实例副本</returns>
        public IChanViewData Copy()
        {
            // A fresh instance, so its setters notify no listeners and GroupDataChanged has no
            // subscribers.
            ChanInput chanInCopy = new ChanInput();
            // PasteChanelPara sends the copy's ChanIndex to the device as the source channel.
            chanInCopy.ChanIndex = this.ChanIndex;
            chanInCopy.Freq = this.Freq;
            // LineInput is copied before the generator flags. For a source of type 3, LineInput
            // writes 1 and PinkNoise then writes 3; for type 0, nothing writes true and the type
            // stays 0.
            chanInCopy.LineInput = this.LineInput;
            chanInCopy.Mute = this.Mute;
            chanInCopy.Phant = this.Phant;
            chanInCopy.PinkNoise = this.PinkNoise;
            chanInCopy.Sensitivity = this.Sensitivity;
            chanInCopy.SinWave = this.SinWave;
            chanInCopy.TestLevel = this.TestLevel;
            chanInCopy.WhiteNoise = this.WhiteNoise;
            chanInCopy.Phase = this.Phase;
            // Gain is copied last so it is clamped against the fresh copy's default limits, -7200
            // to 1200. Name, link and limits are not copied.
            chanInCopy.Gain = this.Gain;

            return chanInCopy;
        }

        /// <summary>
        /// 通道数据粘帖方法
        /// </summary>
        /// <param name="viewData">需要粘帖的通道数据</param>
        public void Paste(IChanViewData viewData)
        {
            // Input that is not a ChanInput is ignored. Generator flags are set before LineInput,
            // which is applied only when false, because true would write 1 and replace a 2 or 3.
            // For a source of type 2, WhiteNoise writes 2 and LineInput is skipped; for type 0,
            // LineInput writes 0. Gain is clamped to this channel's limits, and Mute raises
            // GroupDataChanged here.
            ChanInput chanData = viewData as ChanInput;
            if (chanData != null)
            {
                this.Freq = chanData.Freq;
                this.Mute = chanData.Mute;
                this.Phant = chanData.Phant;
                this.Phase = chanData.Phase;
                this.PinkNoise = chanData.PinkNoise;
                this.Sensitivity = chanData.Sensitivity;
                this.SinWave = chanData.SinWave;
                this.TestLevel = chanData.TestLevel;
                this.WhiteNoise = chanData.WhiteNoise;
                this.Gain = chanData.Gain;
                if (chanData.LineInput == false)
                {
                    this.LineInput = chanData.LineInput;
                }
            }
        }
    }
}
