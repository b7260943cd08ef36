/*
 * A view model holding three boolean flags: ByPass, InActive and OutActive. Each setter stores the
 * value and raises a change notification on every set, even when the value is unchanged.
 */
using SimpleMvvmToolkit;

namespace UserRun.ViewModels
{
    public class CameraMic: ViewModelBase<CameraMic>
    {

        public bool ByPass { get { return _bypass; } set { _bypass = value; NotifyPropertyChanged(m => m.ByPass); } }
        bool _bypass;
        public bool InActive { get { return _inActive; } set { _inActive = value; NotifyPropertyChanged(m => m.InActive); } }
        bool _inActive;
        public bool OutActive { get { return _OutActive; } set { _OutActive = value; NotifyPropertyChanged(m => m.OutActive); } }
        bool _OutActive;
    }
}
