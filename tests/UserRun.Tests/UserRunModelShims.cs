using System.ComponentModel;

// Test-only: the UserRun.Models types that Models/DataProtocol.cs builds on and that UserRun does
// not have yet, reduced to the members that file uses, so that cmd_data can be compiled in.
namespace UserRun.Models
{
    public enum eproc_type
    {
    }

    public class NotifyValue<T>
    {
        public T Value;
        public T Min;
        public T Max;

#pragma warning disable CS0067 // subscribed to by DataProtocol.cs, raised by nothing here
        public event PropertyChangedEventHandler PropertyChanged;
#pragma warning restore CS0067
    }

    public class BaseParam
    {
        public void NotifyPropertyChanged(string propertyName)
        {
        }

        public virtual void InitParam()
        {
        }

        public virtual void ResetParam()
        {
        }

        public virtual object FillAudioStruct()
        {
            return 0;
        }

        public virtual void FillParams(object Aud_struct)
        {
        }

        public virtual BaseParam Copy()
        {
            return this;
        }

        public virtual void Paste(BaseParam param)
        {
        }
    }
}
