/*
 * View model that maps a device's tag_AtsModel block onto bindable properties and writes the
 * edited values back. FillParams copies a received block into the properties, turning hundredths
 * into floats. SaveParams reverses that, stamps a CRC and passes the serialized bytes to
 * UploadAtsData, which sends them to the device at _ipAddr in chunks of at most 1008 bytes. Each
 * reply raised through the AtsCmdSetting event, which RegisteEvent subscribes to, either sends the
 * next chunk or, on the last chunk, is reassembled and checked before the properties are
 * refreshed. UpdateDisplay separately sets per-channel and group activity flags from an
 * ats_state_t message.
 */
using cOpen.Common;
using cOpen.Protocol;
using cOpen.Protocol.DataStructs;
using cOpen.Theme;
using SimpleMvvmToolkit;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Net;
using System.Runtime.InteropServices;
using System.Windows;

namespace UserRun.ViewModels
{
    /// <summary>
    /// 摄像头防抖设置
    /// </summary>
    public class CameraSetting : ViewModelBase<CameraSetting>
    {
        #region 00 Field
        /// <summary>
        /// Set by FillParams. SaveParams returns early until FillParams has run at least once, so
        /// it only edits a block that came through FillParams.
        /// </summary>
        private bool isSuccess;
        /// <summary>
        /// Last block passed to FillParams; SaveParams edits it in place and serializes it for
        /// upload.
        /// </summary>
        private tag_AtsModel _camSetting;
        private IPAddress _ipAddr;
        /// <summary>
        /// Reply payloads keyed by chunk index. The map is cleared when chunk 0 arrives and joined
        /// in index order once the last chunk is in. It is also the lock object for the reply
        /// handler, and stays null when the view model is built without an address.
        /// </summary>
        private Dictionary<int, byte[]> _childCmdCrcDic;
        /// <summary>
        /// Chunk count and chunk index of the latest reply, taken from e.tag2 and e.tag before the
        /// address check.
        /// </summary>
        private int tag_Count;
        private int tag_ChildIndex;
        /// <summary>
        /// True while an upload is in flight: it is set after each chunk is sent and cleared when
        /// the final reply arrives. It decides whether a reply sends the next chunk and whether the
        /// final block is CRC-checked.
        /// </summary>
        private bool echoFlag;
        /// <summary>
        /// CRC stamped into the last saved block; the echoed block must carry the same value before
        /// it is accepted.
        /// </summary>
        private uint cameraCRC;
        /// <summary>
        /// Serialized block being uploaded; UploadAtsData slices it by chunk index.
        /// </summary>
        private byte[] _uploadBytes;
        #endregion

        #region 01 Property

        /// <summary>
        /// Mirrors the block's enable byte: true when it is 1, and written back as 1 or 0.
        /// </summary>
        private bool _byPassAll;
        public bool ByPassAll
        {
            get { return _byPassAll; }
            set
            {
                _byPassAll = value;
                this.NotifyPropertyChanged(v => v.ByPassAll);
            }
        }

        /// <summary>
        /// This and the other float settings below hold the block's ushort values divided by 100,
        /// so 250 is shown as 2.5.
        /// </summary>
        private float _closeUpPeakDetect;
        public float CloseUpPeakDetect
        {
            get { return _closeUpPeakDetect; }
            set
            {
                _closeUpPeakDetect = value;
                this.NotifyPropertyChanged(v => v.CloseUpPeakDetect);
            }
        }

        private float _closeUpStable;
        public float CloseUpStable
        {
            get { return _closeUpStable; }
            set
            {
                _closeUpStable = value;
                this.NotifyPropertyChanged(v => v.CloseUpStable);
            }
        }

        private float _highStable;
        public float HighStable
        {
            get { return _highStable; }
            set
            {
                _highStable = value;
                this.NotifyPropertyChanged(v => v.HighStable);
            }
        }

        private float _multiPeakDetect;
        public float MultiPeakDetect
        {
            get { return _multiPeakDetect; }
            set
            {
                _multiPeakDetect = value;
                this.NotifyPropertyChanged(v => v.MultiPeakDetect);
            }
        }

        private float _highMultiStable;
        public float HighMultiStable
        {
            get { return _highMultiStable; }
            set
            {
                _highMultiStable = value;
                this.NotifyPropertyChanged(v => v.HighMultiStable);
            }
        }

        private float _midMultiStable;
        public float MidMultiStable
        {
            get { return _midMultiStable; }
            set
            {
                _midMultiStable = value;
                this.NotifyPropertyChanged(v => v.MidMultiStable);
            }
        }

        private float _lowMultiStable;
        public float LowMultiStable
        {
            get { return _lowMultiStable; }
            set
            {
                _lowMultiStable = value;
                this.NotifyPropertyChanged(v => v.LowMultiStable);
            }
        }

        private float _noPeakDetect;
        public float NoPeakDetect
        {
            get { return _noPeakDetect; }
            set
            {
                _noPeakDetect = value;
                this.NotifyPropertyChanged(v => v.NoPeakDetect);
            }
        }

        /// <summary>
        /// This and the other group flags below are status values set by UpdateDisplay and are not
        /// part of the saved block.
        /// </summary>
        private bool _highInActive;
        public bool HighInActive
        {
            get { return _highInActive; }
            set
            {
                _highInActive = value;
                this.NotifyPropertyChanged(v => v.HighInActive);
            }
        }

        private bool _midInActive;
        public bool MidInActive
        {
            get { return _midInActive; }
            set
            {
                _midInActive = value;
                this.NotifyPropertyChanged(v => v.MidInActive);
            }
        }

        private bool _lowInActive;
        public bool LowInActive
        {
            get { return _lowInActive; }
            set
            {
                _lowInActive = value;
                this.NotifyPropertyChanged(v => v.LowInActive);
            }
        }

        private bool _localInActive;
        public bool LocalInActive
        {
            get { return _localInActive; }
            set
            {
                _localInActive = value;
                this.NotifyPropertyChanged(v => v.LocalInActive);
            }
        }

        private bool _highOutActive;
        public bool HighOutActive
        {
            get { return _highOutActive; }
            set
            {
                _highOutActive = value;
                this.NotifyPropertyChanged(v => v.HighOutActive);
            }
        }

        private bool _midOutActive;
        public bool MidOutActive
        {
            get { return _midOutActive; }
            set
            {
                _midOutActive = value;
                this.NotifyPropertyChanged(v => v.MidOutActive);
            }
        }

        private bool _lowOutActive;
        public bool LowOutActive
        {
            get { return _lowOutActive; }
            set
            {
                _lowOutActive = value;
                this.NotifyPropertyChanged(v => v.LowOutActive);
            }
        }

        private bool _localOutActive;
        public bool LocalOutActive
        {
            get { return _localOutActive; }
            set
            {
                _localOutActive = value;
                this.NotifyPropertyChanged(v => v.LocalOutActive);
            }
        }

        /// <summary>
        /// One entry per channel. Both constructors fill 34 entries, which FillParams and
        /// UpdateDisplay index by position.
        /// </summary>
        private ObservableCollection<CameraMic> _cameraMicList;
        public ObservableCollection<CameraMic> CameraMicList
        {
            get { return _cameraMicList; }
            set
            {
                _cameraMicList = value;
                this.NotifyPropertyChanged(v => v.CameraMicList);
            }
        }
        #endregion

        #region 02 Construction
        /// <summary>
        /// The address is used both to match replies and to send chunks; RegisteEvent must still be
        /// called to receive replies.
        /// </summary>
        public CameraSetting(IPAddress ipaddr)
        {
            echoFlag = false;
            cameraCRC = 0;
            _ipAddr = ipaddr;
            _childCmdCrcDic = new Dictionary<int, byte[]>();
            CameraMicList = new ObservableCollection<CameraMic>();
            for (int i = 0; i < 34; i++)
            {
                CameraMicList.Add(new CameraMic());
            }
        }

        public void RegisteEvent()
        {
            // Subscribes only when a message manager exists for this address. Removing the handler
            // before adding it keeps a single subscription however often this is called.
            if(HelperCollection.DicMsgManager.ContainsKey(_ipAddr))
            {
                HelperCollection.DicMsgManager[_ipAddr].AtsCmdSetting -= CameraSetting_AtsCmdSetting;
                HelperCollection.DicMsgManager[_ipAddr].AtsCmdSetting += CameraSetting_AtsCmdSetting;
            }
        }

        /// <summary>
        /// Without an address, _ipAddr and _childCmdCrcDic stay null, so UploadAtsData sends
        /// nothing and the reply handler ignores every reply.
        /// </summary>
        public CameraSetting()
        {
            echoFlag = false;
            cameraCRC = 0;
            CameraMicList = new ObservableCollection<CameraMic>();
            for (int i = 0; i < 34; i++)
            {
                CameraMicList.Add(new CameraMic());
            }
        }
        #endregion

        #region 03 Method
        /// <summary>
        /// Copies a received block into the properties; cmdInfo needs at least 34 entries and
        /// mult_toggle at least 3.
        /// </summary>
        public void FillParams(tag_AtsModel ats)
        {
            _camSetting = ats;

            CloseUpPeakDetect = ats.anti_shake / 100f;
            CloseUpStable = ats.ch_toggle / 100f;
            HighStable = ats.holding / 100f;
            MultiPeakDetect = ats.mult_anti_shake / 100f;

            HighMultiStable = ats.mult_toggle[0] / 100f;
            MidMultiStable = ats.mult_toggle[1] / 100f;
            LowMultiStable = ats.mult_toggle[2] / 100f;
            NoPeakDetect = ats.none_anti_shake / 100f;

            ByPassAll = ats.enable == 1 ? true : false;
            for (int i = 0; i < 34; i++)
            {
                CameraMicList[i].ByPass = ats.cmdInfo[i].active == 1 ? true : false;
            }
            // Allows SaveParams to write back from now on.
            isSuccess = true;
        }

        /// <summary>
        /// Writes the properties back into the stored block and starts an upload; returns silently
        /// if FillParams has never run.
        /// </summary>
        public void SaveParams()
        {
            if (!isSuccess)
            { return; }

            // Multiplying by 100 and casting truncates the fraction, so 2.567 becomes 256.
            _camSetting.anti_shake = (ushort)(CloseUpPeakDetect * 100);
            _camSetting.ch_toggle = (ushort)(CloseUpStable * 100);
            _camSetting.holding = (ushort)(HighStable * 100);
            _camSetting.mult_anti_shake = (ushort)(MultiPeakDetect * 100);

            _camSetting.mult_toggle[0] = (ushort)(HighMultiStable * 100);
            _camSetting.mult_toggle[1] = (ushort)(MidMultiStable * 100);
            _camSetting.mult_toggle[2] = (ushort)(LowMultiStable * 100);
            _camSetting.none_anti_shake = (ushort)(NoPeakDetect * 100);
            _camSetting.enable = ByPassAll ? (byte)1 : (byte)0;

            // Bounded by cmdInfo's own length, which must not exceed the 34 entries of
            // CameraMicList.
            for (int i = 0; i < _camSetting.cmdInfo.Length; i++)
            {
                _camSetting.cmdInfo[i].active = CameraMicList[i].ByPass ? (byte)1 : (byte)0;
            }
            // The CRC is computed over the block with its crc field zeroed. The result is stored
            // in the block and kept in cameraCRC to check the device's echo.
            _camSetting.crc = 0;
            _camSetting.crc = CRC.ssh_crc32(DataPack.ToBytes(_camSetting), Marshal.SizeOf(typeof(tag_AtsModel)));

            cameraCRC = _camSetting.crc;
            byte[] bytes = DataPack.ToBytes(_camSetting);

            // Only the first chunk is sent here; the reply handler sends each following chunk
            // after the device answers the previous one.
            _uploadBytes = bytes;
            UploadAtsData(0, null);
        }

        /// <summary>
        /// Sends chunk packIndex of _uploadBytes together with the total chunk count, and does
        /// nothing if the index is past the last chunk.
        /// </summary>
        public void UploadAtsData(int packIndex,string ip)
        {
            int maxNum = 1008;
            // Example: 2500 bytes gives count 3 and lef 2500 - 2*1008 = 484, so chunks 0 and 1
            // carry 1008 bytes and chunk 2 carries 484.
            int count = (int)Math.Ceiling(_uploadBytes.Length / (maxNum * 1.0));//分批发送个数
            int lef = _uploadBytes.Length - (count - 1) * maxNum;//剩余字节
            // An empty buffer gives count 0, so every index returns here.
            if (packIndex >= count) { return; }
            byte[] data = null;
            if (count >= 0 && packIndex == count - 1)
            {
                data = new byte[lef];
                Array.ConstrainedCopy(_uploadBytes, packIndex * maxNum, data, 0, lef);
            }
            else
            {
                data = new byte[maxNum];
                Array.ConstrainedCopy(_uploadBytes, packIndex * maxNum, data, 0, maxNum);
            }
            // echoFlag is set only when a chunk was actually sent.
            if (_ipAddr != null)
            {
                CmdManager.SetAtsCmd(_ipAddr, data, count, packIndex, string.Empty);
                echoFlag = true;
            }
        }

        /// <summary>
        /// Handles each per-chunk reply: e.tag is the chunk index, e.tag2 the chunk count and e.obj
        /// the chunk's bytes.
        /// </summary>
        private void CameraSetting_AtsCmdSetting(object sender, NetEventArgs e)
        {
            tag_Count = (int)e.tag2;
            tag_ChildIndex = (int)e.tag;
            // Replies from other addresses are ignored.
            if (_ipAddr != null && _ipAddr.Equals(e.IP))
            {
                lock (_childCmdCrcDic)
                {
                    // Chunk 0 starts a new transfer, so chunks stored from an earlier one are
                    // dropped.
                    if (tag_ChildIndex == 0)
                    {
                        _childCmdCrcDic.Clear();
                    }
                    // A repeated index overwrites the earlier payload.
                    if (!_childCmdCrcDic.ContainsKey(tag_ChildIndex))
                        _childCmdCrcDic.Add(tag_ChildIndex, (byte[])e.obj);
                    else
                        _childCmdCrcDic[tag_ChildIndex] = (byte[])e.obj;

                    // Only the last chunk triggers reassembly; earlier replies may instead drive
                    // the upload.
                    if (tag_ChildIndex == tag_Count - 1)
                    {
                        int thLen = 0;//拼接分析的总长度
                        foreach (var item in _childCmdCrcDic)
                        {
                            thLen += item.Value.Length;
                        }

                        byte[] buffer = new byte[thLen];

                        int count = 0;
                        // Copies keys 0, 1, 2 and so on up to the number of stored chunks, so the
                        // buffer follows chunk order rather than arrival order.
                        for (int i = 0; i < _childCmdCrcDic.Values.Count; i++)
                        {
                            if (_childCmdCrcDic.ContainsKey(i))
                            {
                                Array.ConstrainedCopy(_childCmdCrcDic[i], 0, buffer, count, _childCmdCrcDic[i].Length);
                                count += _childCmdCrcDic[i].Length;
                            }
                        }
                        // Parses the joined bytes; a null result ends handling without touching
                        // the properties.
                        object obj = DataPack.ToStruct(buffer, typeof(tag_AtsModel));
                        if (obj != null)
                        {
                            tag_AtsModel state = (tag_AtsModel)obj;
                            // This is the reply to an upload from this object. The flag is
                            // cleared, and the properties are refreshed and the popup shown only
                            // if the echoed crc equals the one stamped by SaveParams; a mismatch
                            // leaves the view unchanged.
                            if (this.echoFlag)
                            {
                                this.echoFlag = false;
                                if (this.cameraCRC == state.crc)
                                {
                                    this.FillParams(state);
                                    string message = App.Current.TryFindResource("sssxfzcg").ToString();
                                    PopupWindow msg = new PopupWindow();
                                    msg.ShowMessage(message, EnumButtonStyle.OK, EnumWndMessageType.OK);
                                }
                            }
                            else
                            {
                                // A block that arrives with no upload pending is loaded directly.
                                this.FillParams(state);
                            }

                        }

                    }
                    else
                    {
                        // During an upload, the reply to chunk n sends chunk n+1. With no upload
                        // pending, intermediate chunks are only stored.
                        if (this.echoFlag)
                        {
                            int index = (int)e.tag;
                            UploadAtsData(index + 1, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Refreshes activity flags from an ats_state_t message. A value of 1 means active, and
        /// channel_input and channel_output need at least as many entries as CameraMicList.
        /// </summary>
        internal void UpdateDisplay(byte[] msg)
        {
            ats_state_t info = DataPack.ToStruct<ats_state_t>(msg);
            for (int i = 0; i < CameraMicList.Count; i++)
            {
                CameraMicList[i].InActive = info.channel_input[i] == 1 ? true : false;
                CameraMicList[i].OutActive = info.channel_output[i] == 1 ? true : false;
            }

            #region
            // Indexes 0 to 3 of mult_inputState and mult_state map to the High, Mid, Low and Local
            // groups.
            HighInActive = info.mult_inputState[0] == 1;
            HighOutActive = info.mult_state[0] == 1;

            MidInActive = info.mult_inputState[1] == 1;
            MidOutActive = info.mult_state[1] == 1;

            LowInActive = info.mult_inputState[2] == 1;
            LowOutActive = info.mult_state[2] == 1;

            LocalInActive = info.mult_inputState[3] == 1;
            LocalOutActive = info.mult_state[3] == 1;
         #endregion

        }
        #endregion

    }
}
