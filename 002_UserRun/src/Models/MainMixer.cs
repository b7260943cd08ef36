/*
 * Models a device mixing matrix whose input and output counts come from the configuration entry
 * for DevIP. InitParam must run first: it sizes the on/off matrix, the gain matrix and a matching
 * grid of ChanMixer cells, and it hooks each gain cell to OnSingleChanged. Views get ChanMixer
 * objects from GetCurrentOutputGains or BindMixerGain. Their Gain edits flow through OnUIChanged
 * into InputGain, scaled by 100, and any InputGain change copies all gains back into the
 * ChanMixers grid. FillAudioStruct packs the on/off matrix into 16-bit masks, and FillParams
 * unpacks masks and gains from a received struct.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using cOpen.Common;
using cOpen.Config;
using cOpen.Protocol;
using cOpen.Protocol.DataStructs;

namespace UserRun.Models
{
    /// <summary>
    /// 调音台类
    /// </summary>
    public class MainMixer : BaseParam
    {
        /// <summary>
        /// 输入通道数目
        /// </summary>
        public int InputNum;

        /// <summary>
        /// 输出通道数目
        /// </summary>
        public int OutputNum;


        /// <summary>
        /// 矩阵
        /// </summary>
        [Compile(StructFieldIndex = 1, ObjectFileName_En = "Active", ObjectFileName = "开关")]
        public NotifyValue<bool>[,] MixMatrix;


        /// <summary>
        /// 输入增益
        /// </summary>
        [Compile(StructFieldIndex = 2, DisplayDecimalOffset = 100, ObjectFileName_En = "Gain", ObjectFileName = "增益")]
        public NotifyValue<short>[,] InputGain;


        /// <summary>
        /// 输出
        /// </summary>
        public Dictionary<int, ObservableCollection<ChanMixer>> DicListGain;


        /// <summary>
        /// 调音台矩阵信息
        /// </summary>
        public ChanMixer[,] ChanMixers;


        /// <summary>
        /// 构造函数
        /// </summary>
        public MainMixer()
        {
            // Only the per-output cache exists from construction; the matrices stay null until
            // InitParam runs.
            DicListGain = new Dictionary<int, ObservableCollection<ChanMixer>>();
        }


        /// <summary>
        /// 获取输出增益列表
        /// </summary>
        /// <param name="outputIndex">输出序号</param>
        /// <returns>增益列表</returns>
        public ObservableCollection<ChanMixer> GetCurrentOutputGains(int outputIndex)
        {
            // The first request for an output builds and caches a list with one ChanMixer per
            // mixer input. Later requests return that same collection, resized if the counts
            // differ, so bound views keep their reference.
            if (!DicListGain.ContainsKey(outputIndex))
            {
                var ccs = new ObservableCollection<ChanMixer>();
                for (var j = 0; j < DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM_MIXER; j++)
                {
                    var chanMix = new ChanMixer();
                    // InputGain stores hundredths, so a stored -350 shows as -3.5. The OnUIChanged
                    // subscription below sends every later edit in this list back to InputGain.
                    chanMix.Gain = InputGain[outputIndex, j].Value / 100.0f;
                    chanMix.InputIndex = j;
                    chanMix.OutputIndex = outputIndex;
                    chanMix.PropertyChanged += OnUIChanged;
                    ccs.Add(chanMix);
                }

                DicListGain.Add(outputIndex, ccs);
            }
            else
            {
                //如果通道列表数目不匹配，重新修改输入通道数目
                var linputNum = DicListGain[outputIndex].Count - (DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM_MIXER - DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM); //目前通道数目-混音矩阵的输入数目=目前要显示的输入通道
                if (linputNum != DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM)
                {
                    if (linputNum < DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM)
                    {
                        for (var i = linputNum; i < DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM; i++)
                        {
                            //逐个增加从当前个数到设定数的通道信息
                            var chanMix = new ChanMixer();
                            chanMix.Gain = InputGain[outputIndex, i].Value / 100.0f;
                            chanMix.InputIndex = i;
                            chanMix.OutputIndex = outputIndex;
                            chanMix.PropertyChanged += OnUIChanged;
                            DicListGain[outputIndex].Add(chanMix);
                        }
                    }
                    else if (linputNum > DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM)
                    {
                        // Removes linputNum - TOTALINPUTNUM cells from the end of the list.
                        // OnUIChanged is unhooked from each cell first, so a dropped cell no
                        // longer writes into InputGain.
                        for (var i = DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM; i < linputNum; i++)
                        {
                            var lindex = DicListGain[outputIndex].Count - 1;
                            DicListGain[outputIndex][lindex].PropertyChanged -= OnUIChanged;
                            DicListGain[outputIndex].RemoveAt(lindex);
                        }
                    }
                }
            }

            return DicListGain[outputIndex];
        }


        /// <summary>
        /// 给增益列表中指定的通道设置数据
        /// </summary>
        /// <param name="inputIndex">输入序号</param>
        /// <param name="outputIndex">输出序号</param>
        /// <returns>参数</returns>
        public ChanMixer BindMixerGain(int inputIndex, int outputIndex)
        {
            // Reuses the cell created in InitParam instead of making a new one, so OnSingleChanged
            // refreshes this same instance. The grid is indexed as [output, input].
            var mixture = ChanMixers[outputIndex, inputIndex];
            mixture.Gain = InputGain[outputIndex, inputIndex].Value / 100.0f;
            mixture.InputIndex = inputIndex;
            mixture.OutputIndex = outputIndex;
            mixture.PropertyChanged += OnUIChanged;
            return mixture;
        }


        /// <summary>
        /// 当单个通道参数变化时
        /// </summary>
        /// <param name="a">触发对象</param>
        /// <param name="c">属性变化参数</param>
        private void OnSingleChanged(object a, PropertyChangedEventArgs c)
        {
            // Any single InputGain change refreshes every cell in ChanMixers, not only the one
            // that changed. ChanMixer.Gain only notifies on a real change, so rewriting equal
            // values does not trigger OnUIChanged again.
            for (int i = 0; i < OutputNum; i++)
            {
                for (int j = 0; j < InputNum; j++)
                {
                    ChanMixers[i, j].Gain = InputGain[i, j].Value/100.0f;
                }
            }
        }

        private void OnUIChanged(object a,PropertyChangedEventArgs c)
        {
            if (c.PropertyName == "Gain")
            {
                var mxix = a as ChanMixer;
                if (mxix != null)
                {
                    try
                    {
                        // Scales back to hundredths and truncates toward zero: -3.456 becomes
                        // -345. Any exception, for example from a cell whose indices are still -1,
                        // is dropped and the edit is not stored.
                        InputGain[mxix.OutputIndex, mxix.InputIndex].Value = (short) (mxix.Gain*100);
                    }
                    catch (Exception)
                    {
                        
                    }
                }
            }
        }

        /// <summary>
        /// 初始化参数
        /// </summary>
        public override void InitParam()
        {
            // The arrays are sized only here; FillParams updates the counts but does not
            // reallocate the arrays.
            InputNum = DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM_MIXER;
            OutputNum = DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALOUTPUTNUM_MIXER;
            MixMatrix = new NotifyValue<bool>[OutputNum, InputNum];
            InputGain = new NotifyValue<short>[OutputNum, InputNum];
            ChanMixers=new ChanMixer[OutputNum,InputNum];
            for (int i = 0; i < OutputNum; i++)
            {
                for (int j = 0; j < InputNum; j++)
                {
                    // Diagonal default: output i starts with input i switched on, so cell [2,2] is
                    // true and cell [2,3] is false.
                    MixMatrix[i, j] = new NotifyValue<bool>(i == j);
                    // These two arguments, divided by 100, equal the -72.0 and 12.0 bounds that
                    // ChanMixer.Gain clamps to.
                    InputGain[i, j] = new NotifyValue<short>(-7200, 1200);
                    InputGain[i,j].PropertyChanged+=OnSingleChanged;
                    ChanMixers[i, j] = new ChanMixer();
                }
            }
            ResetParam();
        }


        /// <summary>
        /// 重置参数
        /// </summary>
        public override void ResetParam()
        {
            for (int i = 0; i < OutputNum; i++)
            {
                for (int j = 0; j < InputNum; j++)
                {
                    // Only the on/off matrix returns to the diagonal; gains keep their current
                    // values.
                    MixMatrix[i, j].Value = i == j ? true : false;
                }
            }
        }


        /// <summary>
        /// 填入设备结构体
        /// </summary>
        /// <returns>结构体</returns>
        public override object FillAudioStruct()
        {
            try
            {
                var mixerStruct = new tag_sMixer(0);
                // Each output gets four 16-bit mask words. Every digit is prepended and the string
                // is parsed as binary, so input j lands at bit j%16 of word j/16. Example: inputs
                // 0 and 2 on and input 1 off give "101", which is 5 in word 0. Inputs from 48 up
                // all go into the fourth string.
                for (int i = 0; i < OutputNum; i++)
                {
                    var para_st = String.Empty; //首16位
                    var para_nd = String.Empty;//第二个16位
                    var para_rd = String.Empty;//第三个16位
                    var para_th = String.Empty;//第四个16位
                    for (int j = 0; j < InputNum; j++)
                    {
                        if (j < 16)
                        {
                            para_st = (MixMatrix[i, j].Value ? "1" : "0") + para_st;
                        }
                        else if (j < 32)
                        {
                            para_nd = (MixMatrix[i, j].Value ? "1" : "0") + para_nd;
                        }
                        else if (j < 48)
                        {
                            para_rd = (MixMatrix[i, j].Value ? "1" : "0") + para_rd;
                        }
                        else
                        {
                            para_th = (MixMatrix[i, j].Value ? "1" : "0") + para_th;
                        }
                    }
                    para_st.PolishZero(16);
                    para_nd.PolishZero(16);
                    para_rd.PolishZero(16);
                    para_th.PolishZero(16);
                    // Empty strings are skipped because Convert.ToUInt16 cannot parse them, so a
                    // range with no inputs leaves its word unassigned. A string longer than 16
                    // digits makes the conversion throw and sends control to the catch. Only the
                    // on/off matrix is packed; gains are not written here.
                    if (!String.IsNullOrEmpty(para_st))
                        mixerStruct.mixer_mask[i].input_mask[0] = Convert.ToUInt16(para_st, 2);
                    if (!String.IsNullOrEmpty(para_nd))
                        mixerStruct.mixer_mask[i].input_mask[1] = Convert.ToUInt16(para_nd, 2);
                    if (!String.IsNullOrEmpty(para_rd))
                        mixerStruct.mixer_mask[i].input_mask[2] = Convert.ToUInt16(para_rd, 2);
                    if (!String.IsNullOrEmpty(para_th))
                        mixerStruct.mixer_mask[i].input_mask[3] = Convert.ToUInt16(para_th, 2);
                }
                return mixerStruct;
            }
            catch (Exception)
            {
                return new tag_mixer(0);
            }
        }


        /// <summary>
        /// 从设备获取结构体参数
        /// </summary>
        /// <param name="Aud_struct">参数结构体</param>
        public override void FillParams(object Aud_struct)
        {
            try
            {
                var mixerStruct = (tag_mixer) Aud_struct;
                OutputNum = DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALOUTPUTNUM_MIXER;
                InputNum = DSPParamConfigCollection.DicDSPParamConfig[DevIP].TOTALINPUTNUM_MIXER;

                for (int i = 0; i < OutputNum; i++)
                {
                    for (int j = 0; j < InputNum; j++)
                    {
                        // This reverses the packing: input 19 reads bit 3 of word 1. Gains are
                        // copied raw, in hundredths. If an exception is thrown, earlier cells keep
                        // their new values and later cells keep their old ones.
                        MixMatrix[i, j].Value = MyConvert.UintGetBitValue(mixerStruct.input_mask[i].input_mask[(int) Math.Floor(j/(float) 16)], j%16);
                        InputGain[i, j].Value = mixerStruct.input_gain[i].input_gain[j];
                    }
                }
            }
            catch (Exception)
            {
 
            }

        }
    }
}
