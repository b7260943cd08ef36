using System.Windows;
using cOpen.Theme;
using cOpen.GFigure.SimLib;
using UserRun.Models;
using cOpen.Common;

namespace UserRun
{
    /// <summary>
    /// App.xaml 的交互逻辑
    /// </summary>
    public partial class App : Application
    {
    }
}
