/*
 * Static holder for one ParamManager per device IP and three clipboard lists, all created empty by
 * the static constructor. InitNetInfo fills UDPCollection.IPList through DectectNetInterface. The
 * list is passed by ref, so the call may replace the list itself.
 */
using System.Collections.Generic;
using System.Net;

using cOpen.Protocol;

namespace UserRun.Models
{
    public class ParamManagerCollection 
    {
        public static Dictionary<IPAddress, ParamManager> DicParamManager;
        public static List<BaseParam> ClipboardList; //单通道 复制粘贴
        public static List<BaseParam> AllChanDataClipboardList; //所有通道项复制粘贴
        public static List<IChanViewData> ClipboardChanList; //单个通道复制粘贴

        public static void InitNetInfo()
        {
            UDPCollection.DectectNetInterface(ref UDPCollection.IPList);
        }

        static ParamManagerCollection()
        {
            DicParamManager = new Dictionary<IPAddress, ParamManager>();
            ClipboardList = new List<BaseParam>();
            AllChanDataClipboardList = new List<BaseParam>();
            ClipboardChanList = new List<IChanViewData>();
        }
    }
}
