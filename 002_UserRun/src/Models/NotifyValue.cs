using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace UserRun.Models
{
    /// <summary>
    /// A device parameter value that tells its listeners when it changes (ParamManager sends the
    /// change on to the device).
    /// </summary>
    public interface INotifyValue : INotifyPropertyChanged
    {
        /// <summary>
        /// The value; a value set here is converted to the value's own type.
        /// </summary>
        object Value { get; set; }

        /// <summary>
        /// The value before the last change.
        /// </summary>
        object OldValue { get; }

        /// <summary>
        /// True for a step field: the device is sent the change since OldValue, not the value.
        /// </summary>
        bool IsSetp { get; set; }
    }

    /// <summary>
    /// A value of type T kept between Min and Max once those limits are set. PropertyChanged
    /// ("Value") is raised only when a set changes the value.
    /// </summary>
    public class NotifyValue<T> : INotifyValue
    {
        private T _value;
        private T _min;
        private T _max;
        private bool _hasMin;
        private bool _hasMax;

        public event PropertyChangedEventHandler PropertyChanged;

        public NotifyValue()
        {
        }

        public NotifyValue(T value)
        {
            _value = value;
            NewValue = value;
        }

        public NotifyValue(T min, T max)
        {
            Min = min;
            Max = max;
        }

        /// <summary>
        /// A value below Min is stored as Min, one above Max as Max.
        /// </summary>
        public T Value
        {
            get { return _value; }
            set
            {
                if (_hasMin && Comparer<T>.Default.Compare(value, _min) < 0)
                    value = _min;
                if (_hasMax && Comparer<T>.Default.Compare(value, _max) > 0)
                    value = _max;
                if (EqualityComparer<T>.Default.Equals(_value, value))
                    return;
                OldValue = _value;
                _value = value;
                NewValue = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value"));
            }
        }

        /// <summary>
        /// Lower limit of Value; applies to the values set after it.
        /// </summary>
        public T Min
        {
            get { return _min; }
            set
            {
                _min = value;
                _hasMin = true;
            }
        }

        /// <summary>
        /// Upper limit of Value; applies to the values set after it.
        /// </summary>
        public T Max
        {
            get { return _max; }
            set
            {
                _max = value;
                _hasMax = true;
            }
        }

        /// <summary>
        /// The value before the last change.
        /// </summary>
        public T OldValue { get; private set; }

        /// <summary>
        /// The value the last change set.
        /// </summary>
        public T NewValue { get; private set; }

        public bool IsSetp { get; set; }

        object INotifyValue.Value
        {
            get { return Value; }
            set { Value = (T)Convert.ChangeType(value, typeof(T)); }
        }

        object INotifyValue.OldValue
        {
            get { return OldValue; }
        }
    }
}
