using System.Collections.Generic;
using System.ComponentModel;

namespace cOpen.GFigure.Models
{
    /// <summary>
    /// A value that raises PropertyChanged("Value") when it changes.
    /// </summary>
    public class NotifyValue<T> : INotifyPropertyChanged
    {
        private T value;

        public T Value
        {
            get { return value; }
            set
            {
                if (EqualityComparer<T>.Default.Equals(this.value, value))
                {
                    return;
                }
                this.value = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Value)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }

    /// <summary>
    /// Marks a control that shows level meter values of a device module.
    /// </summary>
    public interface IMeterReciver
    {
    }
}
