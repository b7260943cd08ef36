/*
 * Holds one channel's delay as a raw millisecond value and shows it three ways for the UI:
 * milliseconds, meters and feet, with the last two derived from the first at 340 m/s. Every write
 * lands in N_DelayTime, and its change handler raises all three names so each view refreshes.
 * FillAudioStruct and FillParams move the value and the on/off state to and from a tag_delay, and
 * Copy and Paste go through the same properties.
 */
using cOpen.Protocol.DataStructs;
using cOpen.Common;
using System.Windows;
using Newtonsoft.Json;

namespace UserRun.Models
{
    [RelaType(typeof(tag_delay))]
    public class InDelay : BaseParam
    {
        /// <summary>
        /// 时间(ms)
        /// </summary>
        [Compile(StructFieldIndex = 2, ObjectFileName_En = "Time", ObjectFileName = "时间")]
        public NotifyValue<short> N_DelayTime;

        /// <summary>
        /// 0:开 0x01：关
        /// </summary>
        [Compile(StructFieldIndex = 1, ObjectFileName_En = "Active", ObjectFileName = "开关")]
        public NotifyValue<bool> N_Bypass;


        /// <summary>
        /// 时间(ms)
        /// </summary>
        public double DelayTime
        {
            get
            {
               
                return N_DelayTime.Value;
            }
            set
            {
                
                // The cast drops the fraction, so 12.7 ms is stored as 12 ms.
                N_DelayTime.Value = (short)value;
                NotifyPropertyChanged("DelayTime");
                NotifyPropertyChanged("Feet");
                NotifyPropertyChanged("DelayMeters");
            }
        }



        public double DelayMeters
        {
            get
            {
                // Sound travels 340 m in a second, so 100 ms gives 100*340/1000 = 34 m, and the 1
                // to 120 ms range from InitParam spans 0.34 to 40.8 m.
                return N_DelayTime.Value*340/1000f;

            }
            set
            {
                // Converting back goes through the millisecond truncation, so setting 10 m stores
                // 29 ms (29.41 rounded down) and reads back as 9.86 m.
                DelayTime = value / 340.0 * 1000;
                NotifyPropertyChanged("DelayMeters");



            }
        }
        public double Feet
        {
            get
            {
                // Feet build on meters, so 100 ms shows as about 111.55 ft.
                return DelayMeters *3.2808399;

            }
            set
            {
                DelayMeters = value / 3.2808399;
                NotifyPropertyChanged("Feet");

            }
        }
        /// <summary>
        /// 0:开 0x01：关
        /// </summary>
        public bool Bypass
        {
            get
            {
                // The flag is inverted as in the compressor: Bypass true holds N_Bypass false and
                // is sent to the device as 0x00.
                return !N_Bypass.Value;
            }
            set
            {
                N_Bypass.Value = !value;
                NotifyPropertyChanged("Bypass");
            }
        }

        public InDelay()
        {

            N_DelayTime = new NotifyValue<short>();
            N_Bypass = new NotifyValue<bool>();

            N_Bypass.PropertyChanged += (a, c) => NotifyPropertyChanged("Bypass");
            // Whatever path changes the time, all three views update together.
            N_DelayTime.PropertyChanged += (a, c) => { NotifyPropertyChanged("DelayTime"); NotifyPropertyChanged("Feet"); NotifyPropertyChanged("DelayMeters"); };
        }
        /// <summary>
        /// 重置参数
        /// </summary>
        public override void ResetParam()
        {
            DelayTime = 1;

            Bypass = false;

        }
        /// <summary>
        /// 初始化参数
        /// </summary>
        public override void InitParam()
        {
            Bypass = true;
            N_DelayTime.Min = 1;
            N_DelayTime.Max = 120;

            DelayTime = 1;
          

        }
        /// <summary>
        /// 转换成音频结构
        /// </summary>
        /// <returns>音频结构</returns>
        public override object FillAudioStruct()
        {
            return new tag_delay()
            {
                bypass = (short)(Bypass ? 0x00 : 0x01),
                ms = (short)DelayTime

            };

        }
        /// <summary>
        /// 根据音频结构赋值给本地参数
        /// </summary>
        /// <param name="Aud_struct">音频结构</param>
        public override void FillParams(object Aud_struct)
        {
            tag_delay delay = (tag_delay)Aud_struct;


            // Any bypass value other than 0x00 reads as false.
            Bypass = delay.bypass == 0x00 ? true : false;
            DelayTime = delay.ms;
        }

        /// <summary>
        /// 复制
        /// </summary>
        /// <returns>实例化对象</returns>
        public override BaseParam Copy()
        {
            return new InDelay()
            {
                Bypass = this.Bypass,
                DelayTime = this.DelayTime,



            };
        }
        /// <summary>
        /// 粘贴
        /// </summary>
        /// <param name="param">实例化对象</param>
        public override void Paste(BaseParam param)
        {
            InDelay delay = param as InDelay;
            if (delay != null)
            {

                Bypass = delay.Bypass;
                DelayTime = delay.DelayTime;
            }
        }

        
    }
}
