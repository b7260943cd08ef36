/*
 * Holds one matrix cell's gain for display, tied to an input and output index, and reports changes
 * through INotifyPropertyChanged so that bound views and subscribing mixer models can react. Gain
 * is clamped and is only announced when it actually changes.
 */
using System.ComponentModel;
using System.Windows.Media;

namespace UserRun.Models
{
    /// <summary>
    /// 调音台音频矩阵类
    /// </summary>
    public class ChanMixer: INotifyPropertyChanged
    {
        public int InputIndex;
        public int OutputIndex;
        private double m_width;
        public double Width
        {
            get { return m_width; }
            set
            {
                // Unlike Gain, Width notifies on every set, even when the value is unchanged.
                m_width = value;
                NotifyPropertyChanged("Width");
            }
        }
        private double m_Gain;
        public double Gain
        {
            get { return m_Gain; }
            set
            {
                // Out-of-range values are pinned before the change check: 15.0 becomes 12.0 and
                // -80.0 becomes -72.0. Writing the same over-limit value twice therefore raises
                // only one notification.
                if (value > 12.0)
                    value = 12.0;
                else if (value < -72.0)
                {
                    value = -72.0;
                }
                if (m_Gain != value)
                {
                    m_Gain = value;
                    NotifyPropertyChanged("Gain");
                }
            }
        }
        /// <summary>
        /// 主要显示颜色或者第一行颜色
        /// </summary>
        private Brush m_Foreground;
        public Brush Foreground
        {
            get { return m_Foreground; }
            // Setting Foreground raises no notification, so a bound view does not refresh when it
            // changes.
            set { m_Foreground = value; }
        }


        /// <summary>
        /// 显示通道的构造函数
        /// </summary>
        public ChanMixer()
        {
            // Both indices stay at -1 until a mixer assigns the cell's input and output position.
            InputIndex = -1;
            OutputIndex = -1;
        }

        #region INotifyPropertyChanged 成员

        public event PropertyChangedEventHandler PropertyChanged;


        /// <summary>
        /// 参数更新时间传输
        /// </summary>
        /// <param name="propertyName">参数名</param>
        public void NotifyPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
