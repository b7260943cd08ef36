/*
 * Holds the settings of a feedback-control block with sixteen filter channels and converts them to
 * and from the tag_feedback struct. Scalar settings live in NotifyValue fields, and the
 * constructor forwards their change events as notifications under the friendlier property names.
 * The float properties expose the stored integers divided by 100. InitParam must run before any
 * channel-based member is used. It builds the channels, splits them into a four-channel list and a
 * twelve-channel list that together make up ChanAFCList, and subscribes each channel so that edits
 * rebuild FilterStr.
 */
namespace UserRun.Models
{
	using cOpen.Common;
	using cOpen.Protocol.DataStructs;
	using SimpleMvvmToolkit;
	using System;
	using System.Collections.ObjectModel;
	using System.ComponentModel;
	using System.Text;
	using UserRun.Common;

	/// <summary>
	/// tag_feedback is the struct that FillAudioStruct builds and FillParams unpacks.
	/// </summary>
	[RelaType(typeof(tag_feedback))]
	public class AFC : BaseParam
	{
		/// <summary>
		/// Stores the inverse of Bypass: the Bypass property reads and writes the negation of this
		/// value.
		/// </summary>
		[Compile(StructFieldIndex = 1u, ObjectFileName = "开关")]
		public NotifyValue<bool> N_Bypass;

		/// <summary>
		/// After InitChannels, this list holds channels 1 to 4 and ChanAFCList2 holds channels 5 to
		/// 16. ChanAFCList holds all sixteen as the same objects, so a change made through one list
		/// shows in the other.
		/// </summary>
		ObservableCollection<ChanAFC> chanAFCList1 = new ObservableCollection<ChanAFC>();
		ObservableCollection<ChanAFC> chanAFCList2 = new ObservableCollection<ChanAFC>();
		ObservableCollection<ChanAFC> chanAFCList = new ObservableCollection<ChanAFC>();
		public ObservableCollection<ChanAFC> ChanAFCList1
		{
			get { return chanAFCList1; }
			set { chanAFCList1 = value; }
		}
		public ObservableCollection<ChanAFC> ChanAFCList2
		{
			get { return chanAFCList2; }
			set { chanAFCList2 = value; }
		}
		[Compile]
		public ObservableCollection<ChanAFC> ChanAFCList
		{
			get { return chanAFCList; }
			set { chanAFCList = value; }
		}

		string filterStr;
		public string FilterStr
		{
			get { return filterStr; }
			set
			{
				filterStr = value;
				NotifyPropertyChanged("FilterStr");
			}
		}
		/// <summary>
		/// The raw value is in hundredths: 1800 reads as FltDepth 18.00, and the 100..2400 range
		/// set in InitParam becomes 1.00..24.00.
		/// </summary>
		[Compile(DisplayDecimalOffset = 100, StructFieldIndex = 9u, ObjectFileName = "滤波器深度")]
		public NotifyValue<ushort> N_FltDepth;
		[Compile(StructFieldIndex = 6u, ObjectFileName = "预设")]
		public NotifyValue<short> N_FltMode;
		[Compile(StructFieldIndex = 7u, ObjectFileName = "清除")]
		public NotifyValue<bool> N_Clear;
		/// <summary>
		/// While true, FillFilterStr returns without building anything, so FilterStr keeps its old
		/// text.
		/// </summary>
		public bool NoNotify;

		public bool Clear
		{
			get { return N_Clear.Value; }
			set
			{
				N_Clear.Value = value;
				NotifyPropertyChanged("Clear");
			}
		}
		/// <summary>
		/// Also in hundredths: InitParam limits it to -3600..0, which reads as -36.00..0 through
		/// PanicThreshold.
		/// </summary>
		[Compile(DisplayDecimalOffset = 100, StructFieldIndex = 8u, ObjectFileName = "恐慌阈值")]
		public NotifyValue<short> N_PanicThreshold;

		/// <summary>
		/// Inverted view of N_Bypass: setting Bypass to true stores false.
		/// </summary>
		public bool Bypass
		{
			get { return !N_Bypass.Value; }
			set
			{
				N_Bypass.Value = !value;
				NotifyPropertyChanged("Bypass");
			}
		}
		public float PanicThreshold
		{
			get { return N_PanicThreshold.Value / 100f; }
			// The cast truncates toward zero after scaling, so -12.345 becomes -1234 and reads
			// back as -12.34.
			set
			{
				N_PanicThreshold.Value = (short)(value * 100f);
				NotifyPropertyChanged("PanicThreshold");
			}
		}
		public float FltDepth
		{
			get { return N_FltDepth.Value / 100f; }
			set
			{
				N_FltDepth.Value = (ushort)(value * 100f);
				NotifyPropertyChanged("FltDepth");
			}
		}
		public short FltMode
		{
			get { return N_FltMode.Value; }
			// Unlike the other setters, this one also rebuilds FilterStr, because the mode decides
			// the bandwidth written for every channel.
			set
			{
				N_FltMode.Value = value;
				FillFilterStr();
				NotifyPropertyChanged("FltMode");
			}
		}

		public override void InitParam()
		{
			InitChannels();
			// Together with the Bypass assignment at the end, this leaves N_Bypass false, so
			// Bypass reads true. The setter also raises the Bypass notification.
			N_Bypass.Value = false;
			N_PanicThreshold.Min = -3600;
			N_PanicThreshold.Max = 0;
			N_FltMode.Min = 0;
			N_FltMode.Max = 3;
			N_FltDepth.Min = 100;
			N_FltDepth.Max = 2400;
			N_FltDepth.Value = 1800;
			Bypass = true;
		}

		private void OnFilterValueChanged(Object sender, PropertyChangedEventArgs e)
		{
			FillFilterStr();
		}

		/// <summary>
		/// Builds one "FC,Gain,bandwidth,NType;" entry per channel, ChanAFCList1 first and then
		/// ChanAFCList2. Example: FC 50, Gain -6 and NType 0 in Narrow mode give "50,-6,10,0;". A
		/// mode outside the four listed cases writes bandwidth 0.
		/// </summary>
		private void FillFilterStr()
		{
			if (!NoNotify)
			{
				var builder = new StringBuilder();
				int bandwidth = 0;
				switch ((AFCMode)FltMode)
				{
					case AFCMode.Narrow:
					case AFCMode.Wide:
						bandwidth = 10;
						break;

					case AFCMode.Fast:
					case AFCMode.Slow:
						bandwidth = 20;
						break;
				}

				foreach (var chan in ChanAFCList1)
				{
					builder.Append(chan.FC.ToString());
					builder.Append(",");
					builder.Append(chan.Gain.ToString());
					builder.Append(",");
					builder.Append(bandwidth.ToString());
					builder.Append(",");
					builder.Append(chan.NType.ToString());
					builder.Append(";");
				}

				foreach (var chan in ChanAFCList2)
				{
					builder.Append(chan.FC.ToString());
					builder.Append(",");
					builder.Append(chan.Gain.ToString());
					builder.Append(",");
					builder.Append(bandwidth.ToString());
					builder.Append(",");
					builder.Append(chan.NType.ToString());
					builder.Append(";");
				}

				FilterStr = builder.ToString();
			}
		}

		private void InitChannels()
		{
			// One default FC per channel, indexed by i, so the array needs at least 16 entries for
			// the loop.
			var defaultFrequencies = new double[] { 50.00, 62.953, 79.261, 99.794, 125.650, 158.2, 199.18, 250.77, 315.74, 397.53, 500.52, 630.18, 793.43, 998.97, 1257.8, 1583.6 };
			for (int i = 0; i < 16; i++)
			{
				var chan = new ChanAFC();
				// Gain, FC and type events on every channel rebuild FilterStr, so an edit on any
				// channel updates the summary text.
				chan.N_Gain.PropertyChanged += OnFilterValueChanged;
				chan.N_FC.PropertyChanged += OnFilterValueChanged;
				chan.N_Type.PropertyChanged += OnFilterTypeChanged;
				chan.N_Gain.Max = 0;
				chan.N_Gain.Min = -3600;
				chan.N_GainSend.Max = 0;
				chan.N_GainSend.Min = -3600;
				chan.N_FC.Min = 20;
				chan.N_FC.Max = 20000;
				chan.Status = "已选择";
				chan.ChanName = (i + 1).ToString();
				if (i < 4)
				{
					ChanAFCList1.Add(chan);
				}
				else
				{
					ChanAFCList2.Add(chan);
				}

				ChanAFCList.Add(chan);
				// FC is set after the handlers are attached and the channel is listed, so any
				// change event it raises rebuilds FilterStr with this channel included.
				chan.FC = defaultFrequencies[i];
			}
		}

		private void OnFilterTypeChanged(Object sender, PropertyChangedEventArgs e)
		{
			FillFilterStr();
		}
		/// <summary>
		/// Setting Bypass to false stores true in N_Bypass. Each channel then resets through its
		/// own ResetParam.
		/// </summary>
		public override void ResetParam()
		{
			Bypass = false;
			ResetChannels();
		}

		private void ResetChannels()
		{
			foreach (var chan in ChanAFCList)
			{
				chan.ResetParam();
			}
		}

		/// <summary>
		/// Only the four scalar fields are set on the struct. bypass is written as 0 when Bypass is
		/// true and 1 otherwise.
		/// </summary>
		public override Object FillAudioStruct()
		{
			var feedback = new tag_feedback(0);
			feedback.bypass = (ushort)(Bypass == true ? 0 : 1);
			feedback.mode = N_FltMode.Value;
			feedback.panic_threshold = N_PanicThreshold.Value;
			feedback.flt_depth = N_FltDepth.Value;
			return feedback;
		}

		/// <summary>
		/// Does the reverse of FillAudioStruct: bypass 0 gives Bypass true. Raw hundredths are
		/// divided by 100 before the float setters multiply them back. Each fltGroup entry goes to
		/// the channel at the same position in ChanAFCList, so InitParam must have created at least
		/// as many channels as the struct holds, or the indexing throws.
		/// </summary>
		public override void FillParams(Object Aud_struct)
		{
			tag_feedback feedback = (tag_feedback)Aud_struct;
			FltMode = feedback.mode;
			Bypass = feedback.bypass == 0;
			PanicThreshold = feedback.panic_threshold / 100f;
			FltDepth = feedback.flt_depth / 100f;
			int index = 0;
			foreach (var flt_group in feedback.fltGroup)
			{
				ChanAFCList[index].FillParams(flt_group);
				index++;
			}
		}

		public DelegateCommand ClearParamCmd
		{
			// The command is created on first access and reused afterwards.
			get { return clearParamCmd ?? (clearParamCmd = new DelegateCommand(ClearParam)); }
			private set { clearParamCmd = value; }
		}
		DelegateCommand clearParamCmd = null;

		private void ClearParam()
		{
			// Flips N_Clear instead of setting it, so each run changes its value. Every channel is
			// then reset to gain 0, FC 20 (the N_FC minimum) and type 0.
			N_Clear.Value = !N_Clear.Value;
			foreach (var chan in ChanAFCList1)
			{
				chan.Gain = 0;
				chan.FC = 20;
				chan.NType = 0;
			}

			foreach (var chan in ChanAFCList2)
			{
				chan.Gain = 0;
				chan.FC = 20;
				chan.NType = 0;
			}
		}

		/// <summary>
		/// Creates only the scalar values and wires their forwarding handlers. Channels come later
		/// from InitParam.
		/// </summary>
		public AFC()
		{
			N_Bypass = new NotifyValue<bool>();
			N_PanicThreshold = new NotifyValue<short>();
			N_FltDepth = new NotifyValue<ushort>();
			N_FltMode = new NotifyValue<short>();
			N_Clear = new NotifyValue<bool>();
			NoNotify = false;
			N_Bypass.PropertyChanged += OnBypassChanged;
			N_FltDepth.PropertyChanged += OnFltDepthChanged;
			N_PanicThreshold.PropertyChanged += OnPanicThresholdChanged;
			N_FltMode.PropertyChanged += OnFltModeChanged;
		}

		private void OnFltModeChanged(Object sender, PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("FltMode");
		}

		private void OnPanicThresholdChanged(Object sender, PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("PanicThreshold");
		}

		private void OnChanName1Changed(Object sender, PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("ChanName1");
		}

		private void OnChanName2Changed(Object sender, PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("ChanName2");
		}

		private void OnFltDepthChanged(Object sender, PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("FltDepth");
		}

		private void OnChan1Changed(Object sender, PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("ChanFC1");
			NotifyPropertyChanged("ChanGain1");
			NotifyPropertyChanged("ChanGainSend1");
		}

		private void OnChanFC2Changed(Object sender, PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("ChanFC2");
		}

		private void OnChanGain2Changed(Object sender, PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("ChanGain2");
		}

		private void OnBypassChanged(Object sender, PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged("Bypass");
		}

		public override BaseParam Copy()
		{
			// InitParam fills the copy's channel lists when this instance has its channels. The loops
			// below walk the copy's lists and index the source by the same position.
			var copy = new AFC();
			// When the source has no channels, the copy has none either and the loops below do
			// nothing. The scalars are still copied, replacing the Bypass value that InitParam
			// set.
			if (ChanAFCList.Count > 0)
			{
				copy.InitParam();
			}
			copy.Bypass = Bypass;
			copy.FltDepth = FltDepth;
			copy.PanicThreshold = PanicThreshold;
			copy.FltMode = FltMode;
			int index = 0;
			foreach (var flt_group in copy.ChanAFCList1)
			{
				flt_group.FC = ChanAFCList1[index].FC;
				flt_group.Gain = ChanAFCList1[index].Gain;
				flt_group.IsGainReadOnly = ChanAFCList1[index].IsGainReadOnly;
				flt_group.Status = ChanAFCList1[index].Status;
				index++;
			}

			index = 0;
			foreach (var flt_group in copy.ChanAFCList2)
			{
				flt_group.FC = ChanAFCList2[index].FC;
				flt_group.Gain = ChanAFCList2[index].Gain;
				flt_group.IsGainReadOnly = ChanAFCList2[index].IsGainReadOnly;
				flt_group.Status = ChanAFCList2[index].Status;
				index++;
			}

			return copy;
		}
		public override void Paste(BaseParam param)
		{
			// Any param that is not an AFC is ignored. The loops walk this instance's lists and
			// read the source at the same index, so each source list needs at least as many
			// channels as the matching list here.
			AFC source = param as AFC;
			if (source != null)
			{
				Bypass = source.Bypass;
				FltDepth = source.FltDepth;
				FltMode = source.FltMode;
				PanicThreshold = source.PanicThreshold;
				int index = 0;
				foreach (var flt_group in ChanAFCList1)
				{
					flt_group.FC = source.ChanAFCList1[index].FC;
					flt_group.Gain = source.ChanAFCList1[index].Gain;
					flt_group.IsGainReadOnly = source.ChanAFCList1[index].IsGainReadOnly;
					flt_group.Status = source.ChanAFCList1[index].Status;
					index++;
				}

				index = 0;
				foreach (var flt_group in ChanAFCList2)
				{
					flt_group.FC = source.ChanAFCList2[index].FC;
					flt_group.Gain = source.ChanAFCList2[index].Gain;
					flt_group.IsGainReadOnly = source.ChanAFCList2[index].IsGainReadOnly;
					flt_group.Status = source.ChanAFCList2[index].Status;
					index++;
				}
			}
		}
	}
}
