/*
 * Returns a device's system settings, the first entry under Param.SysCfg; an unregistered address
 * throws.
 */
using UserRun.Models;
using System.Net;

namespace UserRun.ViewModels
{
    public class SystemSettingViewModel
    {
        public static SystemSetting Model(IPAddress DevIP)
        {
            return (SystemSetting)ParamManagerCollection.DicParamManager[DevIP].DspParamDic["Param.SysCfg"][0];
        }
    }
}
