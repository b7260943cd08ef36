using SimpleMvvmToolkit;
using cOpen.Protocol;
using UserRun.Models;
using System.Windows;
using cOpen.Config;
using System.Net;

namespace UserRun.ViewModels
{
    public class InputViewModel
    {
        public InputViewModel()
            : base()
        {

        }
        public static InputSource InputModel(IPAddress DevIP)
        {
            if (ParamManagerCollection.DicParamManager.ContainsKey(DevIP))
            {
                // Hands back the first "Param.InputChan" entry stored for this device. For an unknown
                // address, a new default instance is returned and not stored.
                return ((InputSource)ParamManagerCollection.DicParamManager[DevIP].DspParamDic["Param.InputChan"][0]);
            }
            else
            {
                return new InputSource();
            }
        }
    }
}
