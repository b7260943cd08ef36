/*
 * Builds a static lookup from preset index to display text, read from the running WPF
 * application's resources. The static constructor fills it on first use of the class, and init can
 * be called later to rebuild it from whatever the resources then hold.
 */
using UserRun.Models;
using System.Collections.Generic;
using System.Windows;

namespace UserRun.ViewModels
{
    public class EnumPresetClass
    {
        /// <summary>
        /// Keys run 0 to 15; each init call swaps in a fresh dictionary, so a reference taken
        /// earlier keeps the old strings.
        /// </summary>
        public static Dictionary<int, string> StringMainPresetDic { get; private set; }

        static EnumPresetClass()
        {
            StringMainPresetDic = new Dictionary<int, string>();
            init();
        }
        /// <summary>
        /// Needs Application.Current to be set; a resource key that isn't found gives null from
        /// TryFindResource, and ToString on it throws.
        /// </summary>
        public static void init()
        {
            StringMainPresetDic = new Dictionary<int, string>();
            // Keys are zero-based while resource suffixes start at one, e.g. key 0 reads
            // EnumPresetClass_P1 and key 15 reads EnumPresetClass_P16.
            StringMainPresetDic.Add(0, Application.Current.TryFindResource("EnumPresetClass_P1").ToString());
            StringMainPresetDic.Add(1, Application.Current.TryFindResource("EnumPresetClass_P2").ToString());
            StringMainPresetDic.Add(2, Application.Current.TryFindResource("EnumPresetClass_P3").ToString());
            StringMainPresetDic.Add(3, Application.Current.TryFindResource("EnumPresetClass_P4").ToString());
            StringMainPresetDic.Add(4, Application.Current.TryFindResource("EnumPresetClass_P5").ToString());
            StringMainPresetDic.Add(5, Application.Current.TryFindResource("EnumPresetClass_P6").ToString());
            StringMainPresetDic.Add(6, Application.Current.TryFindResource("EnumPresetClass_P7").ToString());
            StringMainPresetDic.Add(7, Application.Current.TryFindResource("EnumPresetClass_P8").ToString());
            StringMainPresetDic.Add(8, Application.Current.TryFindResource("EnumPresetClass_P9").ToString());
            StringMainPresetDic.Add(9, Application.Current.TryFindResource("EnumPresetClass_P10").ToString());
            StringMainPresetDic.Add(10, Application.Current.TryFindResource("EnumPresetClass_P11").ToString());
            StringMainPresetDic.Add(11, Application.Current.TryFindResource("EnumPresetClass_P12").ToString());
            StringMainPresetDic.Add(12, Application.Current.TryFindResource("EnumPresetClass_P13").ToString());
            StringMainPresetDic.Add(13, Application.Current.TryFindResource("EnumPresetClass_P14").ToString());
            StringMainPresetDic.Add(14, Application.Current.TryFindResource("EnumPresetClass_P15").ToString());
            StringMainPresetDic.Add(15, Application.Current.TryFindResource("EnumPresetClass_P16").ToString());
        }
    }
}
