/*
 * A second matrix model whose sizes come from its own fields (17 inputs and 18 outputs by default)
 * and from the received struct, not from configuration. Its RelaType attribute makes StructType
 * return chanels. Counts must be set before InitParam allocates the matrices. FillParams then
 * reads counts, masks and gains from a tag_mixer, and FillAudioStruct writes counts, gains and two
 * mask words back. Gain lists for views are built fresh on each call and write edits back through
 * OnUIChanged.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using cOpen.Common;
using cOpen.Protocol.DataStructs;

namespace UserRun.Models
{
    /// <summary>
    /// 调音台类
    /// </summary>
    [RelaType(typeof(chanels))]
    public class Mixer : BaseParam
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
        [Compile(StructFieldIndex = 1)]
        public NotifyValue<bool>[,] MixMatrix;


        /// <summary>
        /// 输入增益
        /// </summary>
        [Compile(StructFieldIndex = 2)]
        public NotifyValue<short>[,] InputGain;


        /// <summary>
        /// 获取输出增益列表
        /// </summary>
        /// <param name="outputIndex">输出序号</param>
        /// <returns>增益列表</returns>
        public ObservableCollection<ChanMixer> GetCurrentOutputGains(int outputIndex)
        {
            // Nothing is cached: each call returns a new collection of new cells. Two calls give
            // independent lists that both write into the same InputGain cells.
            var ccs = new ObservableCollection<ChanMixer>();
            // Columns of InputGain are iterated as inputs here, and the cell read is [outputIndex,
            // i].
            for (int i = 0; i < InputGain.GetLength(1); i++)
            {
                var chanMix = new ChanMixer();
                chanMix.Gain = InputGain[outputIndex, i].Value / 100;
                chanMix.InputIndex = i;
                chanMix.OutputIndex = outputIndex;
                chanMix.PropertyChanged += OnUIChanged;

                ccs.Add(chanMix);
            }
            return ccs;
        }


        /// <summary>
        /// 界面增益变化时写回参数
        /// </summary>
        /// <param name="a">触发对象</param>
        /// <param name="c">属性变化参数</param>
        private void OnUIChanged(object a, PropertyChangedEventArgs c)
        {
            if (c.PropertyName == "Gain")
            {
                var mxix = a as ChanMixer;
                // The write-back uses the same [output, input] order as the read above.
                if (mxix != null) InputGain[mxix.OutputIndex, mxix.InputIndex].Value = (short)(mxix.Gain * 100);
            }
        }


        /// <summary>
        /// 初始化参数
        /// </summary>
        public override void InitParam()
        {
            // Sizes come from InputNum and OutputNum as they stand at this call. No ResetParam
            // follows, so each switch holds whatever new NotifyValue<bool>() gives until
            // ResetParam or FillParams runs.
            MixMatrix = new NotifyValue<bool>[OutputNum, InputNum];
            InputGain = new NotifyValue<short>[OutputNum, InputNum];
            for (int i = 0; i < OutputNum; i++)
            {
                for (int j = 0; j < InputNum; j++)
                {
                    MixMatrix[i, j] = new NotifyValue<bool>();
                    InputGain[i, j] = new NotifyValue<short>(-7200, 1200);
                }
            }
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
            var mixerStruct = new tag_mixer(0);

            // Counts are sent as short values alongside the arrays they describe.
            mixerStruct.input_num = (short)InputNum;
            mixerStruct.output_num = (short)OutputNum;
            for (int i = 0; i < OutputNum; i++)
            {
                var para_st = String.Empty; //首16位
                var para_nd = String.Empty;//第二个16位
                for (int j = 0; j < InputNum; j++)
                {
                    // Gains are written raw, in hundredths, one per input for this output.
                    mixerStruct.input_gain[i].input_gain[j] = InputGain[i, j].Value;
                    if (j < 16)
                    {
                        // The packing matches MainMixer: prepending puts input j at bit j%16 of
                        // its word. Here every input from 16 up goes into the second word.
                        para_st = (MixMatrix[i, j].Value ? "1" : "0") + para_st;
                    }
                    else
                    {
                        para_nd = (MixMatrix[i, j].Value ? "1" : "0") + para_nd;
                    }
                }
                // Only two mask words are used, so at most 32 inputs. With 16 or fewer inputs
                // para_nd is empty, and the second word is then 0.
                mixerStruct.input_mask[i].input_mask[0] = Convert.ToUInt16(para_st, 2);
                mixerStruct.input_mask[i].input_mask[1] = para_nd.Length == 0 ? (ushort)0 : Convert.ToUInt16(para_nd, 2);
            }
            return mixerStruct;
        }


        /// <summary>
        /// 从设备获取结构体参数
        /// </summary>
        /// <param name="Aud_struct">参数结构体</param>
        public override void FillParams(object Aud_struct)
        {
            var mixerStruct = (tag_mixer) Aud_struct;
            // Counts are replaced by the struct's values, but the matrices are not reallocated.
            // InitParam must already have made them at least this large.
            OutputNum = mixerStruct.output_num;
            InputNum = mixerStruct.input_num;
            for (int i = 0; i < OutputNum; i++)
            {
                for (int j = 0; j < InputNum; j++)
                {
                    MixMatrix[i, j].Value = MyConvert.UintGetBitValue(mixerStruct.input_mask[i].input_mask[(int) Math.Floor(j/(float) 16)], j%16);
                    InputGain[i, j].Value = mixerStruct.input_gain[i].input_gain[j];
                }
            }
        }


        public Mixer()
        {
            // These defaults are the sizes InitParam uses unless something sets the counts first.
            InputNum = 17;
            OutputNum = 18;
        }
    }
}
