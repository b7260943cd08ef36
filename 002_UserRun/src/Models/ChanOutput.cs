/*
 * Holds one output channel's DSP settings as NotifyValue fields and exposes them as bindable
 * properties, with gain, min/max gain and step stored in hundredths and shown in whole units. The
 * constructor subscribes to each field's PropertyChanged and re-raises it under the matching
 * property name, so views follow both user edits and raw writes. FillParams loads an output_attr
 * struct and FillAudioStruct builds one, converting units and the UTF-8 name. CopyChanel and
 * PasteChanel pass this channel's values and its XOVER, OUTEQ, OUTDELAY and OUTLIMITER parameter
 * objects through shared lists in ParamManagerCollection. Gain changes also raise GroupDataChanged
 * and restart a 500 ms timer that later writes the raw gain again.
 */
using cOpen.GFigure;
using cOpen.Protocol;
using cOpen.Protocol.DataStructs;
using SimpleMvvmToolkit;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading.Tasks;
using System.Timers;
using System.Windows;

namespace UserRun.Models
{
	/// <summary>
	/// 输出通道
	/// </summary>
	[RelaType( typeof( output_attr ) )]
	public class ChanOutput : NotifyData, INotifyPropertyChanged, IChanViewData, IDataErrorInfo
	{
		#region DSP NotifyValue

		/// <summary>
		/// 增益值
		/// </summary>
		[Compile( DisplayDecimalOffset = 100, StructFieldIndex = 1, ObjectFileName_En = "Gain", ObjectFileName = "增益", type = "gain" )]
		public NotifyValue<float> N_Gain;
		/// <summary>
		/// 最小值
		/// </summary>
		[Compile( DisplayDecimalOffset = 100, StructFieldIndex = 9, ObjectFileName_En = "Min Gain", ObjectFileName = "最小值" )]
		public NotifyValue<float> N_MinGain;
		/// <summary>
		/// 最大值
		/// </summary>
		[Compile( DisplayDecimalOffset = 100, StructFieldIndex = 10, ObjectFileName_En = "Max Gain", ObjectFileName = "最大值" )]
		public NotifyValue<float> N_MaxGain;
		/// <summary>
		/// 静音
		/// </summary>
		[Compile( StructFieldIndex = 2, ObjectFileName_En = "Mute", ObjectFileName = "静音", type = "mute" )]
		public NotifyValue<bool> N_Mute;
		/// <summary>
		/// 名字
		/// </summary>
		[Compile( StructFieldIndex = 3, ObjectFileName = "NONE" )]
		public NotifyValue<string> N_Name;
		/// <summary>
		/// 反相
		/// </summary>
		[Compile( StructFieldIndex = 4, ObjectFileName_En = "Phase", ObjectFileName = "反相" )]
		public NotifyValue<bool> N_Phase;
		/// <summary>
		/// 灵敏度
		/// </summary>
		[Compile( StructFieldIndex = 5, ObjectFileName_En = "Sensitivity", ObjectFileName = "灵敏度" )]
		public NotifyValue<short> N_Sensitivity;
		/// <summary>
		/// 环通
		/// </summary>
		[Compile( StructFieldIndex = 7, ObjectFileName_En = "Link", ObjectFileName = "link" )]
		public NotifyValue<short> N_Link;
		/// <summary>
		/// 步长
		/// </summary>
		[Compile( DisplayDecimalOffset = 100, StructFieldIndex = 6, ObjectFileName_En = "Step", ObjectFileName = "步长" )]
		public NotifyValue<float> N_Step;

		#endregion

		/// <summary>
		/// 通道电平
		/// </summary>
		private float _Level = -72;
		/// <summary>
		/// 宽度
		/// </summary>
		private int _Width;
		/// <summary>
		/// visibility
		/// </summary>
		private Visibility _visible = Visibility.Visible;
		/// <summary>
		/// 左侧标志显示
		/// </summary>
		private Visibility _leftMarkVisivility;
		/// <summary>
		/// 右侧标志显示
		/// </summary>
		private Visibility _RightMarkVisivility;
		/// <summary>
		/// Kept as the inverse of _reverseDanteVisibility by the DanteVisibility setter; the two
		/// initial values already follow that pairing.
		/// </summary>
		private Visibility _danteVisibility = Visibility.Hidden;
		/// <summary>
		/// _reverseDanteVisibility
		/// </summary>
		private Visibility _reverseDanteVisibility = Visibility.Visible;
		/// <summary>
		/// link visible
		/// </summary>
		private Visibility _LinkVisible;
		private bool _Link;
		/// <summary>
		/// 输出通道INDEX
		/// </summary>
		private int _ChanInxdex = 0;

		/// <summary>
		/// -1 means the channel is in no group; when it is 0 or more, the Gain setter raises
		/// IsGroupValueChanged on the device's manager around its write to N_Gain.
		/// </summary>
		public int GroupIndex= -1;

		/// <summary>
		/// Overwritten on every read of IsCanPaste, so a value stored through the setter does not
		/// last past the next read.
		/// </summary>
		private bool _IsCanPaste;
		private DelegateCommand _CopyChanelCmd;
		private DelegateCommand _PasteChanelCmd;
		private Timer _timer;
		/// <summary>
		/// Last gain in hundredths written by the Gain setter; the timer handler writes it back to
		/// N_Gain.
		/// </summary>
		private float _GainValTemp;

		public event PropertyChangedEventHandler PropertyChanged;

		/// <summary>
		/// Raises on the calling thread and does nothing when there are no subscribers.
		/// </summary>
		public void NotifyPropertyChanged(string propertyName)
		{
			if (PropertyChanged != null)
			{
				PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}

		public int Width
		{
			get { return _Width; }
			set
			{
				if (_Width != value)
				{
					_Width = value;
					NotifyPropertyChanged("Width");
				}
			}
		}

		public Visibility Visible
		{
			get
			{
				return _visible;
			}

			set
			{
				if (_visible != value)
				{
					_visible = value;
					NotifyPropertyChanged("Visible");
				}
			}
		}
		/// <summary>
		/// Unlike Width and Visible, this setter notifies even when the value is unchanged.
		/// </summary>
		public Visibility LeftMarkVisivility
		{
			get { return _leftMarkVisivility; }
			set
			{
				_leftMarkVisivility = value;
				NotifyPropertyChanged("LeftMarkVisivility");
			}
		}
		public Visibility RightMarkVisivility
		{
			get { return _RightMarkVisivility; }
			set
			{
				_RightMarkVisivility = value;
				NotifyPropertyChanged("RightMarkVisivility");
			}
		}
		/// <summary>
		/// 通道link标识显示
		/// </summary>
		public Visibility DanteVisibility
		{
			get { return _danteVisibility; }
			// Visible hides the reverse marker and any other value, Hidden or Collapsed, shows it;
			// ReverseDanteVisibility notifies before DanteVisibility does.
			set
			{
				if (_danteVisibility != value)
				{
					_danteVisibility = value;
					if (value == Visibility.Visible)
					{
						ReverseDanteVisibility = Visibility.Hidden;
					}
					else
					{
						ReverseDanteVisibility = Visibility.Visible;
					}
					NotifyPropertyChanged("DanteVisibility");
				}

			}
		}
		/// <summary>
		/// 占位显示拴
		/// </summary>
		public Visibility ReverseDanteVisibility
		{
			get { return _reverseDanteVisibility; }
			set
			{
				if (_reverseDanteVisibility != value)
				{
					_reverseDanteVisibility = value;
					NotifyPropertyChanged("ReverseDanteVisibility");
				}
			}
		}
		/// <summary>
		/// link visible
		/// </summary>
		public Visibility LinkVisible
		{
			get { return _LinkVisible; }
			set
			{
				_LinkVisible = value;
				NotifyPropertyChanged("LinkVisible");
			}
		}

		/// <summary>
		/// 与其他通道是否链接
		/// </summary>
		public bool Link
		{
			get
			{
				// Only a stored 1 reads as linked; 0 and any other short value read as false.
				return N_Link.Value == 1 ? true : false;
			}
			set
			{
				N_Link.Value = (short)(value ? 1 : 0);
				NotifyPropertyChanged("Link");
			}
		}

		/// <summary>
		/// 反相
		/// </summary>
		public bool Phase
		{
            // Phase raises no notification itself; its notification comes only from the handler
            // the constructor subscribes to N_Phase.PropertyChanged.
            get
            {
                return N_Phase.Value;
            }
            set
            {
                N_Phase.Value = value;
            }
        }

		/// <summary>
		/// 通道索引
		/// </summary>
		public int ChanIndex
		{
			get { return _ChanInxdex; }
			set
			{
				// ChanIndex is zero-based and ChanIndexDis one-based for display, so index 0 shows
				// as 1.
				_ChanInxdex = value;
				ChanIndexDis = value + 1;
				NotifyPropertyChanged( "ChanIndex" );
			}
		}

		public string ChanName
		{
			get { return N_Name.Value; }
			set
			{
                // The limit is in UTF-8 bytes, not characters: five 3-byte Chinese characters (15
                // bytes) pass, six (18 bytes) are dropped with no change and no notification.
                if ( System.Text.Encoding.UTF8.GetByteCount( value ) > 15 )
				{
					return;
				}
				if ( string.IsNullOrEmpty( value ) )
				{
					// An empty name becomes a default from the one-based index, e.g. ChanIndex 2
					// gives "Chanel3".
					value = "Chanel" + ( ChanIndex + 1 ).ToString();
				}
				N_Name.Value = value;
				// Writes the backing field directly so the edit box and the stored name stay
				// equal; both notifications are raised explicitly below.
				_CheckChanName = value;
				NotifyPropertyChanged( "ChanName" );
				NotifyPropertyChanged("CheckChanName");
			}
		}

		/// <summary>
		/// 名称索引显示
		/// </summary>
		public int ChanIndexDis
		{
			get { return _ChanIndexDis; }
			set
			{
				if ( _ChanIndexDis != value )
				{
					_ChanIndexDis = value;
					NotifyPropertyChanged( "ChanIndexDis" );
				}
			}
		}

		private int _ChanIndexDis;
		/// <summary>
		/// 检查输入的名称
		/// </summary>
		private string _CheckChanName = string.Empty;
		/// <summary>
		/// Bound to name input and checked by the indexer below; setting it does not change
		/// ChanName.
		/// </summary>
		public string CheckChanName
		{
			get
			{
				return _CheckChanName;
			}
			set
			{
				_CheckChanName = value;
				NotifyPropertyChanged( "CheckChanName" );
			}
		}
		public string Error
		{
			// Always empty, so no object-level error is reported through IDataErrorInfo.
			get { return string.Empty; }
		}
		public string this[string columnName]
		{
			get
			{
				// An empty result means valid; only CheckChanName is checked, with the same
				// 15-byte UTF-8 limit the ChanName setter applies.
				var result = string.Empty;
				if ( columnName == "CheckChanName" )
				{
                    if ( Encoding.UTF8.GetByteCount( CheckChanName ) > 15 )
					{
						result = ResourceService.GetValue( "String", "LimiterDataErr" );
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Raised by the Gain and Mute setters; obj carries a string naming which value changed.
		/// </summary>
		public event EventHandler<NetEventArgs> GroupDataChanged;
		/// <summary>
		/// /增益
		/// </summary>
		public float Gain
		{
			// N_Gain holds hundredths, so a raw 350 reads as 3.5.
			get { return N_Gain.Value / 100f; }
			set
			{

				// Clamps to the current limits before storing, e.g. with MaxGain 6, setting 9
				// stores 6.
				if ( value > MaxGain )
				{
					value = MaxGain;
				}
				else if ( value < MinGain )
				{
					value = MinGain;
				}
				// Exact float comparison in hundredths; an equal value skips the store, the timer
				// restart and both events.
				if ( !N_Gain.Value.Equals( value * 100f ) )
				{
                    if (GroupIndex >= 0)
                    {
                        ParamManagerCollection.DicParamManager[DevIP].IsGroupValueChanged = true;
                        N_Gain.Value = value * 100f;
                        ParamManagerCollection.DicParamManager[DevIP].IsGroupValueChanged = false;
                    }
                    else
                    {
                        N_Gain.Value = value * 100f;
                    }
                    _GainValTemp = value * 100f;
                    // Stop then Start restarts the 500 ms interval, so during a burst of changes
                    // the timer fires only 500 ms after the last one.
                    _timer.Stop();
                    _timer.Start();
					NotifyPropertyChanged( "Gain" );
					if ( GroupDataChanged != null )
					{
						NetEventArgs netEventArgs = new NetEventArgs();
						netEventArgs.obj = "cOpenAudioPage.ElementControl.GainChanged";
						GroupDataChanged( this, netEventArgs );
					}
				}
			}
		}

		/// <summary>
		/// 最小值
		/// </summary>
		public float MinGain
		{
			get { return N_MinGain.Value / 100f; }
			set
			{
				// Gain is pulled up to the new minimum before the minimum is stored, e.g. Gain 0
				// with MinGain set to 3 makes Gain 3 first.
				if ( Gain < value )
				{
					Gain = value;
				}
				N_MinGain.Value = value * 100f;
				NotifyPropertyChanged( "MinGain" );
				NotifyPropertyChanged( "GainLimitStr" );
			}
		}
		/// <summary>
		/// 最大值
		/// </summary>
		public float MaxGain
		{
			get { return N_MaxGain.Value / 100f; }
			set
			{
				// Mirrors MinGain: Gain is pulled down to the new maximum before the maximum is
				// stored.
				if ( Gain > value )
				{
					Gain = value;
				}
				N_MaxGain.Value = value * 100f;
				NotifyPropertyChanged( "MaxGain" );
				NotifyPropertyChanged( "GainLimitStr" );
			}
		}
		public string GainLimitStr
		{
			get
			{
				// TryFindResource returns null for a missing key and ToString would then throw, so
				// both "MiddleTo" and "Limit" must be in the application's resources.
				string to = Application.Current.TryFindResource( "MiddleTo" ).ToString();
				string text = Application.Current.TryFindResource( "Limit" ).ToString();
				// Invariant culture with two decimals, e.g. MinGain -10.5 prints as "-10.50"
				// whatever the system locale.
				return text + ":" + MinGain.ToString( "0.00", CultureInfo.InvariantCulture ) + " " + to + " " + MaxGain.ToString( "0.00", CultureInfo.InvariantCulture );
			}
		}

		/// <summary>
		/// 步长
		/// </summary>
		public float Step
		{
			// Raises no notification, and FillAudioStruct and FillParams do not touch Step.
			get { return N_Step.Value / 100f; }
			set { N_Step.Value = value * 100f; }
		}

		/// <summary>
		/// 静音
		/// </summary>
		public bool Mute
		{
			get { return N_Mute.Value; }
			set
			{
				// Unlike Gain, this setter notifies and raises GroupDataChanged on every set, even
				// when the value is unchanged.
				N_Mute.Value = value;
				NotifyPropertyChanged( "Mute" );
				if ( GroupDataChanged != null )
				{
					NetEventArgs netEventArgs = new NetEventArgs();
					netEventArgs.obj = "cOpenAudioPage.ElementControl.MuteChanged";
					GroupDataChanged( this, netEventArgs );
				}
			}
		}

		/// <summary>
		/// 灵敏度 平衡
		/// </summary>
		public bool Sen0
		{
			get { return N_Sensitivity.Value == 0; }
			set
			{
				// Radio-button style: true writes the code and false stores nothing, but the
				// notification still lets the binding re-read the current state.
				if ( value )
				{
					N_Sensitivity.Value = 0;
				}
				NotifyPropertyChanged( "Sen0" );
			}
		}

		/// <summary>
		/// 灵敏度 不平衡
		/// </summary>
		public bool Sen1
		{
			get { return N_Sensitivity.Value == 1; }
			set
			{
				if ( value )
				{
					N_Sensitivity.Value = 1;
				}
				NotifyPropertyChanged( "Sen1" );
			}
		}

		public short Sensitivity
		{
			get { return N_Sensitivity.Value; }
			set
			{
				N_Sensitivity.Value = value;
				// For 0 or 1 the matching Sen flag writes the same code again; any other value is
				// stored as is, and Sen0 and Sen1 both read false.
				switch ( value )
				{
					case 0:
						Sen0 = true;
						break;
					case 1:
						Sen1 = true;
						break;
				}
				NotifyPropertyChanged( "Sensitivity" );
				NotifyPropertyChanged( "Sen0" );
				NotifyPropertyChanged( "Sen1" );
			}
		}


		/// <summary>
		/// 通道电平
		/// </summary>
		public float Level
		{
			get { return _Level; }
			set
			{
				// The setter takes hundredths and caps at 0 while the getter returns whole units,
				// e.g. -3000 gives -30 and 1500 gives 0.
				_Level = value / 100f;
				if ( _Level > 0 )
				{
					_Level = 0;
				}
				NotifyPropertyChanged( "Level" );
			}
		}

		/// <summary>
		/// These handlers map raw field changes to property names; the Sensitivity one raises only
		/// Sen0 and Sen1, and N_Step has none.
		/// </summary>
		private void NotifyPropertyChanged_Maxgain(object sender,PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("MaxGain");
		}
		private void NotifyPropertyChanged_Mingain(object sender,PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("MinGain");
		}
		private void NotifyPropertyChanged_Phase(object sender,PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("Phase");
		}
		private void NotifyPropertyChanged_Link(object sender,PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("Link");
		}
		private void NotifyPropertyChanged_Sensitivity(object sender,PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("Sen0");
			NotifyPropertyChanged("Sen1");
		}
		private void NotifyPropertyChanged_Name(object sender,PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("ChanName");
		}
		private void NotifyPropertyChanged_Mute(object sender,PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("Mute");
		}
		private void NotifyPropertyChanged_Gain(object sender,PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("Gain");
		}

        /// <summary>
		/// 通道粘贴属性
		/// </summary>
		public bool IsCanPaste
        {
            get
            {
                // Paste is possible once CopyChanel has filled the parameter clipboard list for
                // any channel.
                this._IsCanPaste = ParamManagerCollection.AllChanDataClipboardList.Count > 0;
                return this._IsCanPaste;
            }
            set
            {
                this._IsCanPaste = value;
                // The property name passed here is read from the "PastePro" string resource.
                NotifyPropertyChanged(ResourceService.GetValue("String", "PastePro"));
            }
        }
										#region 通道复制，粘贴按钮
		/// <summary>
		/// 通道复制属性
		/// </summary>
		public DelegateCommand CopyChanelCmd
        {
            get
            {
                // Created on first read and reused after that; both commands run without a
                // CanExecute check.
                return this._CopyChanelCmd ?? (this._CopyChanelCmd = new DelegateCommand(new Action(this.CopyChanel)));
            }
            private set
            {
                this._CopyChanelCmd = value;
            }
        }
		/// <summary>
		/// 通道粘贴属性
		/// </summary>
		public DelegateCommand PasteChanelCmd
        {
            get
            {
                return this._PasteChanelCmd ?? (this._PasteChanelCmd = new DelegateCommand(new Action(this.PasteChanel)));
            }
            private set
            {
                this._PasteChanelCmd = value;
            }
        }
		/// <summary>
		/// 复制通道数据
		/// </summary>
		private void CopyChanel()
        {
            // Replaces both clipboards: a detached copy of this channel's index, mute, phase,
            // sensitivity and gain, then this device's XOVER, OUTEQ, OUTDELAY and OUTLIMITER
            // entries at ChanIndex, in that order.
            ParamManagerCollection.ClipboardChanList.Clear();
            ParamManagerCollection.ClipboardChanList.Add( this.Copy() );
            ParamManagerCollection.AllChanDataClipboardList.Clear();
            ParamManagerCollection.AllChanDataClipboardList.Add(ParamManagerCollection.DicParamManager[DevIP].DspParamDic["XOVER"][this.ChanIndex]);
            ParamManagerCollection.AllChanDataClipboardList.Add(ParamManagerCollection.DicParamManager[DevIP].DspParamDic["OUTEQ"][this.ChanIndex]);
            ParamManagerCollection.AllChanDataClipboardList.Add(ParamManagerCollection.DicParamManager[DevIP].DspParamDic["OUTDELAY"][this.ChanIndex]);
            ParamManagerCollection.AllChanDataClipboardList.Add(ParamManagerCollection.DicParamManager[DevIP].DspParamDic["OUTLIMITER"][this.ChanIndex]);
        }
		/// <summary>
		/// 粘贴通道数据
		/// </summary>
		private void PasteChanel()
        {
            if (this.IsCanPaste)
            {
                // Held false while the parameter objects and this channel are overwritten, and set
                // back to true at the end; the device gets a single PasteChannelData call below.
                ParamManagerCollection.DicParamManager[DevIP].IsSendToDevice = false;
				#region 修改被粘贴通道数据
				// Each clipboard entry is matched by runtime type to the object of the same kind
				// at this channel's index; entries of any other type are skipped.
				foreach (BaseParam paraData in ParamManagerCollection.AllChanDataClipboardList)
                {
                    if (paraData is XOver)
                    {
                        (ParamManagerCollection.DicParamManager[DevIP].DspParamDic["XOVER"][this.ChanIndex] as XOver).Paste(paraData);
                    }
                    else if (paraData is OutEQ)
                    {
                        (ParamManagerCollection.DicParamManager[DevIP].DspParamDic["OUTEQ"][this.ChanIndex] as OutEQ).Paste(paraData);
                    }
                    else if (paraData is OutDelay)
                    {
                        (ParamManagerCollection.DicParamManager[DevIP].DspParamDic["OUTDELAY"][this.ChanIndex] as OutDelay).Paste(paraData);
                    }
                    else if (paraData is OutLimiter)
                    {
                        (ParamManagerCollection.DicParamManager[DevIP].DspParamDic["OUTLIMITER"][this.ChanIndex] as OutLimiter).Paste(paraData);
                    }
                }
                #endregion
                #region Copy Ches Params
                // Relies on CopyChanel having filled ClipboardChanList together with the list
                // IsCanPaste checks.
                ChanOutput chanInput = ParamManagerCollection.ClipboardChanList[0] as ChanOutput;
                this.Paste(ParamManagerCollection.ClipboardChanList[0]);
                if (DevManager.OnlinedDevices[DevIP] != null)
                {
                    // Sends the copied channel's index as the source and this channel's index as
                    // the target.
                    CmdManager.PasteChannelData(DevIP, 1, chanInput.ChanIndex, this.ChanIndex, string.Empty);
                }
                #endregion
                ParamManagerCollection.DicParamManager[DevIP].IsSendToDevice = true;
            }
        }
				#endregion
		/// <summary>
		/// 填充结构数据
		/// </summary>
		/// <returns></returns>
		public override object FillAudioStruct()
		{
			output_attr struct_Output = new output_attr(0);
			struct_Output.maxgain = (short)N_MaxGain.Value;
			struct_Output.mingain = (short)N_MinGain.Value;
			// The cast to short cuts off the fraction, e.g. a raw 349.99 becomes 349 and -350.01
			// becomes -350.
			struct_Output.gain = (short)N_Gain.Value;
			struct_Output.mute = (short)(N_Mute.Value ? 1 : 0);
			struct_Output.sensitivity = Sensitivity;
			struct_Output.phase = (short)(N_Phase.Value ? 1 : 0);
			byte[] array = Encoding.UTF8.GetBytes(ChanName);
			// Copies at most the length of the struct's name array, so a longer UTF-8 name is cut
			// short there.
			Array.ConstrainedCopy(array, 0, struct_Output.name, 0, array.Length > struct_Output.name.Length ? struct_Output.name.Length : array.Length);
			struct_Output.link = (short)(Link ? 1 : 0);
			return struct_Output;
		}

		public override void FillParams(object Aud_struct)
		{
			output_attr struct_Output = (output_attr)Aud_struct;
			// Limits are set before Gain so Gain is clamped against the incoming range, e.g. raw
			// max 600, min -2000 and gain 300 give 6, -20 and 3.
			MaxGain = struct_Output.maxgain / 100f;
			MinGain = struct_Output.mingain / 100f;
			Gain = struct_Output.gain / 100f;
			Mute = (struct_Output.mute == 1) ? true : false;
			Link = (struct_Output.link == 1) ? true : false;
			Phase = (struct_Output.phase == 1) ? true : false;
			Sensitivity = struct_Output.sensitivity;
			// Level takes hundredths, so this resets the meter to -72.
			Level = -7200f;
			string chanName = Encoding.UTF8.GetString(struct_Output.name);
			// Cuts the decoded name at the first NUL; the ChanName setter then drops it if it is
			// over 15 bytes and uses the default name if it is empty.
			int index = chanName.IndexOf('\0');
			if (index >= 0)
			{
				chanName = chanName.Remove(index);
			}
			ChanName = chanName;
		}

		/// <summary>
		/// 复位
		/// </summary>
		public override void ResetParam()
		{
			// Zero passes through the Gain clamp, so it ends up inside the current MinGain to
			// MaxGain range.
			Gain = 0;
			Mute = false;
			Level = -7200f;
			Link = false;
		}

		public ChanOutput()
		{
			N_Gain = new NotifyValue<float>();
			N_MinGain = new NotifyValue<float>();
			N_MaxGain = new NotifyValue<float>();
			N_Mute = new NotifyValue<bool>();
			N_Name = new NotifyValue<string>();
			N_Phase = new NotifyValue<bool>();
			N_Sensitivity = new NotifyValue<short>();
			N_Link = new NotifyValue<short>(0);
			N_Step = new NotifyValue<float>(0);


			_Level = -72;
			_visible = Visibility.Visible;
			_danteVisibility = Visibility.Hidden;
			_reverseDanteVisibility = Visibility.Visible;
			GroupIndex = -1;
			_CheckChanName = string.Empty;

			#region 计时器
			// A System.Timers.Timer without a SynchronizingObject raises Elapsed on a thread-pool
			// thread, so the handler writes N_Gain off the UI thread.
			_timer = new Timer();
			_timer.Interval = 500;
			_timer.Elapsed += _timer_Elapsed;
			#endregion
			#region Limmit
			// These raw limits are in hundredths like N_Gain, so 1200 and -7200 match 12.00 and
			// -72.00.
			N_MaxGain.Max = 1200;
			N_MaxGain.Min = -7200;
			N_MinGain.Max = 1200;
			N_MinGain.Min = -7200;
			MaxGain = 1200f;
			MinGain = -7200f;
			#endregion

			#region PropertyChanged
			// The wiring that lets writes to the raw fields, e.g. from FillParams or the timer,
			// reach bindings under their property names.
			N_Gain.PropertyChanged += NotifyPropertyChanged_Gain;
			N_Mute.PropertyChanged+= NotifyPropertyChanged_Mute;
			N_Name.PropertyChanged += NotifyPropertyChanged_Name;
			N_Link.PropertyChanged += NotifyPropertyChanged_Link;
			N_Phase.PropertyChanged += NotifyPropertyChanged_Phase;
			N_MinGain.PropertyChanged+= NotifyPropertyChanged_Mingain;
			N_MaxGain.PropertyChanged+= NotifyPropertyChanged_Maxgain;
			N_Sensitivity.PropertyChanged += NotifyPropertyChanged_Sensitivity;
			#endregion

		}
        private async void _timer_Elapsed(object sender, ElapsedEventArgs args)
        {
            await Task.Delay(100);
            // Writes the raw field directly, skipping the Gain setter's clamp, events and timer
            // restart; a gain of 3.5 leaves _GainValTemp at 350, so this stores 349.99 and Gain
            // then reads 3.4999.
            N_Gain.Value = _GainValTemp - 0.01f;
            _timer.Stop();
        }
        public IChanViewData Copy()
        {
            // The new instance keeps constructor limits, so the Gain copied below is clamped to
            // those, not to this channel's limits.
            ChanOutput chan = new ChanOutput();
            // PasteChanel sends the copy's ChanIndex to the device as the source channel.
            chan.ChanIndex = ChanIndex;
            chan.Mute = Mute;
            chan.Phase = Phase;
            chan.Sensitivity = Sensitivity;
            chan.Gain = Gain;
            return chan;
        }

        public void Paste(IChanViewData viewData)
        {
            // Anything that is not a ChanOutput is ignored; the name, index and gain limits are
            // not copied.
            ChanOutput chan = viewData as ChanOutput;
            if (chan != null)
            {
                Mute = chan.Mute;
                Phase = chan.Phase;
                Sensitivity = chan.Sensitivity;
                // Uses this channel's setters, so the copied gain is clamped to this channel's
                // limits, and Mute and Gain can raise GroupDataChanged.
                Gain = chan.Gain;
            }
        }
	}
}
