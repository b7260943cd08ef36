using System.Windows;
using UserRun.Models;
using SimpleMvvmToolkit;
using cOpen.Protocol;
using System.Net;


namespace UserRun.ViewModels
{
    public class MainMixerViewModel : ViewModelBase<MainMixerViewModel>
    {
        public static MainMixer MixerModel(IPAddress DevIP)
        {
            if (ParamManagerCollection.DicParamManager.ContainsKey(DevIP))
            {
                // Gives the first "Param.mixerCfg" entry for a known device. For an unknown address a
                // fresh default is returned, so its edits are not kept.
                return ((MainMixer)ParamManagerCollection.DicParamManager[DevIP].DspParamDic["Param.mixerCfg"][0]);
            }
            else
            {
                return new MainMixer();
            }
        }
        public static VideoMixer VideoMixerModel(IPAddress DevIP)
        {
            if (ParamManagerCollection.DicParamManager.ContainsKey(DevIP))
            {
                // Same as the main mixer, but reads the first "Param.VideoMixer" entry and falls back to a
                // new, unstored VideoMixer.
                return ((VideoMixer)ParamManagerCollection.DicParamManager[DevIP].DspParamDic["Param.VideoMixer"][0]);
            }
            else
            {
                return new VideoMixer();
            }
        }
    }
}
