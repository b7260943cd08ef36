/*
 * Fetches a device's output settings from the shared parameter store, falling back to a new
 * OutputSource for an unregistered address.
 */
using UserRun.Models;
using System.Net;

namespace UserRun.ViewModels
{
    public class OutputViewModel
    {
        public static OutputSource OutputModel(IPAddress DevIP)
        {
            if (ParamManagerCollection.DicParamManager.ContainsKey(DevIP))
                return (OutputSource)ParamManagerCollection.DicParamManager[DevIP].DspParamDic["Param.OutputChan"][0];
            else
                return new OutputSource();
        }
    }
}
