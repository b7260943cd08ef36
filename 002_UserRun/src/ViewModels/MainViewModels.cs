/*
 * Connects one DSP device, identified by its IP address, to the main screen's view state. It turns
 * events from a MsgManager into channel level meters, parameter values, mixer matrix notifications
 * and camera display updates, and it tracks the current scene. Level and camera reports that
 * arrive in several packets are first reassembled into per-device buffers held by
 * ParamManagerCollection, then decoded. Meter readings are also copied into arrays that a
 * 20-second timer compares with its previous snapshot. When nothing has changed, the timer treats
 * it as lost communication and writes a log entry and plays an alarm sound. While IsLoadingParam
 * is set, the level and camera handlers return early and the scene setter does not command the
 * device.
 */
using cOpen.Common;
using cOpen.Config;
using cOpen.Protocol;
using SimpleMvvmToolkit;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net;
using System.Text;
using System.Timers;
using UserRun.Models;

namespace UserRun.ViewModels
{
    /// <summary>
    /// There is one instance per device address. The level, camera and parameter handlers index
    /// ParamManagerCollection by ipaddr without checking first. If the entry is missing, the lookup
    /// throws inside their try blocks and the packet is silently discarded.
    /// </summary>
    public class MainViewModels : ViewModelBase<MainViewModels>
    {
        #region 成员变量及构造函数
        public ObservableCollection<ChanInput> ListChanInput=new ObservableCollection<ChanInput>();
        public ObservableCollection<ChanOutput> ListChanOutput = new ObservableCollection<ChanOutput>();
        MsgManager msgManager;
        System.Net.IPAddress ipaddr;
        /// <summary>
        /// Watchdog timer with a 20,000 ms interval. If the readings freeze, the freeze is noticed
        /// on the second or third tick after it, which is roughly 20 to 40 seconds later.
        /// </summary>
        Timer timer1;//上报通道电平，通道电平更新定时器
        /// <summary>
        /// Number of input meter values decoded from each level report. It stays 0 when
        /// DSPParamConfigCollection has no entry for the address, and then the meter arrays are
        /// empty.
        /// </summary>
        int inputNum;
        int outputGroupNum;
        /// <summary>
        /// Latest readings, floored at MinValue. SetMeters and SetMetersByVal write them, and the
        /// timer compares them with its snapshots.
        /// </summary>
        float[] dataFromDevInput, groupOutLevelFromDev;
        /// <summary>
        /// Snapshots the timer took on its previous tick. They are null until the first tick, which
        /// only allocates and fills them.
        /// </summary>
        float[] dataLast, groupOutLevelLast;
        /// <summary>
        /// Floor for the readings kept in the comparison arrays. initInputMeters also uses it to
        /// set every channel meter to the bottom of its range.
        /// </summary>
        int MinValue;
        /// <summary>
        /// Parameter blocks whose ChanInputList and ChanOutputList receive decoded levels. IS and
        /// OS stay null if the device had no ParamManagerCollection entry when the constructor ran.
        /// </summary>
        private InputSource IS;
        private OutputSource OS;
        bool _isLogined=false;
        int _curScene = 0;
        /// <summary>
        /// A boxed bool that decides whether decoded levels are pushed to the channel models, and
        /// it is also the object used for locking. Readers unbox it with (bool), so it must always
        /// hold a bool.
        /// </summary>
        object refreshMeters = true;
        /// <summary>
        /// While true, level and camera reports are ignored. Setting Sence then only updates local
        /// state, without notifying or commanding the device.
        /// </summary>
        public bool IsLoadingParam = false;

        /// <summary>
        /// Channel counts and the IS and OS references are read once here, so they reflect the
        /// global collections only as they stand at construction. Handlers are attached before the
        /// timer starts, and the first tick comes 20 seconds later.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MainViewModels(MsgManager msgManager, System.Net.IPAddress ipaddr)
            :base()
        {
            this.msgManager = msgManager;
            this.ipaddr = ipaddr;
            this.timer1 = new Timer();
            timer1.Interval = 20000;
            MinValue = -12000;

            if (DSPParamConfigCollection.DicDSPParamConfig.ContainsKey(this.ipaddr))
            {
                this.inputNum =  DSPParamConfigCollection.DicDSPParamConfig[this.ipaddr].TOTALINPUTNUM;
                System.Console.WriteLine("=======inputNum:" + this.inputNum);
                this.outputGroupNum = DSPParamConfigCollection.DicDSPParamConfig[this.ipaddr].TOTALOUTPUTNUM;
                System.Console.WriteLine("=======outputNum:" + this.outputGroupNum);
            }
            // The arrays are sized once from the counts above. SetMeters and SetMetersByVal index
            // them up to the counts they receive.
            this.dataFromDevInput = new float[this.inputNum];
            this.groupOutLevelFromDev = new float[this.outputGroupNum];
            if (ParamManagerCollection.DicParamManager.ContainsKey(this.ipaddr))
            {
                IS = (InputSource)ParamManagerCollection.DicParamManager[this.ipaddr].DspParamDic["Param.InputChan"][0];
                OS = (OutputSource)ParamManagerCollection.DicParamManager[this.ipaddr].DspParamDic["Param.OutputChan"][0];
            }
            // Subscribing before Start means the Elapsed handler is already attached when the
            // first tick fires.
            registEvents();
            if (!timer1.Enabled)
            {
                timer1.Start();
            }
        }
        /// <summary>
        /// 获取/设置登录状态
        /// </summary>
        public bool IsLogined
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return _isLogined; }
            // Setting true turns meter refreshing back on. Setting false leaves refreshMeters as
            // it is.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set 
            { 
                _isLogined = value;
                if (value)
                {
                    lock (refreshMeters)
                    {
                        refreshMeters = true;
                    }
                }
            }
        }

        /// <summary>
        /// 读写当前项目的场景号
        /// </summary>
        public int Sence
        {
            // An online device's own Scene takes priority. _curScene is only the fallback when the
            // address is not in OnlinedDevices.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return DevManager.OnlinedDevices.ContainsKey(ipaddr) ? DevManager.OnlinedDevices[ipaddr].Scene : _curScene;
            }
            // If the device is online and no parameter load is running, the setter broadcasts the
            // scene change and calls CmdManager.LoadSence with an empty string. Storing _curScene
            // and raising the property change happen in every case, even when the device is
            // offline.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set 
            {
                if (DevManager.OnlinedDevices.ContainsKey(ipaddr))
                {
                    DevManager.OnlinedDevices[ipaddr].Scene = value;
                    if (!IsLoadingParam)
                    {
                        CommonMsgManager.NotifySenceChanged(ipaddr);
                        CmdManager.LoadSence(ipaddr, value, "");
                        NetEventArgs c = new NetEventArgs();
                        c.IP = this.ipaddr;
                    }
                }
                _curScene = value;
                NotifyPropertyChanged(_ => _.Sence);
            }
        }
        #endregion

        #region 事件处理
        /// <summary>
        /// Called once from the constructor, so each handler runs once per event for this instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void registEvents()
        {
            msgManager.LevelReported += msgManager_LevelReported;
            msgManager.AtsStatusProc += msgManager_AtsStatusProc;
            msgManager.LevelReportedByVal += msgManager_LevelReportedByVal;
            msgManager.ProcParamSetted += msgManager_ProcParamSetted;
            DevManager.CurrentDeviceOfflined += DevManager_CurrentDeviceOffline;
            timer1.Elapsed += new ElapsedEventHandler(timer1_Elapsed);
        }
        /// <summary>
        /// The tag is unboxed directly to float, so it must hold a boxed float. A boxed int or
        /// double throws InvalidCastException, and this handler has no catch.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void msgManager_LevelReportedByVal(object sender, NetEventArgs arg)
        {
            this.SetMetersByVal((float)arg.tag, inputNum, outputGroupNum);
        }

        /// <summary>
        /// Detects a stalled level stream by comparing the current readings with the previous
        /// tick's snapshot. It runs on a thread-pool thread, not the UI thread. Example: a snapshot
        /// is taken at one tick and the readings freeze 5 s later. The next tick sees a difference
        /// and takes a new snapshot, and the tick after that finds the two equal and raises the
        /// alarm.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void timer1_Elapsed(object sender, ElapsedEventArgs e)
        {
            if (dataLast != null && groupOutLevelLast != null)
            {
                // SequenceEqual returns true for two empty arrays. So with both channel counts at
                // 0, every tick after the first takes this branch.
                if (dataFromDevInput.SequenceEqual(dataLast) && groupOutLevelFromDev.SequenceEqual(groupOutLevelLast))
                {
                    if ((bool)refreshMeters)
                    {
                        // When both arrays are empty, the log names the raw address, but only if
                        // it is not 0.0.0.0. Otherwise it logs the device name, but only if the
                        // device is online.
                        string name = ipaddr.ToString();                        
                        //最后并不是主机的标识:全0
                        //提醒“仪表通信中断”
                        if (dataFromDevInput.Length == 0 && groupOutLevelFromDev.Length==0 && ipaddr.ToString() != "0.0.0.0")
                        {                            
                            string log = "仪表通信中断.IPAddr:" + name + ",开始播放断连报警音";  
                            LogHelper.WriteLog(log);
                        }
                        else
                        {
                            //同步获取设备名称
                            if (DevManager.OnlinedDevices.ContainsKey(ipaddr))
                            {
                                name = DevManager.OnlinedDevices[ipaddr].Name;
                                string log = "仪表通信中断，设备名称:" + name;
                                LogHelper.WriteLog(log);
    
                            }
                            
                        }
                    }
                    lock (refreshMeters)
                    {
                        Console.WriteLine("+++++++++++++++++刷新计量关闭!+++++++++++++++++");
                    }
                   if (ipaddr.ToString() != "0.0.0.0")
                    {
                        PlayHelper.playSound(ConfigBase.WaringSoundFileName, "通信中断");
                    }
                }
                else
                {
                    // Any change since the last tick turns meter refreshing back on and copies the
                    // current readings into the existing snapshot arrays in place.
                    lock (refreshMeters)
                    {
                        refreshMeters = true;
                    }
                    Array.ConstrainedCopy(dataFromDevInput, 0, dataLast, 0, dataLast.Length);
                    Array.ConstrainedCopy(groupOutLevelFromDev, 0, groupOutLevelLast, 0, groupOutLevelLast.Length);
                }              
            }
            else
            {
                // First tick: allocate the snapshots using the current counts and copy the
                // readings; no comparison is made yet.
                dataLast = new float[this.inputNum];
                groupOutLevelLast = new float[this.outputGroupNum];
                Array.ConstrainedCopy(dataFromDevInput, 0, dataLast, 0, dataLast.Length);
                Array.ConstrainedCopy(groupOutLevelFromDev, 0, groupOutLevelLast, 0, groupOutLevelLast.Length);
            }

        }

        /// <summary>
        /// Sets every input and output channel meter to MinValue, going through the InputViewModel
        /// and OutputViewModel models rather than IS and OS. Nothing happens if the device has no
        /// ParamManagerCollection entry.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void initInputMeters()
        {
            if (ParamManagerCollection.DicParamManager.ContainsKey(this.ipaddr))
            {
                foreach (ChanInput item in InputViewModel.InputModel(this.ipaddr).ChanInputList)
                {
                    item.Level = MinValue;
                }

                foreach (ChanOutput item in OutputViewModel.OutputModel(this.ipaddr).ChanOutputList)
                {
                    item.Level = MinValue;
                }
            }
        }
        /// <summary>
        /// 设备下线时的输入输出计量归零
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="c"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void DevManager_CurrentDeviceOffline(object sender, NetEventArgs c)
        {
            // Every instance subscribes to this event, so the address check keeps other devices'
            // views untouched.
            if (c.IP.Equals(this.ipaddr))
            {
                this.IsLogined = false;
                // The name in the log prefers the online entry, then the searched entry, and
                // finally the raw address text.
                string name = ipaddr.ToString();
                if (DevManager.OnlinedDevices.ContainsKey(this.ipaddr))
                {
                    name = DevManager.OnlinedDevices[this.ipaddr].Name;
                }
                else if (DevManager.SearchedDevices.ContainsKey(this.ipaddr))
                {
                    name = DevManager.SearchedDevices[this.ipaddr].Name;
                }
                string log = "\n====ConnectOff====\nIPAddr:" + name + ",开始播放断连报警音!";
                LogHelper.WriteLog(log);

                initInputMeters();
            }
        }

        /// <summary>
        /// Applies a parameter change reported by the device to the local model. Bytes 0-1 hold the
        /// main type and bytes 2-3 the sub type. If main plus sub alone is a registered key, a
        /// 16-bit value follows at byte 4. Otherwise an item index follows at byte 4 (or two
        /// one-byte mixer channels at bytes 4 and 5), and the value or a UTF-8 name starts at byte
        /// 6. Any exception, such as a short packet or a missing key, is caught and ignored.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void msgManager_ProcParamSetted(object sender, NetEventArgs c)
        {
            try
            {
                byte[] data = (byte[])c.obj;
                if (data != null)
                {
                    int typeMainTemp = DataConvert.BytesToInt(data, 0, 2);
                    int typeSubTemp = DataConvert.BytesToInt(data, 2, 2);
                    // The lookup key is the main type followed by the sub type, with single-digit
                    // sub types written with a "0" prefix, as ParamManager registers them. For
                    // example, main 5 and sub 3 give "503", and sub 12 gives "512".
                    string typeTemp = typeMainTemp.ToString() + (typeSubTemp < 10 ? ("0" + typeSubTemp.ToString()) : typeSubTemp.ToString());
                    if (ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic.ContainsKey(typeTemp))
                    {
                        // BitConverter reads in the machine's byte order, while the type fields
                        // above are read through DataConvert.BytesToInt.
                        int valueTemp = (Int16)(System.BitConverter.ToInt16(data, 4));
                        // NotSendToDevice is set just before the assignment and cleared right
                        // after it, so it is true only during that assignment.
                        ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic[typeTemp].FieldInfo.NotSendToDevice = true;
                        ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic[typeTemp].Value.Value = valueTemp;                        
                        ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic[typeTemp].FieldInfo.NotSendToDevice = false;                        
                    }
                    else
                    {
                        // Mixer and video mixer packets are recognised by comparing the main type
                        // with the DspIndex of the first Param.mixerCfg and Param.VideoMixer
                        // entries. Both entries must exist, otherwise the lookup throws and the
                        // packet is dropped.
                        if (typeMainTemp == ParamManagerCollection.DicParamManager[this.ipaddr].DspParamDic["Param.mixerCfg"][0].DspIndex 
                            || typeMainTemp == ParamManagerCollection.DicParamManager[this.ipaddr].DspParamDic["Param.VideoMixer"][0].DspIndex)
                        {
                            int chan1 = DataConvert.BytesToInt(data, 4, 1);
                            int chan2 = DataConvert.BytesToInt(data, 5, 1);
                            // For main and video mixer packets, bytes 4 and 5 are the matrix
                            // column and row. Their flat index is row * INITTOTALINPUTNUM_MIXER +
                            // column. For example, with 8 mixer inputs, chan1 = 2 and chan2 = 3
                            // give index 26.
                            int paramIndex = chan2 * DSPParamConfigCollection.DicDSPParamConfig[this.ipaddr].INITTOTALINPUTNUM_MIXER + chan1;
                            int valueTemp = System.BitConverter.ToInt16(data, 6);
                            if (msgManager != null)
                            {
                                
                                // A cross-point value of exactly 1 is reported as on; any other
                                // value is reported as off.
                                msgManager.NotifyMatrixValueChanged(chan1, chan2, valueTemp == 1 ? true : false);
                            }
                            // Appends the flat index, with a leading zero when it is below 10. For
                            // example, key "503" with index 26 becomes "50326", and with index 7
                            // it becomes "50307".
                            typeTemp += paramIndex > 9 ? paramIndex.ToString() : "0" + paramIndex.ToString();
                        }
                        else
                        {
                            // Other packets carry a two-byte item index at byte 4, appended the
                            // same way, and their value then starts at byte 6.
                            int paramIndex = DataConvert.BytesToInt(data, 4, 2);
                            typeTemp += paramIndex < 10 ? ("0" + paramIndex.ToString()) : paramIndex.ToString();
                        }
                        if (ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic.ContainsKey(typeTemp))
                        {
                            if (ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic[typeTemp].Value is NotifyValue<string>)//注意！名称只改值不改类型，故名称的通知值是字符串类型！
                            {
                                ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic[typeTemp].FieldInfo.NotSendToDevice = true;
                                // String entries decode everything from offset 6 to the end of the
                                // packet as UTF-8 and cut it at the first NUL. A zero-filled name
                                // field therefore yields only the text before the padding.
                                string newValue = Encoding.UTF8.GetString(data, 6, data.Length - 6);
                                int index= newValue.IndexOf('\0');
                                if(index>=0)
                                {
                                    newValue=newValue.Remove(index);
                                }
                                ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic[typeTemp].Value.Value = newValue;
                                ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic[typeTemp].FieldInfo.NotSendToDevice = false;
                            }
                            else
                            {
                                // Numeric entries read the value as a signed 16-bit number at byte
                                // 6. It is applied only when the entry's NotifyValue object is
                                // itself a key in NotifyValueDic; otherwise the packet has no
                                // effect.
                                int valueTemp = (Int16)(System.BitConverter.ToInt16(data, 6));
                                if (ParamManagerCollection.DicParamManager[this.ipaddr].NotifyValueDic.ContainsKey(ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic[typeTemp].Value))
                                {
                                    ParamManagerCollection.DicParamManager[this.ipaddr].NotifyValueDic[ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic[typeTemp].Value].FieldInfo.NotSendToDevice = true;
                                    /////////////////////////////////////////////////////////////
                                    /////清除控制面板的增益值，由控制面板下发控制指令
                                    /////////////////////////////////////////////////////////////
                                    if (ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic[typeTemp].FieldInfo.FieldName == "Gain")
                                    {

                                        int index = ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic[typeTemp].FieldInfo.ItemIndexs[0];
                                        ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic[typeTemp].FieldInfo.NotSendToDevice = true;
                                        if (ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic[typeTemp].Param is InputSource)
                                        {
                                            // When the channel's own N_Gain value is registered in
                                            // NotifyValueDic, its NotSendToDevice flag is also
                                            // raised around the change and cleared afterwards.
                                            if (ParamManagerCollection.DicParamManager[this.ipaddr].NotifyValueDic.ContainsKey(InputViewModel.InputModel(this.ipaddr).ChanInputList[index].N_Gain))
                                            {
                                                ParamManagerCollection.DicParamManager[this.ipaddr].NotifyValueDic[InputViewModel.InputModel(this.ipaddr).ChanInputList[index].N_Gain].FieldInfo.NotSendToDevice = true;
                                            }
                                            float gainTemp = InputViewModel.InputModel(this.ipaddr).ChanInputList[index].N_Gain.Value + valueTemp;
                                            if (gainTemp > InputViewModel.InputModel(this.ipaddr).ChanInputList[index].N_MaxGain.Value)
                                            {
                                                InputViewModel.InputModel(this.ipaddr).ChanInputList[index].N_Gain.Value = InputViewModel.InputModel(this.ipaddr).ChanInputList[index].N_MaxGain.Value;
                                            }
                                            else if (gainTemp < InputViewModel.InputModel(this.ipaddr).ChanInputList[index].N_MinGain.Value)
                                            {
                                                InputViewModel.InputModel(this.ipaddr).ChanInputList[index].N_Gain.Value = InputViewModel.InputModel(this.ipaddr).ChanInputList[index].N_MinGain.Value;
                                            }
                                            else
                                            {
                                                InputViewModel.InputModel(this.ipaddr).ChanInputList[index].N_Gain.Value += valueTemp;
                                            }
                                            if (ParamManagerCollection.DicParamManager[this.ipaddr].NotifyValueDic.ContainsKey(InputViewModel.InputModel(this.ipaddr).ChanInputList[index].N_Gain))
                                            {
                                                ParamManagerCollection.DicParamManager[this.ipaddr].NotifyValueDic[InputViewModel.InputModel(this.ipaddr).ChanInputList[index].N_Gain].FieldInfo.NotSendToDevice = false;
                                            }
                                        }
                                        else
                                        {
                                            if (ParamManagerCollection.DicParamManager[this.ipaddr].NotifyValueDic.ContainsKey(OutputViewModel.OutputModel(this.ipaddr).ChanOutputList[index].N_Gain))
                                            {
                                                ParamManagerCollection.DicParamManager[this.ipaddr].NotifyValueDic[OutputViewModel.OutputModel(this.ipaddr).ChanOutputList[index].N_Gain].FieldInfo.NotSendToDevice = true;
                                            }
                                            float gainTemp = OutputViewModel.OutputModel(this.ipaddr).ChanOutputList[index].N_Gain.Value + valueTemp;
                                            if (gainTemp > OutputViewModel.OutputModel(this.ipaddr).ChanOutputList[index].N_MaxGain.Value)
                                            {
                                                OutputViewModel.OutputModel(this.ipaddr).ChanOutputList[index].N_Gain.Value = OutputViewModel.OutputModel(this.ipaddr).ChanOutputList[index].N_MaxGain.Value;
                                            }
                                            else if (gainTemp < OutputViewModel.OutputModel(this.ipaddr).ChanOutputList[index].N_MinGain.Value)
                                            {
                                                OutputViewModel.OutputModel(this.ipaddr).ChanOutputList[index].N_Gain.Value = OutputViewModel.OutputModel(this.ipaddr).ChanOutputList[index].N_MinGain.Value;
                                            }
                                            else
                                            {
                                                OutputViewModel.OutputModel(this.ipaddr).ChanOutputList[index].N_Gain.Value += valueTemp;
                                            }
                                            if (ParamManagerCollection.DicParamManager[this.ipaddr].NotifyValueDic.ContainsKey(OutputViewModel.OutputModel(this.ipaddr).ChanOutputList[index].N_Gain))
                                            {
                                                ParamManagerCollection.DicParamManager[this.ipaddr].NotifyValueDic[OutputViewModel.OutputModel(this.ipaddr).ChanOutputList[index].N_Gain].FieldInfo.NotSendToDevice = false;
                                            }
                                        }
                                        ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic[typeTemp].FieldInfo.NotSendToDevice = false;
                                    }
                                    else
                                    {
                                        // Fields other than Gain take the received value as an
                                        // absolute value.
                                        ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic[typeTemp].Value.Value = valueTemp;
                                        System.Console.WriteLine(string.Format("NotifyValue.Min:{0}", (valueTemp / 100f)));
                                    }
                                    ParamManagerCollection.DicParamManager[this.ipaddr].NotifyValueDic[ParamManagerCollection.DicParamManager[this.ipaddr].IndexDspParamDic[typeTemp].Value].FieldInfo.NotSendToDevice = false;
                                }
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// Reassembles a camera status report that arrives in several packets. The tag is the
        /// packet count, tag2 is the zero-based index of this packet, and obj holds its bytes. Each
        /// packet is copied to offset index × 1008 of TotalCameraData. When the last packet
        /// arrives, the first index × 1008 + last-packet-length bytes go to
        /// CameraSetting.UpdateDisplay. Example: 3 packets with a 500-byte last one give 2 × 1008 +
        /// 500 = 2516 bytes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void msgManager_AtsStatusProc(object sender, NetEventArgs c)
        {
            try
            {
                if (this.IsLoadingParam)
                    return;

                if (c.IP.Equals(System.Net.IPAddress.Parse("0.0.0.0")))
                {
                    var devF = UserRun.Models.DevManager.SearchedDevices.Values.FirstOrDefault(a => a.conTag == c.tag.ToString());
                    if (devF != null)
                    {
                        c.IP = devF.IPAddr;
                    }
                }

                int packageRawByteLength = 1008;
                int dataNum = int.Parse(c.tag.ToString());
                int thisNum = int.Parse(c.tag2.ToString());
                byte[] tempDataC = (byte[])c.obj;
                int startaddTotalC = thisNum * packageRawByteLength;
                // TotalCameraData must be at least index × 1008 + packet length bytes long.
                // Otherwise ConstrainedCopy throws and the catch drops the packet.
                Array.ConstrainedCopy(tempDataC, 0, UserRun.Models.ParamManagerCollection.DicParamManager[this.ipaddr].TotalCameraData, startaddTotalC,
                    tempDataC.Length);
                // Only the packet with index count − 1 triggers the update, whatever order the
                // others arrived in. Offsets that were not rewritten this time still hold bytes
                // from earlier reports.
                if (thisNum == dataNum - 1)
                {
                    byte[] TotalDataTempH = new byte[thisNum * packageRawByteLength + tempDataC.Length];
                    Array.ConstrainedCopy(UserRun.Models.ParamManagerCollection.DicParamManager[this.ipaddr].TotalCameraData, 0,
                        TotalDataTempH, 0, TotalDataTempH.Length);
                    UserRun.Models.ParamManagerCollection.DicParamManager[this.ipaddr].CameraSetting.UpdateDisplay(TotalDataTempH);
                }

            }
            catch (Exception)
            {
            }

        }

        /// <summary>
        /// Uses the same reassembly as the camera handler, but with TotalLevelData. The finished
        /// buffer goes to SetMeters with the channel counts read at construction.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void msgManager_LevelReported(object sender, NetEventArgs c)
        {
            try
            {
                if (this.IsLoadingParam)
                    return;

                if (c.IP.Equals(System.Net.IPAddress.Parse("0.0.0.0")))
                {
                    var devF = UserRun.Models.DevManager.SearchedDevices.Values.FirstOrDefault(a => a.conTag == c.tag.ToString());
                    if (devF != null)
                    {
                        c.IP = devF.IPAddr;
                    }
                }

                int packageRawByteLength = 1008;
                int dataNum = int.Parse(c.tag.ToString());
                int thisNum = int.Parse(c.tag2.ToString());
                byte[] tempData = (byte[])c.obj;
                int startaddTotal = thisNum * packageRawByteLength;
                Array.ConstrainedCopy(tempData, 0, UserRun.Models.ParamManagerCollection.DicParamManager[this.ipaddr].TotalLevelData, startaddTotal, tempData.Length);
                if (thisNum == dataNum - 1)
                {
                    byte[] TotalDataTempH = new byte[thisNum * packageRawByteLength + tempData.Length];
                    Array.ConstrainedCopy(UserRun.Models.ParamManagerCollection.DicParamManager[this.ipaddr].TotalLevelData, 0,
                        TotalDataTempH, 0, TotalDataTempH.Length);
                    SetMeters(TotalDataTempH, inputNum, outputGroupNum);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// 获取计量数据，更新输入输出计量
        /// </summary>
        /// <param name="a"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        void SetMeters(byte[] a, int inputNum, int outputGroupNum)
        {
            // Input i is the 16-bit value at bytes 2i and 2i+1. It is cast to Int16, so 65535
            // reads as -1. IS must not be null, and its ChanInputList must hold at least inputNum
            // channels.
            for (int i = 0; i < inputNum; i++)
            {
                float value = (Int16)DataConvert.BytesToInt(a, i * 2, 2);
                // Only the comparison copy is floored. The channel meter receives the raw value,
                // so readings below -12000 still reach the view.
                dataFromDevInput[i] = value < MinValue ? MinValue : value;//限制计量下限为-120dB
                // refreshMeters is read without the lock. It only decides whether the channel
                // model is updated; the comparison array is always written.
                if ((bool)refreshMeters)
                {
                    IS.ChanInputList[i].Level = value;
                }

            }
            // Outputs are read from the end of the buffer, not directly after the inputs. Example:
            // in a 2016-byte buffer with 4 outputs, the outputs start at byte 2008. With 8 inputs
            // in bytes 0-15, the bytes in between are skipped.
            int getIndex = a.Length - outputGroupNum*2;
            for (int i = 0; i < outputGroupNum; i++)
            {
                //输出无滤波
                float value = (Int16)DataConvert.BytesToInt(a, getIndex + i * 2, 2);
                groupOutLevelFromDev[i] = value < MinValue ? MinValue : value;//限制计量下限为-120dB
                if ((bool)refreshMeters)
                {
                    OS.ChanOutputList[i].Level = value;
                }
            }
        }

        /// <summary>
        /// Sets every input and output reading to the same value, using the same flooring and
        /// refreshMeters gate as SetMeters. The counts come from the caller and index the fixed
        /// arrays, so counts above inputNum or outputGroupNum throw IndexOutOfRangeException.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetMetersByVal(float val, int inputNum, int outputNum)
        {
            for (int i = 0; i < inputNum; i++)
            {
                dataFromDevInput[i] = val < MinValue ? MinValue : val;//限制计量下限为-120dB
                if ((bool)refreshMeters)
                {
                    IS.ChanInputList[i].Level = val;
                }
            }
            for (int i = 0; i < outputNum; i++)
            {
                //输出无滤波
                groupOutLevelFromDev[i] = val < MinValue ? MinValue : val;//限制计量下限为-120dB
                if ((bool)refreshMeters)
                {
                    OS.ChanOutputList[i].Level = val;
                }
            }
        }
        #endregion
    }
}
