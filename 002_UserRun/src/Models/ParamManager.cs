/*
 * Keeps the parameter objects of one DSP device and turns changes to their values into
 * set-parameter commands. InitParam creates the parameter objects by reflection from
 * ConfigBase.DspConfigs and indexes their fields by a key string. InitNotifyValue must run after
 * it to map each value object to its field and subscribe to its changes. A change then goes
 * through Finished_PropertyChanged to SendNotifyValueToDevice, which builds the command with
 * GetCommandDataByNotifyValue and FillCommandData and sends it while the device is online.
 * Building a command also copies the value to the linked partner of a stereo channel pair through
 * AnalySisDevParam. AnalysisTop clears the shared IsChangeBySelf and IsSendToDevice flags while
 * device data is loaded, so a load does not produce commands.
 */
using cOpen.Common;
using cOpen.Config;
using cOpen.GFigure.Models;
using cOpen.Protocol;
using cOpen.Protocol.DataStructs;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows;
using UserRun.ViewModels;

namespace UserRun.Models
{
	/// <summary>
	/// One instance serves the device at DevIP. The dictionaries below are null until InitParam and
	/// InitNotifyValue have built them.
	/// </summary>
	public class ParamManager
	{
		/// <summary>
		/// Device address. It keys the per-device lookups in DSPParamConfigCollection,
		/// HelperCollection.DicMsgManager and DevManager.OnlinedDevices, so InitParam must set it
		/// before any of them is used.
		/// </summary>
		public IPAddress DevIP;

		public tag_setup TagSetup;

		public Meter _Meter;

		public byte[] TotalLevelData = new byte[10080];

		public byte[] TotalCameraData = new byte[10080];

		public List<PageData> ListInputPageDta = new List<PageData>();

		public List<PageData> ListOutputPageData = new List<PageData>();

		public List<PageData> ListAutoMixerPageData = new List<PageData>();

		public List<PageData> ListMainMixerPageData = new List<PageData>();

		public EnumDeviceType_old DeviceType;

		public bool IsShowCmd = true;

		/// <summary>
		/// Gates only the actual send in SendNotifyValueToDevice. Commands are still built, and
		/// linked channels still mirrored, while it is false.
		/// </summary>
		public bool IsSendToDevice = true;

		/// <summary>
		/// While false, SendNotifyValueToDevice returns at once, so values this class sets itself
		/// produce no commands. Each place that clears it sets it back to true right after.
		/// </summary>
		public bool IsChangeBySelf = true;

		/// <summary>
		/// A boxed bool, cast back with (bool) in GetCommandDataByNotifyValue. While it holds true,
		/// building a command skips the stereo-link mirroring.
		/// </summary>
		public object IsGroupValueChanged = false;

		/// <summary>
		/// Once started, it fires every 1000 ms and calls SendCheckMixerToDevice.
		/// System.Timers.Timer runs its handlers on a thread-pool thread, not the UI thread.
		/// </summary>
		private System.Timers.Timer timer = new System.Timers.Timer();

		public CameraSetting CameraSetting;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private List<BaseParam> dspParamList;

		/// <summary>
		/// Filled only by InitDspTypeDic.
		/// </summary>
		public Dictionary<cOpen.Config.DSPType, Type> TypeDic;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Dictionary<string, List<BaseParam>> dspParamDic;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Dictionary<string, NotifyValueInfo> indexDspParamDic;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Dictionary<int, BaseParam> indexToParamDic;

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private Dictionary<INotifyValue, NotifyValueInfo> notifyValueDic;

		private int currentInputChanIndex;

		private int currentOutputChanIndex;

		public List<BaseParam> DspParamList
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
			get
			{
				return dspParamList;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
			private set
			{
				dspParamList = value;
			}
		}

		public Dictionary<string, List<BaseParam>> DspParamDic
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
			get
			{
				return dspParamDic;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
			private set
			{
				dspParamDic = value;
			}
		}

		public Dictionary<string, NotifyValueInfo> IndexDspParamDic
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
			get
			{
				return indexDspParamDic;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
			private set
			{
				indexDspParamDic = value;
			}
		}

		public Dictionary<int, BaseParam> IndexToParamDic
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
			get
			{
				return indexToParamDic;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
			private set
			{
				indexToParamDic = value;
			}
		}

		public Dictionary<INotifyValue, NotifyValueInfo> NotifyValueDic
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
			get
			{
				return notifyValueDic;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
			private set
			{
				notifyValueDic = value;
			}
		}

		public int CurrentInputChanIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
			get
			{
				return currentInputChanIndex;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
			set
			{
				// Only a real change is stored and announced. Assigning the current index again
				// raises no notification.
				if (currentInputChanIndex != value)
				{
					currentInputChanIndex = value;
					HelperCollection.DicMsgManager[DevIP].NotifyCurrentInputChanChanged(value);
				}
			}
		}

		public int CurrentOutputChanIndex
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
			get
			{
				return currentOutputChanIndex;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
			set
			{
				if (currentOutputChanIndex != value)
				{
					currentOutputChanIndex = value;
					HelperCollection.DicMsgManager[DevIP].NotifyCurrentOutputChanChanged(value);
				}
			}
		}

		/// <summary>
		/// Must run before InitNotifyValue and before any command is built. DicDSPParamConfig must
		/// already hold an entry for devIp, because per-channel names read their channel count from
		/// it.
		/// </summary>
		public void InitParam(IPAddress devIp)
		{
			DevIP = devIp;
			DspParamList = new List<BaseParam>();
			DspParamDic = new Dictionary<string, List<BaseParam>>();
			IndexToParamDic = new Dictionary<int, BaseParam>();
			IndexDspParamDic = new Dictionary<string, NotifyValueInfo>();
			CameraSetting = new CameraSetting(devIp);
			// Parameter types are looked up in the assembly that defines BaseParam, by
			// "UserRun.Models." plus the config's DspType.
			Assembly executingAssembly = Assembly.GetAssembly(typeof(BaseParam));
			foreach (DSPConfig dspConfig in ConfigBase.DspConfigs)
			{
				string typeName = "UserRun.Models." + dspConfig.DspType;
				Type type = executingAssembly.GetType(typeName, throwOnError: false);
				// A config whose type is not found is skipped and gets no entry in DspParamDic.
				if (type == null)
				{
					continue;
				}
				if (!DspParamDic.ContainsKey(dspConfig.DspName))
				{
					DspParamDic.Add(dspConfig.DspName, new List<BaseParam>());
				}
				// Each name in this set gets exactly one parameter object, whose DspIndex is the
				// config's own.
				if (dspConfig.DspName == "Param.InputCfg" || dspConfig.DspName == "Param.OutputCfg" || dspConfig.DspName == "Param.mixerCfg" || dspConfig.DspName == "Param.VideoMixer" || dspConfig.DspName == "Param.InputChan" || dspConfig.DspName == "Param.SetInputLinker" || dspConfig.DspName == "Param.InputDanCfg" || dspConfig.DspName == "Param.ExtSysCfg" || dspConfig.DspName == "Param.SysCfg" || dspConfig.DspName == "Param.LMCCfg" || dspConfig.DspName == "Param.OutputChan")
				{
					BaseParam baseParam = (BaseParam)executingAssembly.CreateInstance(typeName);
					baseParam.DevIP = devIp;
					baseParam.InitParam();
					// The compile-field list is built by invoking the type's public
					// SetCompileFiledList through reflection, after InitParam has run on the
					// object.
					MethodInfo method = executingAssembly.GetType(typeName).GetMethod("SetCompileFiledList");
					method.Invoke(baseParam, null);
					baseParam.Name = dspConfig.DspName;
					baseParam.InputType = dspConfig.InputType;
					baseParam.InputTypeEn = dspConfig.InputTypeEn;
					baseParam.Tag = dspConfig.Tag;
					baseParam.TagEn = dspConfig.TagEn;
					DspParamDic[dspConfig.DspName].Add(baseParam);
					// DspIndex has to be assigned before the key loop below, because each key
					// reads it through compileFiled.Param.DspIndex.
					baseParam.DspIndex = dspConfig.DspIndex;
					DspParamList.Add(baseParam);
					{
						foreach (NotifyValueInfo compileFiled in baseParam.CompileFiledList)
						{
							// Fields below 10 get a leading zero, so field 7 of DspIndex 30 gives
							// "3007".
							string key = compileFiled.Param.DspIndex + ((compileFiled.FieldInfo.FieldIndex < 10) ? ("0" + compileFiled.FieldInfo.FieldIndex) : compileFiled.FieldInfo.FieldIndex.ToString());
							if (compileFiled.FieldInfo.Type == CompileFiledType.Collection)
							{
								int itemIndex = compileFiled.FieldInfo.ItemIndexs[0];
								key += ((itemIndex < 10) ? ("0" + itemIndex) : itemIndex.ToString());
							}
							if (!IndexDspParamDic.ContainsKey(key))
							{
								IndexDspParamDic.Add(key, compileFiled);
							}
						}
						// Goes on to the next config without reaching the per-channel set.
						continue;
					}
				}
				// Each name in this set gets TOTALINPUTNUM objects with consecutive DspIndex
				// values. For example, base 40 with 16 channels gives DspIndex 40 to 55 and
				// ChnnIndex 0 to 15. AnalySisDevParam relies on this when it finds a channel's
				// partner at DspIndex plus or minus one.
				if (dspConfig.DspName == "Param.InputInputChan" || dspConfig.DspName == "Param.Compressor" || dspConfig.DspName == "Param.Limiter" || dspConfig.DspName == "Param.OutputOutputChan" || dspConfig.DspName == "Param.OutputLimiter" || dspConfig.DspName == "Param.NetWorkChan" || dspConfig.DspName == "Param.USBCInputMixer" || dspConfig.DspName == "Param.USBCOutputMixer" || dspConfig.DspName == "Param.BluetoothInputMixer" || dspConfig.DspName == "Param.BluetoothOutputMixer" || dspConfig.DspName == "Param.PlayFileOutputMixer" || dspConfig.DspName == "InComp" || dspConfig.DspName == "InEQ" || dspConfig.DspName == "InExpander" || dspConfig.DspName == "AFC" || dspConfig.DspName == "AGC" || dspConfig.DspName == "XOVER" || dspConfig.DspName == "OUTEQ" || dspConfig.DspName == "OUTDELAY" || dspConfig.DspName == "OUTLIMITER")
				{
					for (int i = 0; i < DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM; i++)
					{
						BaseParam baseParam2 = (BaseParam)executingAssembly.CreateInstance(typeName);
						baseParam2.DevIP = devIp;
						baseParam2.InitParam();
						MethodInfo method2 = executingAssembly.GetType(typeName).GetMethod("SetCompileFiledList");
						method2.Invoke(baseParam2, null);
						baseParam2.Name = dspConfig.DspName;
						baseParam2.InputType = dspConfig.InputType;
						baseParam2.InputTypeEn = dspConfig.InputTypeEn;
						baseParam2.Tag = dspConfig.Tag;
						baseParam2.TagEn = dspConfig.TagEn;
						DspParamDic[dspConfig.DspName].Add(baseParam2);
						baseParam2.DspIndex = dspConfig.DspIndex + i;
						baseParam2.ChnnIndex = i;
						DspParamList.Add(baseParam2);
						foreach (NotifyValueInfo compileFiled2 in baseParam2.CompileFiledList)
						{
							string key = compileFiled2.Param.DspIndex + ((compileFiled2.FieldInfo.FieldIndex < 10) ? ("0" + compileFiled2.FieldInfo.FieldIndex) : compileFiled2.FieldInfo.FieldIndex.ToString());
							if (compileFiled2.FieldInfo.Type == CompileFiledType.Collection)
							{
								int itemIndex = compileFiled2.FieldInfo.ItemIndexs[0];
								key += ((itemIndex < 10) ? ("0" + itemIndex) : itemIndex.ToString());
							}
							if (!IndexDspParamDic.ContainsKey(key))
							{
								IndexDspParamDic.Add(key, compileFiled2);
							}
						}
					}
				}
			}
			// Only configures the timer. It does not start until StartSendCheckMixerData.
			initTimer();
		}

		private void initTimer()
		{
			timer.Interval = 1000.0;
			// Removing the handler before adding it keeps a single subscription when InitParam
			// runs more than once.
			timer.Elapsed -= new System.Timers.ElapsedEventHandler(timer_Elapsed);
			timer.Elapsed += new System.Timers.ElapsedEventHandler(timer_Elapsed);
		}

		private void timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
		{
			SendCheckMixerToDevice();
		}

		public void InitDspTypeDic()
		{
			TypeDic = new Dictionary<cOpen.Config.DSPType, Type>();
			TypeDic.Add(cOpen.Config.DSPType.DT_P17B_TEST_AECSelector, typeof(tag_automixer));
		}

		/// <summary>
		/// Returns false with a default cmdData when nv is not a known value object. NotifyValueDic
		/// must exist, so InitNotifyValue has to have run. Besides returning the command, it builds
		/// display text in operationTexts and, unless IsGroupValueChanged is true, mirrors the
		/// value to a linked stereo partner.
		/// </summary>
		public bool GetCommandDataByNotifyValue(INotifyValue nv, object innerValue, out cmd_data cmdData)
		{
			if (NotifyValueDic.ContainsKey(nv))
			{
				NotifyValueInfo notifyValueInfo = NotifyValueDic[nv];
				// A null innerValue means the value object's own current value. Passing a value
				// sends that value for the same field instead.
				if (innerValue == null)
				{
					innerValue = notifyValueInfo.Value.Value;
					// Step fields send the change rather than the value: Value 7 with OldValue 4
					// sends 3.
					if (notifyValueInfo.Value.IsSetp)
					{
						innerValue = Convert.ToInt32(notifyValueInfo.Value.Value) - Convert.ToInt32(notifyValueInfo.Value.OldValue);
					}
				}
				// innerValue is replaced by the filled array. values holds the ints that go into
				// the command.
				int[] values = (int[])(innerValue = FillCommandData(notifyValueInfo, innerValue));
				int chnnIndex = notifyValueInfo.Param.ChnnIndex;
				int inputIndex = 0;
				int outputIndex = 0;
				if (notifyValueInfo.Param is MainMixer || notifyValueInfo.Param is AECSelector || notifyValueInfo.Param is VideoMixer)
				{
					// For mixer-style params, the first value is a flat cell number of input +
					// output * INITTOTALINPUTNUM_MIXER. It is split and repacked with the input in
					// the low byte and the output in the next byte. For example, with 16 inputs,
					// cell 35 gives input 3 and output 2, and it is sent as 3 | (2 << 8) = 515. The AEC
					// selector's rows are its own InputNum long.
					int rowLength = (notifyValueInfo.Param is AECSelector) ? ((AECSelector)notifyValueInfo.Param).InputNum : DSPParamConfigCollection.DicDSPParamConfig[DevIP].INITTOTALINPUTNUM_MIXER;
					inputIndex = values[0] % rowLength;
					outputIndex = values[0] / rowLength;
					// The repacked values keep only the cell and values[1], so it assumes
					// FillCommandData produced exactly two ints for these params.
					values = new int[2]
					{
						inputIndex | (outputIndex << 8),
						values[1]
					};
				}
				cmdData = new cmd_data(notifyValueInfo.Param.DspIndex, (int)notifyValueInfo.FieldInfo.FieldIndex, -1, values);
				string value = string.Empty;
				// Language 0 uses the local InputType, Tag and field name, and any other language
				// uses the En variants. Empty parts are left out, and each part that is present is
				// followed by "->".
				if (CommonData.CurrentLanguage == 0)
				{
					if (!string.IsNullOrEmpty(notifyValueInfo.Param.InputType))
					{
						value = value + notifyValueInfo.Param.InputType + "->";
					}
				}
				else if (!string.IsNullOrEmpty(notifyValueInfo.Param.InputTypeEn))
				{
					value = value + notifyValueInfo.Param.InputTypeEn + "->";
				}
				if (CommonData.CurrentLanguage == 0)
				{
					if (!string.IsNullOrEmpty(notifyValueInfo.Param.Tag))
					{
						value = value + notifyValueInfo.Param.Tag + "->";
					}
				}
				else if (!string.IsNullOrEmpty(notifyValueInfo.Param.TagEn))
				{
					value = value + notifyValueInfo.Param.TagEn + "->";
				}
				// Slot 0 gets the path text, slot 1 the shown value, slot 2 the hex of the whole
				// message and slot 3 the channel or input index.
				string[] operationTexts = new string[4];
				string format = "G15";
				// Gain and threshold fields show two decimals. All other values use G15.
				if (notifyValueInfo.FieldInfo.ObjectFileName == "VOLUMEgainlr" || notifyValueInfo.FieldInfo.ObjectFileName == "EQgain" || notifyValueInfo.FieldInfo.ObjectFileName == "LIMITERthreshold" || notifyValueInfo.FieldInfo.ObjectFileName == "Compressorthreshold" || notifyValueInfo.FieldInfo.ObjectFileName == "GateThreshold")
				{
					format = "F2";
				}
				string channelText = Application.Current.TryFindResource("Channel").ToString();
				string inputSourceText = Application.Current.TryFindResource("InputSource").ToString();
				string toOutputText = Application.Current.TryFindResource("ToOutput").ToString();
				// A per-channel parameter (ChnnIndex 0 or more) names its own channel, shown
				// 1-based.
				if (chnnIndex > -1)
				{
					operationTexts[3] = chnnIndex.ToString();
					value = value + channelText + (chnnIndex + 1) + "->";
					// EQ commands carry the band in values[0] and the value in values[1]. Bands are
					// shown 1-based.
					if ((notifyValueInfo.Param is InEQ || notifyValueInfo.Param is OutEQ) && values.Length >= 2)
					{
						if (CommonData.CurrentLanguage == 0)
						{
							value = value + (values[0] + 1) + "号param";
						}
						else
						{
							value = value + "param" + (values[0] + 1);
						}
						// A positive DisplayDecimalOffset divides the raw int for display: raw
						// -1250 with offset 100 and F2 shows -12.50. An offset of zero or less
						// shows the raw int.
						operationTexts[1] = ((notifyValueInfo.FieldInfo.DisplayDecimalOffset > 0) ? ((double)values[1] / (double)notifyValueInfo.FieldInfo.DisplayDecimalOffset).ToString(format) : values[1].ToString());
					}
					else
					{
						operationTexts[1] = ((notifyValueInfo.FieldInfo.DisplayDecimalOffset > 0) ? ((double)values[0] / (double)notifyValueInfo.FieldInfo.DisplayDecimalOffset).ToString(format) : values[0].ToString());
					}
				}
				else if (values.Length >= 2)
				{
					if (notifyValueInfo.Param is MainMixer || notifyValueInfo.Param is VideoMixer)
					{
						operationTexts[3] = inputIndex.ToString();
						value = value + inputSourceText + (inputIndex + 1) + "->" + toOutputText + (outputIndex + 1) + "->";
					}
					else
					{
						operationTexts[3] = values[0].ToString();
						value = value + channelText + (values[0] + 1) + "->";
					}
					operationTexts[1] = ((notifyValueInfo.FieldInfo.DisplayDecimalOffset > 0) ? ((double)values[1] / (double)notifyValueInfo.FieldInfo.DisplayDecimalOffset).ToString(format) : values[1].ToString());
				}
				else
				{
					operationTexts[1] = ((notifyValueInfo.FieldInfo.DisplayDecimalOffset > 0) ? ((double)values[0] / (double)notifyValueInfo.FieldInfo.DisplayDecimalOffset).ToString(format) : values[0].ToString());
				}
				if (CommonData.CurrentLanguage == 0)
				{
					if (!string.IsNullOrEmpty(notifyValueInfo.FieldInfo.ObjectFileName))
					{
						value += notifyValueInfo.FieldInfo.ObjectFileName;
					}
				}
				else if (!string.IsNullOrEmpty(notifyValueInfo.FieldInfo.ObjectFileName_En))
				{
					value += notifyValueInfo.FieldInfo.ObjectFileName_En;
				}
				operationTexts[0] = value;
				MsgData msgData = default(MsgData);
				msgData.messageType = MsgType.MSG_SET_DEVPARAM;
				// When values is null, msgData.data stays null and AnalySisDevParam returns at
				// once.
				if (values != null)
				{
					msgData.data = cmdData.ToBytes();
				}
				operationTexts[2] = cOpen.Common.DataConvert.BytesToHex(msgData.ToCmdBytes());
				// Mirroring works on the encoded command bytes, so it sees the same indexes and
				// value that the command carries.
				if (!(bool)IsGroupValueChanged)
				{
					AnalySisDevParam(msgData.data);
				}
				return true;
			}
			cmdData = default(cmd_data);
			return false;
		}

		private void addOperator(string[] items)
		{
		}

		/// <summary>
		/// Copies a command's value to the linked partner of a stereo pair. Channels pair as 0 with
		/// 1, 2 with 3 and so on, and in both directions the odd channel's Link flag decides
		/// whether the pair is linked. The partner is set while IsChangeBySelf is false, so its
		/// change produces no command of its own through SendNotifyValueToDevice.
		/// </summary>
		private void AnalySisDevParam(byte[] data)
		{
			if (data == null)
			{
				return;
			}
			// Reads the DspIndex from bytes 0-1, the field index from bytes 2-3 and an item index
			// from bytes 4-5.
			int dspIndex = cOpen.Common.DataConvert.BytesToInt(data, 0, 2);
			// Mixer, input-linker, video-mixer and system commands are never mirrored to a stereo
			// partner.
			if (dspIndex == DspParamDic["Param.mixerCfg"][0].DspIndex || dspIndex == DspParamDic["Param.SetInputLinker"][0].DspIndex || dspIndex == DspParamDic["Param.VideoMixer"][0].DspIndex || dspIndex == DspParamDic["Param.SysCfg"][0].DspIndex)
			{
				return;
			}
			int fieldIndex = cOpen.Common.DataConvert.BytesToInt(data, 2, 2);
			int itemIndex = cOpen.Common.DataConvert.BytesToInt(data, 4, 2);
			// Tries the key without an item index first; this matches simple fields.
			string key = dspIndex + ((fieldIndex < 10) ? ("0" + fieldIndex) : fieldIndex.ToString());
			if (IndexDspParamDic.ContainsKey(key))
			{
				// "OUT" parameters take their link flags from the output channel list. All others
				// take them from the input channel list.
				if (IndexDspParamDic[key].Param.InputType == "OUT")
				{
					OutputSource outputSource = (OutputSource)DspParamDic["Param.OutputChan"][0];
					// For simple fields, the value is the 16-bit int at byte 4.
					int fieldValue = BitConverter.ToInt16(data, 4);
					int chnnIndex = IndexDspParamDic[key].Param.ChnnIndex;
					// Example: channel 2 at DspIndex 40, field 5, with channel 3 linked, writes
					// the same value to key "4105".
					if (chnnIndex % 2 == 0)
					{
						int partnerChannel = chnnIndex + 1;
						if (outputSource.ChanOutputList[partnerChannel].Link)
						{
							key = (dspIndex + 1) + ((fieldIndex < 10) ? ("0" + fieldIndex) : fieldIndex.ToString());
							if (IndexDspParamDic.ContainsKey(key))
							{
								// With the flag cleared, any PropertyChanged from this assignment
								// ends in SendNotifyValueToDevice without building a command.
								IsChangeBySelf = false;
								IndexDspParamDic[key].Value.Value = fieldValue;
								IsChangeBySelf = true;
							}
						}
					}
					else
					{
						if (outputSource.ChanOutputList[chnnIndex].Link)
						{
							key = (dspIndex - 1) + ((fieldIndex < 10) ? ("0" + fieldIndex) : fieldIndex.ToString());
							if (IndexDspParamDic.ContainsKey(key))
							{
								IsChangeBySelf = false;
								IndexDspParamDic[key].Value.Value = fieldValue;
								IsChangeBySelf = true;
							}
						}
					}
				}
				else
				{
					InputSource inputSource = (InputSource)DspParamDic["Param.InputChan"][0];
					int fieldValue = BitConverter.ToInt16(data, 4);
					int chnnIndex2 = IndexDspParamDic[key].Param.ChnnIndex;
					if (chnnIndex2 % 2 == 0)
					{
						int partnerChannel = chnnIndex2 + 1;
						if (inputSource.ChanInputList[partnerChannel].Link)
						{
							key = (dspIndex + 1) + ((fieldIndex < 10) ? ("0" + fieldIndex) : fieldIndex.ToString());
							if (IndexDspParamDic.ContainsKey(key))
							{
								IsChangeBySelf = false;
								IndexDspParamDic[key].Value.Value = fieldValue;
								IsChangeBySelf = true;
							}
						}
					}
					else
					{
						if (inputSource.ChanInputList[chnnIndex2].Link)
						{
							key = (dspIndex - 1) + ((fieldIndex < 10) ? ("0" + fieldIndex) : fieldIndex.ToString());
							if (IndexDspParamDic.ContainsKey(key))
							{
								IsChangeBySelf = false;
								IndexDspParamDic[key].Value.Value = fieldValue;
								IsChangeBySelf = true;
							}
						}
					}
				}
				return;
			}
			// Not a simple field: the item index is appended to form the collection key, and
			// partnerKey keeps the key without it.
			itemIndex = cOpen.Common.DataConvert.BytesToInt(data, 4, 2);
			string partnerKey = key;
			key += ((itemIndex < 10) ? ("0" + itemIndex) : itemIndex.ToString());
			if (!IndexDspParamDic.ContainsKey(key))
			{
				return;
			}
			string fieldName = IndexDspParamDic[key].FieldInfo.FieldName;
			// Safe and StrSafe fields are never mirrored.
			if (fieldName == "Safe" || fieldName == "StrSafe")
			{
				return;
			}
			if (IndexDspParamDic[key].Param.InputType == "OUT")
			{
				OutputSource outputSource2 = (OutputSource)DspParamDic["Param.OutputChan"][0];
				// For collection fields, the value is the 16-bit int at byte 6, after the item
				// index.
				int outputItemValue = BitConverter.ToInt16(data, 6);
				// EQ parameters are per-channel, so the item index is the band. The partner is the
				// next or previous DspIndex with the same field and band.
				if (IndexDspParamDic[key].Param is InEQ || IndexDspParamDic[key].Param is OutEQ)
				{
					int band = cOpen.Common.DataConvert.BytesToInt(data, 4, 2);
					itemIndex = IndexDspParamDic[key].Param.ChnnIndex;
					if (itemIndex % 2 == 0)
					{
						int partnerChannel = itemIndex + 1;
						if (outputSource2.ChanOutputList[partnerChannel].Link)
						{
							partnerKey = (dspIndex + 1) + ((fieldIndex < 10) ? ("0" + fieldIndex) : fieldIndex.ToString()) + ((band < 10) ? ("0" + band) : band.ToString());
							if (IndexDspParamDic.ContainsKey(partnerKey))
							{
								IsChangeBySelf = false;
								IndexDspParamDic[partnerKey].Value.Value = outputItemValue;
								IsChangeBySelf = true;
							}
						}
					}
					else
					{
						if (outputSource2.ChanOutputList[itemIndex].Link)
						{
							partnerKey = (dspIndex - 1) + ((fieldIndex < 10) ? ("0" + fieldIndex) : fieldIndex.ToString()) + ((band < 10) ? ("0" + band) : band.ToString());
							if (IndexDspParamDic.ContainsKey(partnerKey))
							{
								IsChangeBySelf = false;
								IndexDspParamDic[partnerKey].Value.Value = outputItemValue;
								IsChangeBySelf = true;
							}
						}
					}
					return;
				}
				// Other collections use the item index as the channel. With DspIndex 20 and field
				// 7, item 4 pairs with item 5, and if channel 5 is linked, "2007" becomes
				// "200705".
				if (itemIndex % 2 == 0)
				{
					int partnerChannel = itemIndex + 1;
					if (outputSource2.ChanOutputList[partnerChannel].Link)
					{
						partnerKey += ((partnerChannel < 10) ? ("0" + partnerChannel) : partnerChannel.ToString());
						if (IndexDspParamDic.ContainsKey(partnerKey))
						{
							IsChangeBySelf = false;
							IndexDspParamDic[partnerKey].Value.Value = outputItemValue;
							IsChangeBySelf = true;
						}
					}
				}
				else
				{
					int partnerChannel = itemIndex - 1;
					if (outputSource2.ChanOutputList[itemIndex].Link)
					{
						partnerKey += ((partnerChannel < 10) ? ("0" + partnerChannel) : partnerChannel.ToString());
						if (IndexDspParamDic.ContainsKey(partnerKey))
						{
							IsChangeBySelf = false;
							IndexDspParamDic[partnerKey].Value.Value = outputItemValue;
							IsChangeBySelf = true;
						}
					}
				}
				return;
			}
			InputSource inputSource2 = (InputSource)DspParamDic["Param.InputChan"][0];
			int inputItemValue = BitConverter.ToInt16(data, 6);
			// Uses the same pairing as the output branch above, but with the Link flags of the
			// input channel list.
			if (IndexDspParamDic[key].Param is InEQ || IndexDspParamDic[key].Param is OutEQ)
			{
				int band = cOpen.Common.DataConvert.BytesToInt(data, 4, 2);
				itemIndex = IndexDspParamDic[key].Param.ChnnIndex;
				if (itemIndex % 2 == 0)
				{
					int partnerChannel = itemIndex + 1;
					if (inputSource2.ChanInputList[partnerChannel].Link)
					{
						partnerKey = (dspIndex + 1) + ((fieldIndex < 10) ? ("0" + fieldIndex) : fieldIndex.ToString()) + ((band < 10) ? ("0" + band) : band.ToString());
						if (IndexDspParamDic.ContainsKey(partnerKey))
						{
							IsChangeBySelf = false;
							IndexDspParamDic[partnerKey].Value.Value = inputItemValue;
							IsChangeBySelf = true;
						}
					}
				}
				else
				{
					if (inputSource2.ChanInputList[itemIndex].Link)
					{
						partnerKey = (dspIndex - 1) + ((fieldIndex < 10) ? ("0" + fieldIndex) : fieldIndex.ToString()) + ((band < 10) ? ("0" + band) : band.ToString());
						if (IndexDspParamDic.ContainsKey(partnerKey))
						{
							IsChangeBySelf = false;
							IndexDspParamDic[partnerKey].Value.Value = inputItemValue;
							IsChangeBySelf = true;
						}
					}
				}
			}
			else
			{
				if (itemIndex % 2 == 0)
				{
					int partnerChannel = itemIndex + 1;
					if (inputSource2.ChanInputList[partnerChannel].Link)
					{
						partnerKey += ((partnerChannel < 10) ? ("0" + partnerChannel) : partnerChannel.ToString());
						if (IndexDspParamDic.ContainsKey(partnerKey))
						{
							IsChangeBySelf = false;
							IndexDspParamDic[partnerKey].Value.Value = inputItemValue;
							IsChangeBySelf = true;
						}
					}
				}
				else
				{
					int partnerChannel = itemIndex - 1;
					if (inputSource2.ChanInputList[itemIndex].Link)
					{
						partnerKey += ((partnerChannel < 10) ? ("0" + partnerChannel) : partnerChannel.ToString());
						if (IndexDspParamDic.ContainsKey(partnerKey))
						{
							IsChangeBySelf = false;
							IndexDspParamDic[partnerKey].Value.Value = inputItemValue;
							IsChangeBySelf = true;
						}
					}
				}
			}
		}

		/// <summary>
		/// Run this after InitParam has filled DspParamList. Each value object maps to the first
		/// field that holds it. Only fields not marked NotSendToDevice get the change handler, and
		/// removing it first keeps a single subscription when this runs again.
		/// </summary>
		public void InitNotifyValue()
		{
			NotifyValueDic = new Dictionary<INotifyValue, NotifyValueInfo>();
			foreach (BaseParam dspParam in DspParamList)
			{
				foreach (NotifyValueInfo compileFiled in dspParam.CompileFiledList)
				{
					if (!NotifyValueDic.ContainsKey(compileFiled.Value))
					{
						NotifyValueDic.Add(compileFiled.Value, compileFiled);
					}
					if (!compileFiled.FieldInfo.NotSendToDevice)
					{
						compileFiled.Value.PropertyChanged -= Finished_PropertyChanged;
						compileFiled.Value.PropertyChanged += Finished_PropertyChanged;
					}
				}
			}
		}

		/// <summary>
		/// Any PropertyChanged from a known value object sends it, whatever property name the event
		/// carries.
		/// </summary>
		private void Finished_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			INotifyValue notifyValue = sender as INotifyValue;
			if (notifyValue == null || !NotifyValueDic.ContainsKey(notifyValue))
			{
				return;
			}
			NotifyValueInfo item = NotifyValueDic[notifyValue];
			if (!item.FieldInfo.NotSendToDevice)
			{
				SendNotifyValueToDevice(notifyValue);
			}
		}

		/// <summary>
		/// A command is built only while IsChangeBySelf is true, and building it also runs the link
		/// mirroring even when IsSendToDevice is false. It is sent only to an online device. Over a
		/// serial port the device's conTag goes with it; otherwise an empty string does.
		/// </summary>
		public void SendNotifyValueToDevice(INotifyValue value)
		{
			if (IsChangeBySelf && GetCommandDataByNotifyValue(value, out cmd_data cmdData))
			{
				if (IsSendToDevice)
				{
					if (DevManager.OnlinedDevices.ContainsKey(DevIP) && DevManager.OnlinedDevices[DevIP] != null)
					{
						string devTag = (DevManager.OnlinedDevices[DevIP].ConnecttedType == Enum_CanConnectType.SERIALPORT) ? DevManager.OnlinedDevices[DevIP].conTag : string.Empty;
						cOpen.Protocol.CmdManager.SetDspParam(DevIP, cmdData.ToBytes(), devTag);
					}
				}
			}
		}

		/// <summary>
		/// Sends the value object's current value, or its step for step fields.
		/// </summary>
		public bool GetCommandDataByNotifyValue(INotifyValue nv, out cmd_data cmdData)
		{
			return GetCommandDataByNotifyValue(nv, null, out cmdData);
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		private int[] FillCommandData(NotifyValueInfo info, object innerValue)
		{
			int[] values = null;
			int[] textValues = null;
			// Simple fields send one int, which is the value. Collection fields send their item
			// indexes followed by the value. A string value is expanded into ints, 2 bytes
			// each, by MyConvert.StrTo4IntArray, and these are appended after the indexes.
			if (info.FieldInfo.Type == CompileFiledType.Simple)
			{
				values = new int[1];
			}
			else if (info.FieldInfo.Type == CompileFiledType.Collection)
			{
				if (innerValue is string)
				{
					textValues = MyConvert.StrTo4IntArray(innerValue.ToString());
					values = new int[info.FieldInfo.ItemIndexs.Length + textValues.Length];
				}
				else
				{
					values = new int[info.FieldInfo.ItemIndexs.Length + 1];
				}
				for (int i = 0; i < info.FieldInfo.ItemIndexs.Length; i++)
				{
					values[i] = info.FieldInfo.ItemIndexs[i];
				}
			}
			// A string on a simple field has no textValues, so it goes to Convert.ToInt32. That
			// parses numeric text and throws FormatException on any other text.
			if (innerValue is string && textValues != null)
			{
				Array.ConstrainedCopy(textValues, 0, values, values.Length - textValues.Length, textValues.Length);
			}
			else
			{
				values[values.Length - 1] = Convert.ToInt32(innerValue);
			}
			return values;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]
		public void AnalysisTop(IPAddress ip, tag_setup tagParams)
		{
			try
			{
				IsSendToDevice = false;
				IsChangeBySelf = false;
				if (ip == null)
				{
					cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig[ip].LOCALOUTPUTNUM = cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig[ip].INITLOCALOUTPUTNUM;
					cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig[ip].LOCALINPUTNUM = cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig[ip].INITLOCALINPUTNUM;
					cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig[ip].DANTEINPUTNUM = cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig[ip].INITDANTEINPUTNUM;
					cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig[ip].DANTEOUTPUTNUM = cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig[ip].INITDANTEOUTPUTNUM;
				}
				AnalysisVertex(tagParams);
			}
			catch (Exception)
			{
			}
			finally
			{
				IsChangeBySelf = true;
				// IsSendToDevice comes back on only when this manager's device is online and ip is
				// its own address. Otherwise it stays false, and later changes are built but not
				// sent until it is set again.
				if (DevManager.OnlinedDevices.ContainsKey(DevIP) && DevManager.OnlinedDevices[DevIP] != null && DevIP.Equals(ip))
				{
					IsSendToDevice = true;
				}
			}
		}

		public void SendCheckMixerToDevice()
		{
			// The mixer parameter's FillAudioStruct result must be a tag_sMixer. Any exception is
			// swallowed, so a failing tick sends nothing.
			try
			{
				tag_sMixer tag_sMixer = (tag_sMixer)DspParamDic["Param.mixerCfg"][0].FillAudioStruct();
				cOpen.Protocol.CmdManager.SetCheckMixerData(DevIP, tag_sMixer);
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Sends the mixer check once a second until StopSendCheckMixerData is called. InitParam
		/// must have run so that the handler is attached.
		/// </summary>
		public void StartSendCheckMixerData()
		{
			timer.Start();
		}

		public void StopSendCheckMixerData()
		{
			timer.Stop();
		}

		/// <summary>
		/// Product types not listed, including pro_none for a device that is not online, keep both
		/// discounts at 0, the same as pro_uma64d.
		/// </summary>
		public void AnalysisVertex(tag_setup tagParams)
		{
			Enum_ProductType enum_ProductType = Enum_ProductType.pro_none;
			if (DevManager.OnlinedDevices.ContainsKey(DevIP))
			{
				enum_ProductType = DevManager.OnlinedDevices[DevIP].DeviceType;
			}
			int totalInput_Discount = 0;
			int totalOutput_Discount = 0;
			switch (enum_ProductType)
			{
			case Enum_ProductType.pro_uma44d:
				totalInput_Discount = 6;
				totalOutput_Discount = 2;
				break;
			case Enum_ProductType.pro_uma:
			case Enum_ProductType.pro_uma32d:
			case Enum_ProductType.pro_ben:
				totalInput_Discount = 4;
				totalOutput_Discount = 1;
				break;
			case Enum_ProductType.pro_uma64d:
				totalInput_Discount = 0;
				totalOutput_Discount = 0;
				break;
			}
			// The discounts are set on the device config before the mixer is filled from
			// tagParams.mainmixer.
			DSPParamConfigCollection.DicDSPParamConfig[DevIP].SetMixerDiscount(totalInput_Discount, totalOutput_Discount);
			DspParamDic["Param.mixerCfg"][0].FillParams(tagParams.mainmixer);
		}

		/// <summary>
		/// Fills the video mixer parameter from the given struct. DspParamDic must hold a
		/// Param.VideoMixer entry.
		/// </summary>
		public void AnalysisVideoMixer(tag_videoXixer tag_Mixer)
		{
			DspParamDic["Param.VideoMixer"][0].FillParams(tag_Mixer);
		}
	}
}
