using System.Net;
using UserRun.ViewModels;

namespace UserRun
{
    public static class CommonLib
    {
        /// <summary>
        /// Hands the device's input (inOut 0) or output (1) channels, with the names its model
        /// holds, to its view model's ListChanInput / ListChanOutput. Used after a status that
        /// carries no channel names.
        /// </summary>
        public static void getChannelName(IPAddress ip, int inOut, MainViewModels mainViewModels)
        {
            if (inOut == 0)
            {
                mainViewModels.ListChanInput.Clear();
                foreach (var chan in InputViewModel.InputModel(ip).ChanInputList)
                {
                    mainViewModels.ListChanInput.Add(chan);
                }
            }
            else
            {
                mainViewModels.ListChanOutput.Clear();
                foreach (var chan in OutputViewModel.OutputModel(ip).ChanOutputList)
                {
                    mainViewModels.ListChanOutput.Add(chan);
                }
            }
        }
    }
}
