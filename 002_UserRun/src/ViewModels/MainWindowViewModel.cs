/*
 * Drives the run-time main window: it loads a saved layout document, rebuilds its tabs and
 * controls, finds and logs into the devices those controls name, and then keeps the controls in
 * step with device replies. A document arrives as JSON through the DocOpened event.
 * LoadDocumentAsync rebuilds the tabs, and LoadControls deserializes each control and records the
 * device IPs it needs. SearchDevices then starts a three-second search; when its timer fires,
 * BindControls creates per-device protocol objects through initParams and binds each control to
 * its model, and LoginDevices logs in. Device replies then arrive in the MsgManager handlers,
 * which fill parameter models, status controls and group indexes.
 */
using System;
using System.Linq;

namespace UserRun.ViewModels
{
    /// <summary>
    /// View model for the main window. Besides bindable mask state and three commands, it holds
    /// registries that LoadControls and BindControls refill: device IPs from the file, preset combo
    /// boxes, status, microphone and matrix LED controls, channel models and camera controls. It
    /// also holds sceneIndexes, the current scene each device last reported. One context menu
    /// instance is shared by every mixer gain button. selectedGainButton says which button the menu
    /// acts on, and copiedGain holds the boxed float copied from one button so it can be pasted
    /// into another.
    /// </summary>
    public class MainWindowViewModel:SimpleMvvmToolkit.ViewModelBase<MainWindowViewModel>
    {
        #region member
        /// <summary>
        /// DockingManager介面
        /// </summary>
        private System.Collections.Generic.Dictionary<cOpen.Theme.CDock.Layout.Enum_LayoutType, cOpen.Theme.CDock.Layout.LayoutAnchorable> layoutAnchorables;

        /// <summary>
        /// 文檔
        /// </summary>
        public System.Collections.Generic.List<cOpen.Theme.CDock.Layout.LayoutDocument> ListDoc;
 
        /// <summary>
        /// 文檔顯示面板
        /// </summary>
        public cOpen.Theme.CDock.Layout.LayoutDocumentPane DocPane;

        /// <summary>
        /// 畫面右鍵菜單
        /// </summary>
        private System.Windows.Controls.ContextMenu gainContextMenu;

        /// <summary>
        /// 右鍵菜單選中控件
        /// </summary>
        private cOpen.GFigure.Controls.EditCornerToggleButton selectedGainButton;

        /// <summary>
        /// 當前設定增益
        /// </summary>
        private object copiedGain;

        /// <summary>
        /// 貼上菜單
        /// </summary>
        private System.Windows.Controls.MenuItem pasteMenuItem;

        /// <summary>
        /// 搜索中
        /// </summary>
        private bool maskIsIndeterminate;

        /// <summary>
        /// 顯示RUN讀奶圈
        /// </summary>
        private System.Windows.Visibility maskVisibility;

        /// <summary>
        /// 已搜索到設備
        /// </summary>
        private System.Collections.Generic.Dictionary<System.Net.IPAddress, bool> fileDeviceIPs;

        /// <summary>
        /// 場景索引
        /// </summary>
        private System.Collections.Generic.Dictionary<System.Net.IPAddress, int> sceneIndexes;

        /// <summary>
        /// RUN設備
        /// </summary>
        private System.Collections.Generic.List<System.Net.IPAddress> runDevices;

        /// <summary>
        /// 聲音
        /// </summary>
        private System.Collections.Generic.Dictionary<string, cOpen.GFigure.Models.IMeterReciver> meterReceivers;
        
        /// <summary>
        /// 超時搜索時鐘
        /// </summary>
        private System.Windows.Threading.DispatcherTimer searchTimer;

        /// <summary>
        /// 預設
        /// </summary>
        private System.Collections.Generic.List<cOpen.GFigure.Controls.UserComboBox> presetComboBoxes;

        /// <summary>
        /// 小話筒
        /// </summary>
        private System.Collections.Generic.List<cOpen.GFigure.Controls.UserMicrophone> microphones;

        /// <summary>
        /// 裝置信息
        /// </summary>
        private System.Collections.Generic.List<cOpen.GFigure.Controls.UserDeviceStatus> deviceStatusControls;

        /// <summary>
        /// 矩陣燈
        /// </summary>
        private System.Collections.Generic.List<cOpen.GFigure.Controls.MatrixLed> matrixLeds;

        /// <summary>
        /// 攝像機切換按鈕
        /// </summary>
        private System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<cOpen.GFigure.Controls.ICameraBase>> cameraControls;

        /// <summary>
        /// 通道輸入
        /// </summary>
        private System.Collections.Generic.List<UserRun.Models.ChanInput> inputChannels;

        /// <summary>
        /// 通道輸出
        /// </summary>
        private System.Collections.Generic.List<UserRun.Models.ChanOutput> outputChannels;

        /// <summary>
        /// 頻道
        /// </summary>
        private System.Collections.Generic.List<cOpen.GFigure.Controls.UserChan> userChans;

        #endregion

        #region Properties

        /// <summary>
        /// 搜索中
        /// </summary>
        public bool MaskIsIndeterminate
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return maskIsIndeterminate;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                maskIsIndeterminate = value;
                // Notifies on every assignment, not only on a change, so bindings are refreshed
                // each time, including on every MaskVisibility set.
                this.NotifyPropertyChanged(p => p.MaskIsIndeterminate);
            }
        }

        /// <summary>
        /// 回顯讀奶圈
        /// </summary>
        public System.Windows.Visibility MaskVisibility
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return maskVisibility;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                maskVisibility = value;
                // Visible turns the indeterminate flag on, and Collapsed or Hidden turns it off,
                // so the two properties agree after every set. Both notifications fire, the flag's
                // first.
                if (value == System.Windows.Visibility.Visible)
                {
                    MaskIsIndeterminate=true;
                }
                else
                {
                    MaskIsIndeterminate=false;
                }
                this.NotifyPropertyChanged(p => p.MaskVisibility);
            }
        }

        /// <summary>
        /// 強制搜索 Command
        /// </summary>
        public System.Windows.Input.ICommand RefreshCmd
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Each read builds a new DelegateCommand that wraps Refresh. Nothing is cached, so
                // a binding that reads the property again gets a distinct but equivalent command.
                return new SimpleMvvmToolkit.DelegateCommand(new System.Action(Refresh));
            }
        }

        /// <summary>
        /// FullScreen
        /// </summary>
        public System.Windows.Input.ICommand FullScreenCmd
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new SimpleMvvmToolkit.DelegateCommand(new System.Action(FullScreen));
            }
        }

        /// <summary>
        /// EndFullScreen
        /// </summary>
        public System.Windows.Input.ICommand EndFullScreenCmd
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return new SimpleMvvmToolkit.DelegateCommand(new System.Action(EndFullScreen));
            }
        }
        #endregion

        /// <summary>
        /// 構造
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public MainWindowViewModel()
        {
            // Every collection and both menu objects are created before InitEvents and
            // InitContextMenu run, because those methods subscribe to and fill gainContextMenu and
            // pasteMenuItem.
            ListDoc = new System.Collections.Generic.List<cOpen.Theme.CDock.Layout.LayoutDocument>();
            gainContextMenu = new System.Windows.Controls.ContextMenu();
            // Stays null until the first copy; ContextMenu_Opened tests it to decide whether paste
            // is enabled.
            copiedGain = null;
            pasteMenuItem = new System.Windows.Controls.MenuItem();
            // The indeterminate flag starts true while the mask starts collapsed; the first
            // MaskVisibility assignment brings them into line.
            maskIsIndeterminate = true;
            maskVisibility = System.Windows.Visibility.Collapsed;
            // Cleared and refilled on every document load. Its keys are the IPs that SearchDevices
            // queries directly.
            fileDeviceIPs = new System.Collections.Generic.Dictionary<System.Net.IPAddress, bool>();
            // Filled only by status parsing and never cleared here, so saving presets covers every
            // device that has reported a scene since this instance was built.
            sceneIndexes = new System.Collections.Generic.Dictionary<System.Net.IPAddress, int>();
            runDevices = new System.Collections.Generic.List<System.Net.IPAddress>();
            meterReceivers = new System.Collections.Generic.Dictionary<string, cOpen.GFigure.Models.IMeterReciver>();
            // Only configured at the end of the constructor. SearchDevices starts it, and its own
            // first tick stops it.
            searchTimer = new System.Windows.Threading.DispatcherTimer();
            presetComboBoxes = new System.Collections.Generic.List<cOpen.GFigure.Controls.UserComboBox>();
            microphones = new System.Collections.Generic.List<cOpen.GFigure.Controls.UserMicrophone>();
            deviceStatusControls = new System.Collections.Generic.List<cOpen.GFigure.Controls.UserDeviceStatus>();
            matrixLeds = new System.Collections.Generic.List<cOpen.GFigure.Controls.MatrixLed>();
            cameraControls = new System.Collections.Generic.Dictionary<string, System.Collections.Generic.List<cOpen.GFigure.Controls.ICameraBase>>();
            inputChannels = new System.Collections.Generic.List<UserRun.Models.ChanInput>();
            outputChannels = new System.Collections.Generic.List<UserRun.Models.ChanOutput>();
            userChans = new System.Collections.Generic.List<cOpen.GFigure.Controls.UserChan>();
            // InitEvents reads Application.Current.MainWindow as MainWindow, so the main window
            // must already be assigned when this constructor runs.
            InitEvents();
            // Builds the nine gain menu items. This must follow the creation of gainContextMenu
            // and pasteMenuItem above.
            InitContextMenu();

            layoutAnchorables = new System.Collections.Generic.Dictionary<cOpen.Theme.CDock.Layout.Enum_LayoutType, cOpen.Theme.CDock.Layout.LayoutAnchorable>();
            // 3000 ms is how long SearchDevices lets device replies arrive before SearchTimer_Tick
            // binds the controls and logs in.
            searchTimer.Interval = new System.TimeSpan(0, 0, 0, 0, 3000);
            searchTimer.Tick += SearchTimer_Tick;
        }

        /// <summary>
        /// 初始化增益右鍵菜單
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitContextMenu()
        {
            // Builds the shared gain menu in a fixed order: open the gain panel, copy, paste, then
            // six row, column and whole-mixer actions. Headers are application resources looked up
            // by key and turned into strings.
            System.Windows.Controls.MenuItem miTemp = new System.Windows.Controls.MenuItem();
            miTemp.Header = System.Windows.Application.Current.TryFindResource("2OD0a1nrea0yT5HlL0").ToString();
            gainContextMenu.Items.Add(miTemp);
            miTemp.Click += new System.Windows.RoutedEventHandler(SetGain_Click);

            System.Windows.Controls.MenuItem miCopy = new System.Windows.Controls.MenuItem();
            miCopy.Header = System.Windows.Application.Current.TryFindResource("xBZk3QmIBgnEJt8Zmw").ToString();
            gainContextMenu.Items.Add(miCopy);
            miCopy.Click += new System.Windows.RoutedEventHandler(CopyGain_Click);

            // The paste item is a field rather than a local, so ContextMenu_Opened can enable it
            // once a gain has been copied.
            pasteMenuItem.Header = System.Windows.Application.Current.TryFindResource("j0edm5FtqjEPNm9s9f").ToString();
            gainContextMenu.Items.Add(pasteMenuItem);
            // Starts disabled because copiedGain is null until CopyGain_Click runs. Nothing in
            // this class disables it again afterwards.
            pasteMenuItem.IsEnabled = false;
            pasteMenuItem.Click += new System.Windows.RoutedEventHandler(PasteGain_Click);

            System.Windows.Controls.MenuItem miMute = new System.Windows.Controls.MenuItem();
            miMute.Header = System.Windows.Application.Current.TryFindResource("5TO0gzYipw").ToString();
            gainContextMenu.Items.Add(miMute);
            // This item and the next switch the selected button's whole output row on and off.
            miMute.Click += new System.Windows.RoutedEventHandler(ToggleRowOn_Click);

            System.Windows.Controls.MenuItem miUnMute = new System.Windows.Controls.MenuItem();
            miUnMute.Header = System.Windows.Application.Current.TryFindResource("XHXgd746UZ").ToString();
            gainContextMenu.Items.Add(miUnMute);
            miUnMute.Click += new System.Windows.RoutedEventHandler(ToggleRowOff_Click);

            System.Windows.Controls.MenuItem miOutGroupMute = new System.Windows.Controls.MenuItem();
            miOutGroupMute.Header = System.Windows.Application.Current.TryFindResource("KvXgiZrods").ToString();
            gainContextMenu.Items.Add(miOutGroupMute);
            // This item and the next switch the whole column of the selected button's input on and
            // off.
            miOutGroupMute.Click += new System.Windows.RoutedEventHandler(ToggleColumnOn_Click);

            System.Windows.Controls.MenuItem miOutGroupUnMute = new System.Windows.Controls.MenuItem();
            miOutGroupUnMute.Header = System.Windows.Application.Current.TryFindResource("Xx4g1sK23Y").ToString();
            gainContextMenu.Items.Add(miOutGroupUnMute);
            miOutGroupUnMute.Click += new System.Windows.RoutedEventHandler(ToggleColumnOff_Click);

            System.Windows.Controls.MenuItem miInGroupMute = new System.Windows.Controls.MenuItem();
            miInGroupMute.Header = System.Windows.Application.Current.TryFindResource("uJQgY6D3U9").ToString();
            gainContextMenu.Items.Add(miInGroupMute);
            // Switches every cell of the selected module's mixer off.
            miInGroupMute.Click += new System.Windows.RoutedEventHandler(ToggleAllOff_Click);

            System.Windows.Controls.MenuItem miInGroupUnMute = new System.Windows.Controls.MenuItem();
            miInGroupUnMute.Header = System.Windows.Application.Current.TryFindResource("fFXg5bsGMj").ToString();
            gainContextMenu.Items.Add(miInGroupUnMute);
            // Resets every gain of the selected module's mixer through resetAllGainsValue.
            miInGroupUnMute.Click += new System.Windows.RoutedEventHandler(ResetAllGains_Click);
        }

        /// <summary>
        /// 重設所有增益
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResetAllGains_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Finds the mixer that GainMixer cached for the selected button.
            // CommonData.DicDSPModuleParam is keyed by ModuelID, and the inner DicDSPParams uses
            // the same ModuelID as its key. With no selection or no cached mixer, the click does
            // nothing.
            if (selectedGainButton!=null)
            {
                if (CommonData.DicDSPModuleParam.ContainsKey(selectedGainButton.ModuelID))
                {
                    var mParam = CommonData.DicDSPModuleParam[selectedGainButton.ModuelID];
                    if (mParam.DicDSPParams.ContainsKey(selectedGainButton.ModuelID))
                    {
                        // The entry is cast with as; GainMixer stores only MainMixer instances
                        // under this key.
                        var setParam = mParam.DicDSPParams[selectedGainButton.ModuelID] as cOpen.GFigure.Models.DSP.MainMixer;
                        setParam.resetAllGainsValue();
                    }
                }
            }
        }

        /// <summary>
        /// 全部關閉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ToggleAllOff_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same two-level lookup as ResetAllGains_Click. Passing false turns every cell of the
            // mixer off.
            if (selectedGainButton!=null)
            {
                if (CommonData.DicDSPModuleParam.ContainsKey(selectedGainButton.ModuelID))
                {
                    var mParam = CommonData.DicDSPModuleParam[selectedGainButton.ModuelID];
                    if (mParam.DicDSPParams.ContainsKey(selectedGainButton.ModuelID))
                    {
                        var setParam = mParam.DicDSPParams[selectedGainButton.ModuelID] as cOpen.GFigure.Models.DSP.MainMixer;
                        setParam.ToggleAll(false);
                    }
                }
            }
        }

        /// <summary>
        /// 整列關閉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ToggleColumnOff_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same lookup. The column is chosen by the button's 1-based InIndex, passed on
            // unchanged, and false switches it off.
            if (selectedGainButton!=null)
            {
                if (CommonData.DicDSPModuleParam.ContainsKey(selectedGainButton.ModuelID))
                {
                    var mParam = CommonData.DicDSPModuleParam[selectedGainButton.ModuelID];
                    if (mParam.DicDSPParams.ContainsKey(selectedGainButton.ModuelID))
                    {
                        var setParam = mParam.DicDSPParams[selectedGainButton.ModuelID] as cOpen.GFigure.Models.DSP.MainMixer;
                        setParam.ToggleColumn(selectedGainButton.InIndex, false);
                    }
                }
            }
        }

        /// <summary>
        /// 整列開啟
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ToggleColumnOn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same lookup and column choice as ToggleColumnOff_Click, but true switches the column
            // on.
            if (selectedGainButton!=null)
            {
                if (CommonData.DicDSPModuleParam.ContainsKey(selectedGainButton.ModuelID))
                {
                    var mParam = CommonData.DicDSPModuleParam[selectedGainButton.ModuelID];
                    if (mParam.DicDSPParams.ContainsKey(selectedGainButton.ModuelID))
                    {
                        var setParam = mParam.DicDSPParams[selectedGainButton.ModuelID] as cOpen.GFigure.Models.DSP.MainMixer;
                        setParam.ToggleColumn(selectedGainButton.InIndex,true);
                    }
                }
            }
        }

        /// <summary>
        /// 整行關閉
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ToggleRowOff_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Rows follow the output side: the button's 1-based OutIndex is passed on unchanged,
            // with false to switch the row off.
            if (selectedGainButton!=null)
            {
                if (CommonData.DicDSPModuleParam.ContainsKey(selectedGainButton.ModuelID))
                {
                    var mParam = CommonData.DicDSPModuleParam[selectedGainButton.ModuelID];
                    if (mParam.DicDSPParams.ContainsKey(selectedGainButton.ModuelID))
                    {
                        var setParam = mParam.DicDSPParams[selectedGainButton.ModuelID] as cOpen.GFigure.Models.DSP.MainMixer;
                        setParam.ToggleRow(selectedGainButton.OutIndex,false);
                    }
                }
            }
        }

        /// <summary>
        /// 整行開啟
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ToggleRowOn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Same lookup and row choice as ToggleRowOff_Click, but true switches the row on.
            if (selectedGainButton!=null)
            {
                if (CommonData.DicDSPModuleParam.ContainsKey(selectedGainButton.ModuelID))
                {
                    var mParam = CommonData.DicDSPModuleParam[selectedGainButton.ModuelID];
                    if (mParam.DicDSPParams.ContainsKey(selectedGainButton.ModuelID))
                    {
                        var setParam = mParam.DicDSPParams[selectedGainButton.ModuelID] as cOpen.GFigure.Models.DSP.MainMixer;
                        setParam.ToggleRow(selectedGainButton.OutIndex,true);
                    }
                }
            }
        }

        /// <summary>
        /// 貼上增益
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void PasteGain_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Writes the copied value into the selected button's NotifyValue<float> gain cell,
            // which BindGainButton set as its DataContext. The handlers that GainMixer attached to
            // that cell then carry the change to the device mixer in hundredths of a dB. The menu
            // item is enabled only after a copy, so copiedGain holds a boxed float here.
            if (selectedGainButton!=null)
            {
                (selectedGainButton.DataContext as cOpen.GFigure.Models.NotifyValue<float>).Value =(float)copiedGain;
            }
        }

        /// <summary>
        /// 複製增益
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CopyGain_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Stores the button's current gain as a boxed float. It stays available for pasting
            // into any gain button until another copy replaces it.
            if (selectedGainButton!=null)
            {
                copiedGain = (selectedGainButton.DataContext as cOpen.GFigure.Models.NotifyValue<float>).Value;
            }
        }

        /// <summary>
        /// 打開增益設定面板
        /// </summary>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetGain_Click(object sender,System.Windows.RoutedEventArgs e)
        {
            // Opens the gain panel popup for the selected button. Clearing the context menu's
            // PlacementTarget first detaches the menu from the button before the panel takes that
            // button as its own target.
            if (selectedGainButton==null)
            {
                return;
            }
            gainContextMenu.PlacementTarget = null;
            var main = System.Windows.Application.Current.MainWindow as MainWindow;
            // The panel and the button edit the same gain cell because they share one DataContext.
            main.menu_gainpanel.DataContext = selectedGainButton.DataContext;

            main.menu_gainpanel.PlacementTarget = selectedGainButton;
            main.menu_gainpanel.Placement = System.Windows.Controls.Primitives.PlacementMode.Bottom;
            // Opening raises GainPanel_Opened, which focuses the text box and keeps the button
            // highlighted.
            main.menu_gainpanel.IsOpen = true;
        }

        /// <summary>
        /// EventInit
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitEvents()
        {
            // DocOpened feeds LoadDocumentAsync. The gain panel and menu handlers below keep the
            // IsActive highlight of selectedGainButton in step with which popup is open.
            cOpen.Protocol.MsgManager.DocOpened+=new System.EventHandler<System.EventArgs>(MsgManager_DocOpened);

            var main = System.Windows.Application.Current.MainWindow as MainWindow;
            main.menu_gainpanel.Opened+=new System.Windows.RoutedEventHandler(GainPanel_Opened);

            main.menu_gainpanel.Closed+=new System.Windows.RoutedEventHandler(GainPanel_Closed);

            main.menu_gainpanel.IsVisibleChanged+=new System.Windows.DependencyPropertyChangedEventHandler(GainPanel_IsVisibleChanged);

            gainContextMenu.Opened+=new System.Windows.RoutedEventHandler(ContextMenu_Opened);

            gainContextMenu.Closed+=new System.Windows.RoutedEventHandler(ContextMenu_Closed);

            // These are static events, subscribed once per instance. Device info replies update
            // master and backup status, the save-preset button stores each device's scene, and an
            // offline notice marks status controls as disconnected.
            cOpen.Protocol.CommonMsgManager.DevicesGetted+=new System.EventHandler<cOpen.Protocol.NetEventArgs>(CommonMsgManager_DevicesGetted);
            cOpen.Protocol.CommonMsgManager.BtnSavePresetClicked+=new System.EventHandler<cOpen.Protocol.NetEventArgs>(CommonMsgManager_BtnSavePresetClicked);
            UserRun.Models.DevManager.CurrentDeviceOfflined+=new System.EventHandler<cOpen.Protocol.NetEventArgs>(DevManager_CurrentDeviceOfflined);
        }

        /// <summary>
        /// 右鍵菜單關閉
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ContextMenu_Closed(object sender,System.Windows.RoutedEventArgs e)
        {
            // If the menu closed because its first item opened the gain panel, the panel is
            // visible and the button stays highlighted until GainPanel_Closed clears it. Otherwise
            // the highlight set in GainButton_ContextMenuOpening is cleared now.
            var main = System.Windows.Application.Current.MainWindow as MainWindow;
            if (!main.menu_gainpanel.IsVisible)
            {
                if (selectedGainButton != null)
                {
                    selectedGainButton.IsActive = false;
                }
            }
        }

        /// <summary>
        /// 右鍵菜單打開
        /// </summary>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ContextMenu_Opened(object sender, System.Windows.RoutedEventArgs e)
        {
            // Enables paste once any gain has been copied. copiedGain is never reset to null, so
            // paste stays enabled from then on.
            if (copiedGain!=null)
            {
                pasteMenuItem.IsEnabled=true;
            }
        }

        /// <summary>
        /// 增益面板顯示狀態改變
        /// </summary>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GainPanel_IsVisibleChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            // When the panel hides, it is detached from its target button. The sender is cast to
            // ContextMenu, the type whose PlacementTarget and Placement the gain panel uses.
            if(!(bool)e.NewValue)
            {
                (sender as System.Windows.Controls.ContextMenu ).PlacementTarget=null;
            }
        }

        /// <summary>
        /// 增益面板關閉
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GainPanel_Closed(object sender,System.Windows.RoutedEventArgs e)
        {
            // Removes the highlight from whichever button the panel was opened for.
            if (selectedGainButton!=null)
            {
                selectedGainButton.IsActive = false;
            }
        }

        /// <summary>
        /// 增益面板打開
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GainPanel_Opened(object sender,System.Windows.RoutedEventArgs e)
        {
            // Focuses the gain text box so a value can be typed straight away, then highlights the
            // button being edited.
            var main = System.Windows.Application.Current.MainWindow as MainWindow;
            main.tbox_gain.Focus();
            if (selectedGainButton != null)
            {
                selectedGainButton.IsActive = true;
            }
        }

        /// <summary>
        /// AddLayout
        /// </summary>
        /// <param name="layoutType"></param>
        /// <param name="layout"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddLayouts(cOpen.Theme.CDock.Layout.Enum_LayoutType layoutType,cOpen.Theme.CDock.Layout.LayoutAnchorable layout)
        {

            // The first registration for each layout type wins. A later call with the same type is
            // ignored rather than replacing the entry.
            if (!layoutAnchorables.ContainsKey(layoutType))
            {
                layoutAnchorables.Add(layoutType, layout);
            }
        }

        /// <summary>
        /// AddSystemDiagramDoc
        /// </summary>
        /// <param name="title"></param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public cOpen.Theme.CDock.Layout.LayoutDocument AddSystemDiagramDoc(string title)
        {
            // Creates one fixed tab for each window in the loaded document. The tab cannot be
            // closed or floated, and its content is a new DrawingHost with a fresh ID from
            // NewGuid16. The tab is added to both ListDoc and DocPane, so DocPane must be assigned
            // before any document is loaded. No Closed handler is attached here; LoadDocumentAsync
            // disposes these hosts when the next document replaces them.
            cOpen.Theme.CDock.Layout.LayoutDocument t = new cOpen.Theme.CDock.Layout.LayoutDocument();
            t.Title = title;
            t.CanClose = false;
            t.CanFloat = false;
           DrawingHost host = 
                new DrawingHost(cOpen.GFigure.Enum_ComponentType.DEVICE, cOpen.Common.Lib.NewGuid16());
            host.Margin = new System.Windows.Thickness(0, 55, 0, 0);
            t.Content = host;
            t.LayoutType = cOpen.Theme.CDock.Layout.Enum_LayoutType.SYSTEM;
            // Activating the tab makes its host the current one and resets the level displays; see
            // Document_IsActiveChanged.
            t.IsActiveChanged += new System.EventHandler(this.Document_IsActiveChanged);
            ListDoc.Add(t);
            DocPane.Children.Add(t);

            return t;
 
        }

        /// <summary>
        /// Marks a tab as DEVICE type and wires the same activation handler plus Document_Closed,
        /// so closing the tab disposes its DrawingHost.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InitDeviceDoc(cOpen.Theme.CDock.Layout.LayoutDocument t)
        {
            t.LayoutType = cOpen.Theme.CDock.Layout.Enum_LayoutType.DEVICE;
            t.IsActiveChanged += new System.EventHandler(this.Document_IsActiveChanged);
            t.Closed+=new System.EventHandler(Document_Closed);
        }

        /// <summary>
        /// 文檔關閉時釋放畫面
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Document_Closed(object sender, System.EventArgs e)
        {
            // Disposes the tab's DrawingHost after the tab has closed.
            var te = sender as cOpen.Theme.CDock.Layout.LayoutDocument;
            if (te != null)
            {
                (te.Content as DrawingHost).Dispose();
            }
        }

        /// <summary>
        /// 文檔啟用狀態改變
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Document_IsActiveChanged(object sender, System.EventArgs c)
        {
            // Reacts only to activation. Activating the host that is already current returns
            // early, so level resets happen only when the current host changes.
            var t = sender as cOpen.Theme.CDock.Layout.LayoutDocument;
            if (t != null)
            {
                var temp = t.Content as DrawingHost;
                if (t.IsActive)
                {
                    if (CommonData.MCurrentDrawingHost != null)
                    {
                        if(CommonData.MCurrentDrawingHost.ID==temp.ID)
                        {
                            return ;
                        }
                    }
                    // Every UserChan and UserLevel on the newly shown canvas gets the fixed value
                    // -7200 pushed through its device's MsgManager. DicMsgManager is indexed
                    // directly and relies on initParams having created an entry for that IP during
                    // BindControls. A null IPAddr maps to 0.0.0.0.
                    foreach (var tempChild in temp.DrawingControl.Children)
                    {
                        var control = tempChild as cOpen.GFigure.ControlBase;
                        if (control != null)
                        {
                            switch (control.ControlType)
                            {
                                case cOpen.GFigure.ControlType.UserChan:
                                    cOpen.GFigure.Controls.UserChan uc = control as cOpen.GFigure.Controls.UserChan;
                                    var ip3 = System.Net.IPAddress.Parse(uc.IPAddr??"0.0.0.0");
                                    cOpen.Protocol.HelperCollection.DicMsgManager[ip3].NotifyLevelReportedByVal(-7200);

                                    break;
                                case cOpen.GFigure.ControlType.UserLevel:
                                    cOpen.GFigure.Controls.UserLevel ul = control as cOpen.GFigure.Controls.UserLevel;
                                    var ip5 = System.Net.IPAddress.Parse(ul.IPAddr??"0.0.0.0");
                                    cOpen.Protocol.HelperCollection.DicMsgManager[ip5].NotifyLevelReportedByVal(-7200);
                                    break;
                            }
                        }
                    }
                    // Set last, after the resets, so that CommonData.MCurrentDrawingHost names
                    // this host. The skip-button and group-lock handlers use it to decide which
                    // canvas they affect.
                    CommonData.SetCurrentDrawingHost(temp);
                }
            }
        }

        /// <summary>
        /// 設定所有控件是否可用
        /// </summary>
        /// <param name="isEnabled"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetControlsEnabled(bool isEnabled)
        {
            // Walks every tab's canvas and sets IsEnabled on each ControlBase child, leaving other
            // children as they are. LoadDocumentAsync calls it with true after a load.
            foreach (var doc in this.ListDoc)
            {
                var dHost = doc.Content as DrawingHost;
                if (dHost.DrawingControl != null)
                {
                    foreach (var temp in dHost.DrawingControl.Children)
                    {
                        if (temp is cOpen.GFigure.ControlBase)
                        {
                            (temp as cOpen.GFigure.ControlBase).IsEnabled = isEnabled;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 收到開檔訊息
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private async void MsgManager_DocOpened(object sender,System.EventArgs e)
        {
            // This is async void because it is an event handler, so an exception from the awaited
            // load is raised on the dispatcher context rather than to the code that raised the
            // event. LoadDocumentAsync parses the sender's text as the document.
            await LoadDocumentAsync(sender);
        }

        /// <summary>
        /// 儲存所有設備的當前場景
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CommonMsgManager_BtnSavePresetClicked(object sender,cOpen.Protocol.NetEventArgs e)
        {
            // Saves, for each device, the scene it last reported as current. Devices that never
            // sent a status report are not in sceneIndexes and are skipped. The third argument is
            // string.Empty.
            foreach (var item in sceneIndexes.Keys)
            {
                cOpen.Protocol.CmdManager.SaveSence(item,sceneIndexes[item],string.Empty);
            }
        }

        /// <summary>
        /// 收到設備信息，更新主備狀態
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CommonMsgManager_DevicesGetted(object sender,cOpen.Protocol.NetEventArgs e)
        {
            // Ignores events without a payload, then builds a Device from the devInfo. Only the
            // three product types checked below have master and backup status; replies from other
            // products change nothing.
            if (e.obj == null)
            {
                return;
            }
            var h = (cOpen.Protocol.DataStructs.devInfo)e.obj;
            UserRun.Models.Device device = new UserRun.Models.Device(h);
            if (device.DeviceType != cOpen.Protocol.Enum_ProductType.pro_uma && device.DeviceType != cOpen.Protocol.Enum_ProductType.pro_uma32d
                &&device.DeviceType!=cOpen.Protocol.Enum_ProductType.mdp_108d)
            {
                return;
            }
            // A master device marks its matching status controls as Host, and any other device
            // marks them as Backup. A control is shown as running only if DevManager already lists
            // the IP as online; otherwise it shows DisConnect. Controls with an empty IPAddr are
            // skipped.
            if (device.dev_master)
            {
                foreach (var tempDeviceInfo in deviceStatusControls.Where(p =>!string.IsNullOrEmpty(p.IPAddr)&& p.IPAddr.Equals(device.IPAddr.ToString())))
                {
                    tempDeviceInfo.UserDeviceHB = cOpen.GFigure.Enum_UserDeviceHB.Host;
                    if (UserRun.Models.DevManager.OnlinedDevices.ContainsKey(device.IPAddr))
                    {
                        tempDeviceInfo.DeviceStatus = cOpen.GFigure.Enum_UserDeviceStatus.HostRunning;
                    }
                    else
                    {
                        tempDeviceInfo.DeviceStatus=cOpen.GFigure.Enum_UserDeviceStatus.DisConnect;
                    }
                }
            }
            else
            {
                foreach (var tempDeviceInfo in deviceStatusControls.Where(p => !string.IsNullOrEmpty(p.IPAddr)&&p.IPAddr.Equals(device.IPAddr.ToString())))
                {
                    tempDeviceInfo.UserDeviceHB = cOpen.GFigure.Enum_UserDeviceHB.Backup;
                    if (UserRun.Models.DevManager.OnlinedDevices.ContainsKey(device.IPAddr))
                    {
                        tempDeviceInfo.DeviceStatus = cOpen.GFigure.Enum_UserDeviceStatus.BackupRunning;
                    }
                    else
                    {
                        tempDeviceInfo.DeviceStatus = cOpen.GFigure.Enum_UserDeviceStatus.DisConnect;
                    }
                }
            }
        }

        /// <summary>
        /// 設備離線
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void DevManager_CurrentDeviceOfflined(object sender,cOpen.Protocol.NetEventArgs e)
        {
            // Status controls are matched by IP text. Each update is passed to the UI thread with
            // a synchronous Invoke, while the Where enumeration itself runs on whichever thread
            // raised the event.
            foreach (var item in deviceStatusControls.Where(p =>p.IPAddr.Equals(e.IP.ToString())))
            {
                System.Windows.Application.Current.Dispatcher.Invoke((System.Action)(() =>
                {
                    item.DeviceStatus = cOpen.GFigure.Enum_UserDeviceStatus.DisConnect;
                }));
            }
        }

        /// <summary>
        /// OpenJsonFile
        /// </summary>
        /// <param name="fileName"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void OpenJsonFile(string fileName)
        {
            // A missing file is ignored without any message. Content that IsBase64 recognizes is
            // decompressed with ZipHelper first, so both compressed and plain documents load. The
            // resulting text is handed to MsgManager.Notify_DocOpened rather than loaded here.
            if (System.IO.File.Exists(fileName))
            {
                var jsonContent = System.IO.File.ReadAllText(fileName);
                if (cOpen.Common.Lib.IsBase64(jsonContent))
                {
                    jsonContent = cOpen.Common.ZipHelper.Decompress(jsonContent);
                }
                cOpen.Protocol.MsgManager.Notify_DocOpened(jsonContent);
            }
        }
		
		/// <summary>
        /// 打開json文件
        /// </summary>
        /// <param name="sender"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private async System.Threading.Tasks.Task LoadDocumentAsync(object sender)
        {
            // Runs the whole rebuild on the UI dispatcher at Render priority and awaits that
            // operation, because the rebuild creates and removes WPF elements. The text must be a
            // JSON object with a Window array, and each entry becomes one tab.
            await System.Windows.Application.Current.Dispatcher.BeginInvoke(new System.Action(() =>
            {
                //準備json數據
                if (sender!=null)
                {
                    // JObject.Parse throws on text that is not a JSON object; it does not return
                    // null.
                    var jcontent = Newtonsoft.Json.Linq.JObject.Parse(sender.ToString());
                    if (jcontent != null)
                    {
                        // Old tabs are removed and their hosts disposed before new ones are built.
                        // The IP registry is emptied so that only devices named by the new file
                        // are queried. presetComboBoxes is reset just below; the status,
                        // microphone, LED and channel registries are reset in BindControls.
                        DocPane.Children.Clear();
                        foreach (var oldDoc in ListDoc)
                        {
                            var oldHost = oldDoc.Content as DrawingHost;
                            if (oldHost != null)
                            {
                                oldHost.Dispose();
                            }
                        }
                        ListDoc.Clear();
                        fileDeviceIPs.Clear();

                        // Each element of the Window array describes one tab: title, ctrls, and
                        // optional width, height, scale and back_color.
                        System.Collections.Generic.IEnumerable<Newtonsoft.Json.Linq.JToken> winInfos =
                            jcontent["Window"].Select(x => x);

                        System.Collections.Generic.IEnumerable<Newtonsoft.Json.Linq.JToken> systemDgs = null;

                        presetComboBoxes.Clear();
                        foreach (var winInfo in winInfos)
                        {
                            cOpen.Theme.CDock.Layout.LayoutDocument layout = null;
                            // A window without a title gets the tab title UNKNOWN.
                            layout = AddSystemDiagramDoc(winInfo["title"] == null ? "UNKNOWN" : winInfo["title"].ToString());

                            // ctrls must be present. Select is lazy, so its tokens are read only
                            // when LoadControls enumerates them.
                            systemDgs = (winInfo["ctrls"]).Select((ctrls) => ctrls);
                            var drawingHost = layout.Content as DrawingHost;
                            if (winInfo["width"] != null)
                            {
                                //畫面初始設為螢幕解析度 - 3 (避免出现AutoHide分组预览显示窗体)
                                drawingHost.DrawingControl.DisplayPageWidth = double.Parse(winInfo["width"].ToString()) - 3;
                            }
                            if (winInfo["height"] != null)
                            {
                                //畫面初始設為螢幕高度 - 3 (避免出現自動隱藏組出現)
                                drawingHost.DrawingControl.DisplayPageHeight = double.Parse(winInfo["height"].ToString()) - 3;
                            }
                            if (winInfo["scale"] != null)
                            {
                                // scale is stored as the integer value of Enum_ScreenScale.
                                drawingHost.DrawingControl.ScreenScale= (Enum_ScreenScale)int.Parse(winInfo["scale"].ToString());
                            }
                            if (winInfo["back_color"] != null && !string.IsNullOrEmpty(winInfo["back_color"].ToString()))
                            {
                                // back_color may be any string BrushConverter accepts, such as a
                                // hex ARGB value or a named color. A missing or empty value keeps
                                // the default background.
                                var bc = new System.Windows.Media.BrushConverter();
                                drawingHost.DrawingControl.Bkground = (System.Windows.Media.Brush)bc.ConvertFromString(winInfo["back_color"].ToString());
                            }
                            // LoadControls also registers each control's device IPs in
                            // fileDeviceIPs, which is why that registry was cleared first. The
                            // winInfos argument is passed for every window.
                            this.LoadControls(systemDgs,drawingHost, winInfos);
                        }

                        // This shares the same dictionary instance rather than a copy, so the next
                        // load's Clear also empties CommonData.mListIPAddrs.
                        CommonData.mListIPAddrs = fileDeviceIPs;

                        // Enables every control, then starts the device search whose timer will
                        // later bind the controls and log in.
                        this.SetControlsEnabled(true);
                        this.SearchDevices();
                    }
                }
            }), System.Windows.Threading.DispatcherPriority.Render);
        }
		
        /// <summary>
        /// 依json數據建立控件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void LoadControls(System.Collections.Generic.IEnumerable<Newtonsoft.Json.Linq.JToken> ctrls, DrawingHost drawingHost, System.Collections.Generic.IEnumerable<Newtonsoft.Json.Linq.JToken> winInfos)
        {
            // With a null ctrls list the canvas is left uninitialized. Otherwise each token's type
            // field must be a full type name found in a loaded assembly.
            if (ctrls == null)
            {
                return;
            }
            // Prepares the canvas before any control is added to it.
            drawingHost.DrawingControl.InitDrawing(true);
            //遍歷數據
            foreach (var item in ctrls)
            {
                // The type lookup asks every loaded assembly and takes the first match, so the
                // control's assembly must already be loaded.
                string cName = (item)["type"].ToString();

                //獲取控件類型
                Type ts = System.AppDomain.CurrentDomain.GetAssemblies().Select(x => x.GetType(cName)).FirstOrDefault(x => x != null);
                // An unknown type ends loading for this window: the remaining controls are not
                // added and the ActionManager clear at the end is skipped. Other windows still
                // load.
                if (ts == null)
                {
                    return;
                }
                bool IsReplacedBushImg = false;
                bool IsReplacedBushPressImg = false;
                // Image backgrounds are blanked in the JSON before deserialization and restored
                // afterwards from the control's image properties. A back value containing
                // BrushImg, or a ThumbBackGround.BrushImg value containing it, sets
                // IsReplacedBushImg. A ThumbBackGroundDouble.BrushImg value containing it sets
                // IsReplacedBushPressImg.
                if (item["back"] != null)
                {
                    if (item["back"].ToString().Contains("BrushImg"))
                    {
                        item["back"] = "";
                        IsReplacedBushImg = true;
                    }
                }
                if (item["ThumbBackGround"] != null)
                {
                    if (item["ThumbBackGround"]["BrushImg"] != null)
                    {
                        if (item["ThumbBackGround"]["BrushImg"].ToString().Contains("BrushImg"))
                        {
                            item["ThumbBackGround"]["BrushImg"] = "";
                            IsReplacedBushImg = true;
                        }
                    }

                }
                if (item["ThumbBackGroundDouble"] != null)
                {
                    if (item["ThumbBackGroundDouble"]["BrushImg"] != null)
                    {
                        if (item["ThumbBackGroundDouble"]["BrushImg"].ToString().Contains("BrushImg"))
                        {
                            item["ThumbBackGroundDouble"]["BrushImg"] = "";
                            IsReplacedBushPressImg = true;
                        }
                    }

                }
                //反序列化控件
                object control = null;
                // Deserializes the edited token into the resolved type; position and stacking
                // values come from the same JSON. A null result also ends loading for this window.
                control = Newtonsoft.Json.JsonConvert.DeserializeObject(item.ToString(), ts);
                if (control == null)
                {
                    return;
                }

                // Combo boxes get a style looked up in application resources by key.
                if (control is cOpen.GFigure.Controls.UserComboBox)
                {
                    (control as cOpen.GFigure.Controls.UserComboBox).Style = (System.Windows.Style)System.Windows.Application.Current.TryFindResource("4kDg7mZup3");
                }

                if (control is cOpen.GFigure.ControlBase)
                {
                    // The background blanked earlier is replaced by the brush built from the
                    // control's BgImage.
                    if (IsReplacedBushImg == true)
                    {
                        (control as cOpen.GFigure.ControlBase).BgColor = (control as cOpen.GFigure.ControlBase).BgImage.BushImage;
                    }
                }
                // Only these three control types take their thumb brush back from
                // ThumbBackGroudImage; for any other type the flag has no effect.
                if (IsReplacedBushPressImg == true)
                {
                    if (control is cOpen.GFigure.Controls.UserChan)
                    {
                        (control as cOpen.GFigure.Controls.UserChan).ThumbBackGroud = (control as cOpen.GFigure.Controls.UserChan).ThumbBackGroudImage.BushImage;
                    }
                    if (control is cOpen.GFigure.Controls.UserGain)
                    {
                        (control as cOpen.GFigure.Controls.UserGain).ThumbBackGroud = (control as cOpen.GFigure.Controls.UserGain).ThumbBackGroudImage.BushImage;
                    }
                    if (control is cOpen.GFigure.Controls.UserMixerGain)
                    {
                        (control as cOpen.GFigure.Controls.UserMixerGain).ThumbBackGroud = (control as cOpen.GFigure.Controls.UserMixerGain).ThumbBackGroudImage.BushImage;
                    }
                }

                //設置座標
                System.Windows.UIElement ct = (System.Windows.UIElement)control;
                // Canvas left and top come from Pt_X and Pt_Y, and stacking order from ZIndex.
                // Controls that are not IUserBase keep the default placement.
                if (control is cOpen.GFigure.Controls.IUserBase)
                {
                    System.Windows.Controls.Canvas.SetLeft(ct, (control as cOpen.GFigure.Controls.IUserBase).Pt_X);
                    System.Windows.Controls.Canvas.SetTop(ct, (control as cOpen.GFigure.Controls.IUserBase).Pt_Y);
                    System.Windows.Controls.Panel.SetZIndex(ct, (control as cOpen.GFigure.Controls.IUserBase).ZIndex);
                }

                // Edit labels are made read-only on this canvas.
                if (control is cOpen.GFigure.Controls.UserEditLabel)
                {
                    (control as cOpen.GFigure.Controls.UserEditLabel).IsReadOnly = true;
                }
                //加入畫面
                drawingHost.DrawingControl.Children.Add(ct);

                if (control is cOpen.GFigure.Controls.IDSPUserBase)
                {
                    cOpen.GFigure.Controls.IDSPUserBase dspControl = control as cOpen.GFigure.Controls.IDSPUserBase;
                    var tempIP = System.Net.IPAddress.Parse("0.0.0.0");
                    if (dspControl.IPAddr != "0.0.0.0" && System.Net.IPAddress.TryParse(dspControl.IPAddr, out tempIP))
                    {
                        lock (fileDeviceIPs)
                        {
                            if (!fileDeviceIPs.ContainsKey(tempIP))
                            {
                                fileDeviceIPs.Add(tempIP, false);
                            }
                        }
                        // Meter receivers are keyed by IP text and module ID joined with an
                        // underscore. The first control registered under a key keeps it; later
                        // controls with the same key are not stored.
                        if (control is cOpen.GFigure.Models.IMeterReciver)
                        {
                            var key = dspControl.IPAddr + "_" + dspControl.ModuelID;
                            if (!meterReceivers.ContainsKey(key))
                            {
                                meterReceivers.Add(key, control as cOpen.GFigure.Models.IMeterReciver);
                            }
                        }
                    }

                }
                // Camera controls are grouped by their camera address text, and several controls
                // may share one address. MsgManager_DevLoginRes and MsgManager_NotifyGetSence
                // check this map to decide whether to request camera parameters.
                if (control is cOpen.GFigure.Controls.ICameraBase)
                {
                    cOpen.GFigure.Controls.ICameraBase cameraControl = control as cOpen.GFigure.Controls.ICameraBase;
                    // A camera control without a camera address is not registered as a camera.
                    // Controls after it in the same window still load.
                    if (cameraControl.CameraIPAddr == null)
                    {
                        continue;
                    }

                    if (!cameraControls.ContainsKey(cameraControl.CameraIPAddr))
                    {
                        cameraControls.Add(cameraControl.CameraIPAddr, new System.Collections.Generic.List<cOpen.GFigure.Controls.ICameraBase>());
                    }
                    cameraControls[cameraControl.CameraIPAddr].Add(cameraControl);

                    // The camera address also joins the search list when it is a valid IP other
                    // than 0.0.0.0.
                    var cameraip = System.Net.IPAddress.Parse("0.0.0.0");
                    if (cameraControl.CameraIPAddr != "0.0.0.0" && System.Net.IPAddress.TryParse(cameraControl.CameraIPAddr, out cameraip))
                    {
                        lock (fileDeviceIPs)
                        {
                            if (!fileDeviceIPs.ContainsKey(cameraip))
                            {
                                fileDeviceIPs.Add(cameraip, false);
                            }
                        }
                    }
                }

                // Preset buttons register their device IP the same way DSP controls do.
                if (control is cOpen.GFigure.Controls.PresetButton)
                {
                    cOpen.GFigure.Controls.PresetButton presetButton = control as cOpen.GFigure.Controls.PresetButton;
                    var tempIP = System.Net.IPAddress.Parse("0.0.0.0");
                    if (presetButton.IPAddr != "0.0.0.0" && System.Net.IPAddress.TryParse(presetButton.IPAddr, out tempIP))
                    {
                        lock (fileDeviceIPs)
                        {
                            if (!fileDeviceIPs.ContainsKey(tempIP))
                            {
                                fileDeviceIPs.Add(tempIP, false);
                            }
                        }
                    }

                }
                // Kept so that AnalysisInfoStatus and AnalysisInfoStatusV1 can fill in preset
                // names for the combo's device.
                if (control is cOpen.GFigure.Controls.UserComboBox)
                {
                    this.presetComboBoxes.Add(control as cOpen.GFigure.Controls.UserComboBox);
                }
            }
            // Runs once all controls are on the canvas, clearing the drawing's ActionManager when
            // a drawing exists.
            if (drawingHost.DrawingControl.Drawing != null)
            {
                drawingHost.DrawingControl.Drawing.ActionManager.Clear();
            }
        }

        /// <summary>
        /// 搜索設備
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SearchDevices()
        {
            // Queued on the dispatcher, so it runs after the current work item. Clearing
            // SearchedDevices first means the found-device list holds only results from this
            // search. The broadcast search and the direct GetDeviceInfo requests both run while
            // the mask shows and the three-second timer counts down.
            System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
            {
                UserRun.Models.DevManager.SearchedDevices.Clear();
                cOpen.Protocol.CmdManager.SearchNetDevices();
                searchTimer.Start();
                // Showing the mask also turns MaskIsIndeterminate on through the property setter.
                MaskVisibility = System.Windows.Visibility.Visible;
                // Iterates the registry that LoadControls filled. Each IP from the file is asked
                // directly, in addition to the broadcast.
                foreach (var item in fileDeviceIPs.Keys)
                {
                   cOpen.Protocol.CmdManager.GetDeviceInfo(item);
                }
            }));
        }

        /// <summary>
        /// 搜索結束
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SearchTimer_Tick(object sender, System.EventArgs e)
        {
            // Stopped first so the timer fires once per search. Binding must come before login:
            // BindControls calls initParams, which creates the UDP helpers that LoginDevices
            // checks for and the message managers whose handlers receive the login replies.
            searchTimer.Stop();
            MaskVisibility = System.Windows.Visibility.Collapsed;
            BindControls();
            LoginDevices();
        }

        /// <summary>
        /// For each listed device, NICSelectHelper picks a local network interface and calls back
        /// with it. Only devices that already have a UDP helper, created by initParams during
        /// binding, are pointed at that local address, logged in and asked for all information; the
        /// others are skipped.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void LoginDevices()
        {
            //搜索本机IP,调用Login和查询信息
            foreach (var item in CommonData.DeviceListViewModel.DeviceList)
            {
                // Copied to a local so that each callback uses its own device.
                var device = item;
                cOpen.Protocol.NICSelectHelper nselect = new cOpen.Protocol.NICSelectHelper();
                nselect.StartSelect(device.IPAddr, selectedIP =>
                {
                    if(cOpen.Protocol.UDPCollection.DicUDPHelper.ContainsKey(device.IPAddr))
                    {
                        cOpen.Protocol.UDPCollection.DicUDPHelper[device.IPAddr].UdpSetLocalIP(selectedIP.Address);
                        cOpen.Protocol.CmdManager.LoginDev(device.IPAddr);
                        cOpen.Protocol.CmdManager.GetAllInfoV2(device.IPAddr);
                        // NotfyGetCmdInfoREQ is passed null here, while MsgManager_NotifyGetSence
                        // passes arguments that carry an IP.
                        cOpen.Protocol.CommonMsgManager.NotfyGetCmdInfoREQ(null);
                    }
                });
            }
        }

        /// <summary>
        /// 綁定畫面控件
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BindControls()
        {
            // These registries are rebuilt after every search, so they are cleared first. The
            // channel models themselves live in the per-device view models and are looked up
            // again.
            this.userChans.Clear();
            this.inputChannels.Clear();
            this.outputChannels.Clear();
            this.microphones.Clear();
            this.deviceStatusControls.Clear();
            this.matrixLeds.Clear();

            // Scratch lists for one tab, cleared for each tab below: the skip buttons used for the
            // initial page selection, and the controls with a SkipPageID used for linking skip
            // pages.
            var tempSkipButtons = new System.Collections.Generic.List<cOpen.GFigure.Controls.UserSkipButton>();
            var baseSkips=new System.Collections.Generic.List<cOpen.GFigure.ControlBase>();

            foreach (var doc in this.ListDoc)
            {
                var dHost = doc.Content as DrawingHost;
                // Group-lock membership is rebuilt from scratch for each tab.
                dHost.mGroupLockCheckBtns.Clear();
                if (dHost.DrawingControl != null)
                {
                    tempSkipButtons.Clear();
                    baseSkips.Clear();
                    foreach (var temp in dHost.DrawingControl.Children)
                    {
                        // A gain button is bound here; if it is also a ControlBase, the switch
                        // below handles it as well.
                        if (temp is cOpen.GFigure.Controls.EditCornerToggleButton)
                        {
                            BindGainButton(temp as cOpen.GFigure.Controls.EditCornerToggleButton);
                        }
                        if (temp is cOpen.GFigure.ControlBase)
                        {

                            switch ((temp as cOpen.GFigure.ControlBase).ControlType)
                            {
                                case cOpen.GFigure.ControlType.UserChan:
                                    cOpen.GFigure.Controls.UserChan uc = temp as cOpen.GFigure.Controls.UserChan;
                                    var ip = System.Net.IPAddress.Parse(uc.IPAddr??"0.0.0.0");
                                    initParams(ip);

                                    // For an input channel, when the device has a ParamManager and
                                    // InIndex is 1 or more, the shared ChanInput at InIndex - 1 is
                                    // used; InIndex 3 gives list entry 2. That model gets the copy
                                    // and paste menu and is recorded once in inputChannels.
                                    // Otherwise a new ChanInput that belongs to no device list is
                                    // bound.
                                    if (uc.ChanType == cOpen.GFigure.EnumInputType.INPUT)
                                    {
                                        UserRun.Models.ChanInput chanIn = new UserRun.Models.ChanInput();
                                        if (UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(System.Net.IPAddress.Parse(uc.IPAddr??"0.0.0.0")))
                                        {
                                            if (uc.InIndex >= 1)
                                            {
                                                chanIn = InputViewModel.InputModel(System.Net.IPAddress.Parse(uc.IPAddr??"0.0.0.0")).ChanInputList[uc.InIndex - 1];
                                                SetChanContextMenu(uc, chanIn.CopyChanelCmd, chanIn.PasteChanelCmd);
                                                if (!this.inputChannels.Contains(chanIn))
                                                {
                                                    this.inputChannels.Add(chanIn);
                                                }
                                            }
                                        }

                                        // These assignments apply to whichever model was chosen,
                                        // so a shared channel's ChanName becomes the control's
                                        // label. InIndex 0 gives ChanIndex -1.
                                        chanIn.DevIP = System.Net.IPAddress.Parse(uc.IPAddr??"0.0.0.0");
                                        chanIn.ChanIndex = uc.InIndex - 1;
                                        chanIn.LinkVisible=System.Windows.Visibility.Collapsed;
                                        chanIn.ChanName = uc.ChanName;
                                        uc.DataContext = chanIn;
                                        // Removing the handler before adding it keeps exactly one
                                        // subscription, because BindControls runs after every
                                        // search and reuses the same models.
                                        chanIn.GroupDataChanged -= InputGroupDataChanged;
                                        chanIn.GroupDataChanged += InputGroupDataChanged;
                                    }
                                    else
                                    {
                                        // Output channels follow the same rule with
                                        // OutputViewModel's list, still indexed by InIndex.
                                        UserRun.Models.ChanOutput chanOut = new UserRun.Models.ChanOutput();
                                        if (UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(System.Net.IPAddress.Parse(uc.IPAddr??"0.0.0.0")))
                                        {
                                            if (uc.InIndex >= 1)
                                            {
                                                chanOut = OutputViewModel.OutputModel(System.Net.IPAddress.Parse(uc.IPAddr??"0.0.0.0")).ChanOutputList[uc.InIndex - 1];
                                                SetChanContextMenu(uc, chanOut.CopyChanelCmd, chanOut.PasteChanelCmd);
                                                if (!this.outputChannels.Contains(chanOut))
                                                {
                                                    this.outputChannels.Add(chanOut);
                                                }
                                            }
                                        }
                                        chanOut.DevIP = System.Net.IPAddress.Parse(uc.IPAddr??"0.0.0.0");
                                        chanOut.ChanIndex = uc.InIndex - 1;
                                        chanOut.LinkVisible=System.Windows.Visibility.Collapsed;
                                        chanOut.ChanName = uc.ChanName;
                                        uc.DataContext = chanOut;
                                        chanOut.GroupDataChanged -= OutputGroupDataChanged;
                                        chanOut.GroupDataChanged += OutputGroupDataChanged;
                                    }

                                    // MsgManager_GroupSetted uses userChans to update group
                                    // backgrounds.
                                    this.userChans.Add(uc);

                                    // DicMsgManager has an entry for this IP because initParams
                                    // ran above. Removing before adding again keeps a single
                                    // GroupSetted subscription per device.
                                    cOpen.Protocol.HelperCollection.DicMsgManager[System.Net.IPAddress.Parse(uc.IPAddr??"0.0.0.0")].GroupSetted -= new System.EventHandler<cOpen.Protocol.NetEventArgs>(MsgManager_GroupSetted);
                                    cOpen.Protocol.HelperCollection.DicMsgManager[System.Net.IPAddress.Parse(uc.IPAddr??"0.0.0.0")].GroupSetted += new System.EventHandler<cOpen.Protocol.NetEventArgs>(MsgManager_GroupSetted);

                                    break;
                                case cOpen.GFigure.ControlType.UserGain:
                                    // UserGain is bound exactly like UserChan, including the
                                    // channel menu and the group handlers.
                                    cOpen.GFigure.Controls.UserGain ug = temp as cOpen.GFigure.Controls.UserGain;
                                    initParams(System.Net.IPAddress.Parse(ug.IPAddr??"0.0.0.0"));
                                    if (ug.ChanType == cOpen.GFigure.EnumInputType.INPUT)
                                    {
                                        UserRun.Models.ChanInput chanIn = new UserRun.Models.ChanInput();
                                        if (UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(System.Net.IPAddress.Parse(ug.IPAddr??"0.0.0.0")))
                                        {
                                            if (ug.InIndex >= 1)
                                            {
                                                chanIn = InputViewModel.InputModel(System.Net.IPAddress.Parse(ug.IPAddr??"0.0.0.0")).ChanInputList[ug.InIndex - 1];
                                                SetChanContextMenu(ug, chanIn.CopyChanelCmd, chanIn.PasteChanelCmd);
                                                if (!this.inputChannels.Contains(chanIn))
                                                {
                                                    this.inputChannels.Add(chanIn);
                                                }
                                            }
                                        }
                                        chanIn.DevIP = System.Net.IPAddress.Parse(ug.IPAddr??"0.0.0.0");
                                        chanIn.ChanIndex = ug.InIndex - 1;
                                        chanIn.LinkVisible=System.Windows.Visibility.Collapsed;
                                        chanIn.ChanName = ug.ChanName;
                                        ug.DataContext = chanIn;
                                        chanIn.GroupDataChanged -= InputGroupDataChanged;
                                        chanIn.GroupDataChanged += InputGroupDataChanged;
                                    }
                                    else
                                    {
                                        UserRun.Models.ChanOutput chanOut = new UserRun.Models.ChanOutput();
                                        if (UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(System.Net.IPAddress.Parse(ug.IPAddr??"0.0.0.0")))
                                        {
                                            if (ug.InIndex >= 1)
                                            {
                                                chanOut = OutputViewModel.OutputModel(System.Net.IPAddress.Parse(ug.IPAddr??"0.0.0.0")).ChanOutputList[ug.InIndex - 1];
                                                SetChanContextMenu(ug, chanOut.CopyChanelCmd, chanOut.PasteChanelCmd);
                                                if (!this.outputChannels.Contains(chanOut))
                                                {
                                                    this.outputChannels.Add(chanOut);
                                                }
                                            }
                                        }

                                        chanOut.DevIP = System.Net.IPAddress.Parse(ug.IPAddr??"0.0.0.0");
                                        chanOut.ChanIndex = ug.InIndex - 1;
                                        chanOut.LinkVisible=System.Windows.Visibility.Collapsed;
                                        chanOut.ChanName = ug.ChanName;
                                        ug.DataContext = chanOut;
                                        chanOut.GroupDataChanged -= OutputGroupDataChanged;
                                        chanOut.GroupDataChanged += OutputGroupDataChanged;
                                    }
                                    // Added through an as-cast to UserChan, so it takes part in
                                    // group background updates.
                                    this.userChans.Add(ug as cOpen.GFigure.Controls.UserChan);

                                    cOpen.Protocol.HelperCollection.DicMsgManager[System.Net.IPAddress.Parse(ug.IPAddr??"0.0.0.0")].GroupSetted -= new System.EventHandler<cOpen.Protocol.NetEventArgs>(MsgManager_GroupSetted);
                                    cOpen.Protocol.HelperCollection.DicMsgManager[System.Net.IPAddress.Parse(ug.IPAddr??"0.0.0.0")].GroupSetted += new System.EventHandler<cOpen.Protocol.NetEventArgs>(MsgManager_GroupSetted);

                                    break;
                                case cOpen.GFigure.ControlType.UserTextBox:
                                    // Text boxes bind to the same channel models but get no copy
                                    // and paste menu. They leave the model's name and link
                                    // visibility alone and are not added to userChans.
                                    cOpen.GFigure.Controls.UserTextBox utb = temp as cOpen.GFigure.Controls.UserTextBox;

                                    initParams(System.Net.IPAddress.Parse(utb.IPAddr??"0.0.0.0"));
                                    if (utb.ChanType == cOpen.GFigure.EnumInputType.INPUT)
                                    {
                                        UserRun.Models.ChanInput chanIn = new UserRun.Models.ChanInput();
                                        if (UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(System.Net.IPAddress.Parse(utb.IPAddr??"0.0.0.0")))
                                        {
                                            if (utb.InIndex >= 1)
                                            {
                                                chanIn = InputViewModel.InputModel(System.Net.IPAddress.Parse(utb.IPAddr??"0.0.0.0")).ChanInputList[utb.InIndex - 1];
                                                if (!this.inputChannels.Contains(chanIn))
                                                {
                                                    this.inputChannels.Add(chanIn);
                                                }
                                            }
                                        }
                                        chanIn.DevIP = System.Net.IPAddress.Parse(utb.IPAddr??"0.0.0.0");
                                        chanIn.ChanIndex = utb.InIndex - 1;
                                        utb.DataContext = chanIn;
                                        chanIn.GroupDataChanged -= InputGroupDataChanged;
                                        chanIn.GroupDataChanged += InputGroupDataChanged;
                                    }
                                    else
                                    {
                                        UserRun.Models.ChanOutput chanOut = new UserRun.Models.ChanOutput();
                                        if (UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(System.Net.IPAddress.Parse(utb.IPAddr??"0.0.0.0")))
                                        {
                                            if (utb.InIndex >= 1)
                                            {
                                                chanOut = OutputViewModel.OutputModel(System.Net.IPAddress.Parse(utb.IPAddr??"0.0.0.0")).ChanOutputList[utb.InIndex - 1];
                                                if (!this.outputChannels.Contains(chanOut))
                                                {
                                                    this.outputChannels.Add(chanOut);
                                                }

                                            }
                                        }
                                        chanOut.DevIP = System.Net.IPAddress.Parse(utb.IPAddr??"0.0.0.0");
                                        chanOut.ChanIndex = utb.InIndex - 1;
                                        utb.DataContext = chanOut;
                                        chanOut.GroupDataChanged -= OutputGroupDataChanged;
                                        chanOut.GroupDataChanged += OutputGroupDataChanged;
                                    }
                                    cOpen.Protocol.HelperCollection.DicMsgManager[System.Net.IPAddress.Parse(utb.IPAddr??"0.0.0.0")].GroupSetted -= new System.EventHandler<cOpen.Protocol.NetEventArgs>(MsgManager_GroupSetted);
                                    cOpen.Protocol.HelperCollection.DicMsgManager[System.Net.IPAddress.Parse(utb.IPAddr??"0.0.0.0")].GroupSetted += new System.EventHandler<cOpen.Protocol.NetEventArgs>(MsgManager_GroupSetted);

                                    break;
                                case cOpen.GFigure.ControlType.UserLevel:
                                    cOpen.GFigure.Controls.UserLevel ul = temp as cOpen.GFigure.Controls.UserLevel;
                                    // Every bind creates and starts a new UserLevelAlarm for the
                                    // level control.
                                    var ul2 = new UserLevelAlarm(ul);
                                    ul2.Start();
                                    var  ip3 = System.Net.IPAddress.Parse(ul.IPAddr??"0.0.0.0");
                                    initParams(ip3);
                                    if (ul.ChanType==cOpen.GFigure.EnumInputType.INPUT)
                                    {
                                        UserRun.Models.ChanInput chanIn = new UserRun.Models.ChanInput();
                                        if (UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(ip3))
                                        {
                                            if (ul.InIndex >= 1)
                                            {
                                                // Unlike the cases above, InIndex is also checked
                                                // against the list length, so InIndex 0 or an index
                                                // past the end falls back to a detached model. Level
                                                // controls are not added to userChans, and no
                                                // GroupSetted subscription is made for them.
                                                if(ul.InIndex<=InputViewModel.InputModel(ip3).ChanInputList.Count)
                                                {
                                                    chanIn = InputViewModel.InputModel(ip3).ChanInputList[ul.InIndex - 1];
                                                }
                                               
                                            }
                                        }
                                        chanIn.DevIP = ip3;
                                        chanIn.ChanIndex = ul.InIndex - 1;
                                        chanIn.LinkVisible=System.Windows.Visibility.Collapsed;
                                        chanIn.ChanName = ul.ChanName;
                                        ul.DataContext = chanIn;
                                        chanIn.GroupDataChanged -= InputGroupDataChanged;
                                        chanIn.GroupDataChanged += InputGroupDataChanged;
                                    }
                                    else
                                    {
                                        UserRun.Models.ChanOutput chanOut = new UserRun.Models.ChanOutput();
                                        if (UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(ip3))
                                        {
                                            if (ul.InIndex >= 1)
                                            {
                                                if (ul.InIndex <= OutputViewModel.OutputModel(ip3).ChanOutputList.Count)
                                                {
                                                    chanOut = OutputViewModel.OutputModel(ip3).ChanOutputList[ul.InIndex -1];
                                                }

                                            }
                                        }
                                        chanOut.DevIP = ip3;
                                        chanOut.ChanIndex = ul.InIndex - 1;
                                        chanOut.LinkVisible=System.Windows.Visibility.Collapsed;
                                        chanOut.ChanName = ul.ChanName;
                                        ul.DataContext = chanOut;
                                        chanOut.GroupDataChanged -= OutputGroupDataChanged;
                                        chanOut.GroupDataChanged += OutputGroupDataChanged;
                                    }

                                    break;
                                // Combo boxes only need protocol objects here; their preset data
                                // is filled in later by AnalysisInfoStatus.
                                case cOpen.GFigure.ControlType.UserCombobox:
                                    cOpen.GFigure.Controls.UserComboBox ucb = temp as cOpen.GFigure.Controls.UserComboBox;

                                    initParams(System.Net.IPAddress.Parse(ucb.IPAddr??"0.0.0.0"));

                                    break;
                                case cOpen.GFigure.ControlType.UserCameraTextBox:
                                    cOpen.GFigure.Controls.UserCameraTextBox ucame = temp as cOpen.GFigure.Controls.UserCameraTextBox;
                                    var ip4 = System.Net.IPAddress.Parse(ucame.IPAddr??"0.0.0.0");
                                    initParams(ip4);

                                    // Camera text boxes bind to the device's CameraSetting, or to
                                    // an empty CameraSetting while the device has no ParamManager.
                                    CameraSetting camPM = new CameraSetting();
                                    if (UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(ip4))
                                    {
                                        camPM = UserRun.Models.ParamManagerCollection.DicParamManager[ip4].CameraSetting;
                                    }
                                    ucame.DataContext = camPM;
                                    try
                                    {
                                        // The binding path and the allowed range both depend on
                                        // CameraInputType. The initial path is the
                                        // CloseUpPeakDetect one, so an input type not listed keeps
                                        // that path and the box's existing Min and Max.
                                        string tmpPath = "B5gWLGIZB7";
                                        switch (ucame.CameraInputType)
                                        {
                                            // Ranges differ by type: CloseUpPeakDetect allows 1 to
                                            // 5, NoPeakDetect 1 to 20, and the multi types start
                                            // at 0.
                                            case cOpen.GFigure.Controls.EnumCameraInputType.CloseUpPeakDetect:
                                                tmpPath = "B5gWLGIZB7";
                                                ucame.TextBoxExt.Min = 1;
                                                ucame.TextBoxExt.Max = 5;
                                                break;
                                            case cOpen.GFigure.Controls.EnumCameraInputType.CloseUpStable:
                                                tmpPath = "lqh6bh4Vt1";
                                                ucame.TextBoxExt.Min = 1;
                                                ucame.TextBoxExt.Max = 10;
                                                break;
                                            case cOpen.GFigure.Controls.EnumCameraInputType.HighStable:

                                                tmpPath = "qIG6ZYPkFt"; 
                                                ucame.TextBoxExt.Min = 1;
                                                ucame.TextBoxExt.Max = 10;
                                                break;
                                            case cOpen.GFigure.Controls.EnumCameraInputType.MultiPeakDetect:

                                                tmpPath = "szp63B2e9x"; 
                                                ucame.TextBoxExt.Min = 0;
                                                ucame.TextBoxExt.Max = 5;
                                                break;
                                            case cOpen.GFigure.Controls.EnumCameraInputType.HighMultiStable: 

                                                tmpPath = "OHZ6ATiq1I"; 
                                                ucame.TextBoxExt.Min = 0;
                                                ucame.TextBoxExt.Max = 10;
                                                break;
                                            case cOpen.GFigure.Controls.EnumCameraInputType.MidMultiStable: 

                                                tmpPath = "L2k6nb4Bhg"; 
                                                ucame.TextBoxExt.Min = 0;
                                                ucame.TextBoxExt.Max = 10;
                                                break;
                                            case cOpen.GFigure.Controls.EnumCameraInputType.LowMultiStable:

                                                tmpPath = "OammFY1HcA"; 
                                                ucame.TextBoxExt.Min = 0;
                                                ucame.TextBoxExt.Max = 10;
                                                break;
                                            case cOpen.GFigure.Controls.EnumCameraInputType.NoPeakDetect: 

                                                tmpPath = "sdhzQHQi7q"; 
                                                ucame.TextBoxExt.Min = 1;
                                                ucame.TextBoxExt.Max = 20;
                                                break;
                                        }

                                        // Two-way binding on DisText that writes back on every
                                        // change. The f format shows values in fixed point with
                                        // the culture's default number of decimals, for example 3
                                        // as 3.00 where that default is two. Any exception while
                                        // binding is swallowed, and the box stays unbound.
                                        System.Windows.Data.Binding binVal = new System.Windows.Data.Binding();
                                        binVal.Source = ucame.DataContext;
                                        binVal.Path = new System.Windows.PropertyPath(tmpPath);
                                        binVal.Mode = System.Windows.Data.BindingMode.TwoWay;
                                        binVal.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;
                                        binVal.StringFormat = "{0:f}";

                                        System.Windows.Data.BindingOperations.SetBinding(ucame.TextBoxExt, cOpen.GFigure.Controls.TextBoxExt.DisTextProperty, binVal);
                                    }
                                    catch (Exception)
                                    { }
                                    break;
                                case cOpen.GFigure.ControlType.UserCameraLed:
                                    cOpen.GFigure.Controls.UserCameraLed ucledCam = temp as cOpen.GFigure.Controls.UserCameraLed;
                                    var ip5 = System.Net.IPAddress.Parse(ucledCam.IPAddr??"0.0.0.0");
                                    initParams(ip5);
                                    // LED controls use the device's CameraSetting the same way.
                                    // Their path is chosen by LedType and by input or output side.
                                    CameraSetting ledPM = new CameraSetting();
                                    if (UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(ip5))
                                    {
                                        ledPM = UserRun.Models.ParamManagerCollection.DicParamManager[ip5].CameraSetting;
                                    }
                                    ucledCam.DataContext = ledPM;
                                    string ledBindPath = "FNJ6FjCXY9";  
                                    System.Windows.Data.Binding binIsOn = new System.Windows.Data.Binding();
                                    switch (ucledCam.LedType)
                                    {
                                        case cOpen.GFigure.CameraLedType.High:

                                            if (ucledCam.ChanType == cOpen.GFigure.EnumInputType.INPUT) {ledBindPath = "jNp6dj7gqm";  
                                            }
                                            else {ledBindPath = "F2P6yKomSk";  
                                            }
                                            break;
                                        case cOpen.GFigure.CameraLedType.Mid: 

                                            if (ucledCam.ChanType == cOpen.GFigure.EnumInputType.INPUT) {ledBindPath = "FLF61UKRqQ";  
                                            }
                                            else {ledBindPath = "TA963Pbikp";  
                                            }
                                            break;
                                        case cOpen.GFigure.CameraLedType.Low: 

                                            if (ucledCam.ChanType == cOpen.GFigure.EnumInputType.INPUT) {ledBindPath = "nk86yA1p7q";  
                                            }
                                            else {ledBindPath = "ptD6ebfVYL";  
                                            }
                                            break;
                                        case cOpen.GFigure.CameraLedType.Local: 

                                            if (ucledCam.ChanType == cOpen.GFigure.EnumInputType.INPUT) {ledBindPath = "MoI6DIcky1";  
                                            }
                                            else {ledBindPath = "tQw6wlu3Kc";  
                                            }
                                            break;
                                        case cOpen.GFigure.CameraLedType.MicChan:
                                            // MicChan LEDs bind to the microphone entry at InIndex
                                            // - 1. If that index is past the end of CameraMicList,
                                            // continue moves to the next canvas child, so this
                                            // control is neither bound nor checked for a
                                            // SkipPageID.
                                            if (ucledCam.InIndex - 1 >= ledPM.CameraMicList.Count)
                                            {
                                                continue;
                                            }

                                            ucledCam.DataContext = ledPM.CameraMicList[ucledCam.InIndex - 1];
                                            if (ucledCam.ChanType == cOpen.GFigure.EnumInputType.INPUT) {ledBindPath = "enz60PYiXm";  
                                            }
                                            else {ledBindPath = "YmI6ErWVkH";  
                                            }
                                            break;
                                    }
                                    // The source is whatever DataContext holds at this point: the
                                    // CameraSetting, or the microphone entry for MicChan.
                                    binIsOn.Source = ucledCam.DataContext;
                                    binIsOn.Path = new System.Windows.PropertyPath(ledBindPath);
                                    binIsOn.Mode = System.Windows.Data.BindingMode.TwoWay;
                                    binIsOn.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;

                                    System.Windows.Data.BindingOperations.SetBinding(ucledCam, cOpen.GFigure.Controls.UserCameraLed.IsOnProperty, binIsOn);

                                    break;
                                case cOpen.GFigure.ControlType.UserCameraCheckButton:
                                    cOpen.GFigure.Controls.UserCameraCheckButton checkCam = temp as cOpen.GFigure.Controls.UserCameraCheckButton;
                                    var ip6 = System.Net.IPAddress.Parse(checkCam.IPAddr??"0.0.0.0");
                                    initParams(ip6);

                                    // Check buttons bind IsChecked in the same way: to the
                                    // CameraSetting for All, or to a CameraMicList entry for
                                    // MicChan, with the same out-of-range skip.
                                    CameraSetting checkPM = new CameraSetting();
                                   if (UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(ip6))
                                   {
                                       checkPM = UserRun.Models.ParamManagerCollection.DicParamManager[ip6].CameraSetting;
                                   }
                                   checkCam.DataContext = checkPM;
                                   string checkBindPath = "uXz6bwecPI";  

                                   System.Windows.Data.Binding  binIsChecked = new System.Windows.Data.Binding();
                                   switch (checkCam.SwitchType)
                                   {
                                       case cOpen.GFigure.CameraSwitchType.All: 

                                           checkBindPath = "uXz6bwecPI";  
                                           break;
                                       case cOpen.GFigure.CameraSwitchType.MicChan:
                                           if (checkCam.InIndex - 1 >= checkPM.CameraMicList.Count)
                                           {
                                               continue;
                                           }

                                           checkCam.DataContext = checkPM.CameraMicList[checkCam.InIndex - 1];
                                           checkBindPath = "rtU64BPSxo";  
                                           break;
                                   }

                                   binIsChecked.Source = checkCam.DataContext;
                                   binIsChecked.Path = new System.Windows.PropertyPath(checkBindPath);
                                   binIsChecked.Mode = System.Windows.Data.BindingMode.TwoWay;
                                   binIsChecked.UpdateSourceTrigger = System.Windows.Data.UpdateSourceTrigger.PropertyChanged;

                                   System.Windows.Data.BindingOperations.SetBinding(checkCam, cOpen.GFigure.Controls.UserCameraCheckButton.IsCheckedProperty, binIsChecked);

                                    break;
                                case cOpen.GFigure.ControlType.UserCameraButton:
                                   cOpen.GFigure.Controls.UserCameraButton bCam = temp as cOpen.GFigure.Controls.UserCameraButton;
                                   var ip7 = System.Net.IPAddress.Parse(bCam.IPAddr??"0.0.0.0");
                                   initParams(ip7);

                                   CameraSetting bPM = new CameraSetting();
                                   if (UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(ip7))
                                   {
                                       bPM = UserRun.Models.ParamManagerCollection.DicParamManager[ip7].CameraSetting;
                                   }

                                   // Clicking a camera button saves that device's camera
                                   // parameters. Removing before adding keeps one handler across
                                   // rebinds.
                                   bCam.MouseLeftButtonDown -= new System.Windows.Input.MouseButtonEventHandler(CameraButton_MouseLeftButtonDown);
                                   bCam.MouseLeftButtonDown += new System.Windows.Input.MouseButtonEventHandler(CameraButton_MouseLeftButtonDown);

                                   break;
                                case cOpen.GFigure.ControlType.MatrixLed:
                                    cOpen.GFigure.Controls.MatrixLed uml = temp as cOpen.GFigure.Controls.MatrixLed;
                                    initParams(System.Net.IPAddress.Parse(uml.IPAddr??"0.0.0.0"));
                                    // Matrix LEDs are collected into matrixLeds after their
                                    // device's protocol objects are ensured.
                                    matrixLeds.Add(uml);
                                    break;
                                case cOpen.GFigure.ControlType.UserButton:
                                    initParams(System.Net.IPAddress.Parse("0.0.0.0"));
                                    break;
                                case cOpen.GFigure.ControlType.UserDeviceStatus:
                                    cOpen.GFigure.Controls.UserDeviceStatus deviceStats = temp as cOpen.GFigure.Controls.UserDeviceStatus;
                                    // Status is reset to DisConnect on every bind. It changes
                                    // again on login, device info and microphone info replies.
                                    deviceStats.DeviceStatus = cOpen.GFigure.Enum_UserDeviceStatus.DisConnect;
                                    initParams(System.Net.IPAddress.Parse(deviceStats.IPAddr??"0.0.0.0"));

                                    UserRun.Models.SystemSetting modelss = new UserRun.Models.SystemSetting();
                                    if (UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(System.Net.IPAddress.Parse(deviceStats.IPAddr??"0.0.0.0")))
                                    {
                                        modelss = SystemSettingViewModel.Model(System.Net.IPAddress.Parse(deviceStats.IPAddr??"0.0.0.0"));
                                    }
                                    // IsMuteOn binds two-way to Mute on the device's
                                    // SystemSetting, or on a detached SystemSetting when the
                                    // device has no ParamManager.
                                    deviceStats.SetBinding(cOpen.GFigure.Controls.UserDeviceStatus.IsMuteOnProperty, new System.Windows.Data.Binding("Mute") { Source = modelss, Mode = System.Windows.Data.BindingMode.TwoWay });

                                    deviceStatusControls.Add(deviceStats);

                                    break;
                                case cOpen.GFigure.ControlType.UserMicrophone:
                                    cOpen.GFigure.Controls.UserMicrophone userMicOn = temp as cOpen.GFigure.Controls.UserMicrophone;
                                    initParams(System.Net.IPAddress.Parse(userMicOn.IPAddr??"0.0.0.0"));

                                    microphones.Add(userMicOn);
                                    break;
                                case cOpen.GFigure.ControlType.UserCheckButton:
                                    cOpen.GFigure.Controls.UserCheckButton userCheckBtn = temp as cOpen.GFigure.Controls.UserCheckButton;

                                    // Buttons with a GroupName join the tab's group-lock list, so
                                    // checking one of them unchecks the others in the same group.
                                    if(!string.IsNullOrEmpty(userCheckBtn.GroupName))
                                    {
                                        dHost.mGroupLockCheckBtns.Add(userCheckBtn);
                                    }

                                    // A button not set up as a system command gets a default MUTE
                                    // command on channel 0 with InputType NONE. BindCheckButton
                                    // has no case for NONE, so such a button is left unbound.
                                    if (!userCheckBtn.IsSystemCmd)
                                    {
                                        userCheckBtn.SystemCmd.CMDType = cOpen.GFigure.EnumCMDType.MUTE;
                                        userCheckBtn.SystemCmd.ChanIndexVisible_In = System.Windows.Visibility.Visible;
                                        userCheckBtn.SystemCmd.ChanIndexVisible_Out = System.Windows.Visibility.Visible;
                                        userCheckBtn.SystemCmd.ChanIndex_In = 0;
                                        userCheckBtn.SystemCmd.ChanIndex_Out = 0;
                                        userCheckBtn.SystemCmd.ControlTypeVisible = System.Windows.Visibility.Visible;
                                        userCheckBtn.SystemCmd.InputType = cOpen.GFigure.EnumSystemCmdype.NONE;
                                    }

                                    // The device comes from SystemCmd.IPAddr, not from the
                                    // control's own IPAddr.
                                    initParams(System.Net.IPAddress.Parse(userCheckBtn.SystemCmd.IPAddr??"0.0.0.0"));

                                    BindCheckButton(userCheckBtn);

                                    break;
                                case cOpen.GFigure.ControlType.UserMixerGain:
                                    cOpen.GFigure.Controls.UserMixerGain uMixerG = temp as cOpen.GFigure.Controls.UserMixerGain;
                                    initParams(System.Net.IPAddress.Parse(uMixerG.IPAddr??"0.0.0.0"));
                                    try
                                    {
                                        // Mixer gain controls bind to the cell model from
                                        // BindMixerGain with 0-based input and output indices;
                                        // InIndex 2 and OutIndex 1 give 1 and 0. IPAddr is parsed
                                        // without a fallback, so a null address, like any other
                                        // failure here, leaves the control unbound.
                                        UserRun.Models.ChanMixer model = MainMixerViewModel.MixerModel(System.Net.IPAddress.Parse(uMixerG.IPAddr)).BindMixerGain(uMixerG.InIndex-1, uMixerG.OutIndex-1);
                                        model.Foreground = uMixerG.FgColor;
                                        uMixerG.DataContext = model;
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    break;
                                case cOpen.GFigure.ControlType.UserSkipButton:
                                    cOpen.GFigure.Controls.UserSkipButton userSkipBtn = temp as cOpen.GFigure.Controls.UserSkipButton;

                                    if (!string.IsNullOrEmpty(userSkipBtn.GroupName))
                                    {
                                        dHost.mGroupLockCheckBtns.Add(userSkipBtn);
                                    }

                                    // Checking a skip button shows the controls linked to its
                                    // SkipPageID, and unchecking it hides them.
                                    userSkipBtn.Checked += new System.Windows.RoutedEventHandler(SkipButton_Checked);
                                    userSkipBtn.UnChecked += new System.Windows.RoutedEventHandler(SkipButton_UnChecked);

                                    tempSkipButtons.Add(userSkipBtn);
                                    break;
                            }

                            // Any control with a SkipPageID is collected for the linking pass
                            // below, whichever case it matched.
                            if(!string.IsNullOrEmpty((temp as cOpen.GFigure.ControlBase).SkipPageID))
                            {
                                baseSkips.Add(temp as cOpen.GFigure.ControlBase);
                            }
                        }
                    }


                    //if SkipPage Set info
                    foreach (var temp1 in baseSkips.Where(p=>p is cOpen.GFigure.Controls.UserSkipPage).Select(p=>p as cOpen.GFigure.Controls.UserSkipPage))
                    {
                        // Each skip page passes its serial information to the check buttons and
                        // plain buttons on this tab that share its SkipPageID.
                        foreach (var temp2 in baseSkips.Where(p => p is cOpen.GFigure.Controls.UserCheckButton || p is cOpen.GFigure.Controls.UserButton))
                        {
                            if(temp2.SkipPageID.Equals(temp1.SkipPageID))
                            {
                                (temp2 as cOpen.GFigure.LabelControl).InitSerialInfo(temp1 as cOpen.GFigure.Controls.ISerialInfo);
                            }
                        }
                    }

                    // Group-lock handlers are attached only after this tab's list is complete.
                    RegisterGroupLockButtons(dHost);
                    // With two or more skip buttons, the first in canvas order starts checked and
                    // its linked controls visible, and every other button's linked controls are
                    // hidden. Setting IsChecked can run the Checked and UnChecked handlers, which
                    // only act on the current host, so visibility is also set directly on this
                    // tab's canvas. A single skip button keeps its current state.
                    if (tempSkipButtons.Count > 1)
                    {
                        foreach (var temp in tempSkipButtons)
                        {
                            temp.IsChecked = false;
                        }
                        var tempfirst = tempSkipButtons.FirstOrDefault();
                        tempfirst.IsChecked = true;
                        foreach (var temp in tempSkipButtons)
                        {
                            if (temp.Equals(tempfirst))
                            {
                                if (dHost.DrawingControl.Children.Contains(temp))
                                {
                                    dHost.DrawingControl.GetRelateControlBase(temp.SkipPageID).ForEach(item => item.Visibility=System.Windows.Visibility.Visible);
                                }
                            }
                            else
                            {
                                if (dHost.DrawingControl.Children.Contains(temp))
                                {
                                    dHost.DrawingControl.GetRelateControlBase(temp.SkipPageID).ForEach(item => item.Visibility = System.Windows.Visibility.Hidden);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 綁定混音增益按鈕: the cell's gain of its module's mixer as DataContext, and the gain
        /// context menu
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BindGainButton(cOpen.GFigure.Controls.EditCornerToggleButton gainBtn)
        {
            // Protocol objects are ensured first because GainMixer reads the device's main mixer
            // model.
            initParams(System.Net.IPAddress.Parse(gainBtn.IPAddr ?? "0.0.0.0"));
            var gainMixer = GainMixer(gainBtn);
            // Binds only when both 1-based indices fall inside the mixer. OutIndex selects the
            // first dimension and InIndex the second, so OutIndex 2 and InIndex 3 bind MixGains[1,
            // 2]. Out-of-range buttons keep their DataContext but still get the menu.
            if (gainMixer != null && gainBtn.OutIndex >= 1 && gainBtn.OutIndex <= gainMixer.MixGains.GetLength(0) && gainBtn.InIndex >= 1 && gainBtn.InIndex <= gainMixer.MixGains.GetLength(1))
            {
                gainBtn.DataContext = gainMixer.MixGains[gainBtn.OutIndex - 1, gainBtn.InIndex - 1];
            }
            // Every gain button shares the single gainContextMenu. GainButton_ContextMenuOpening
            // records which button opened it, and removing before adding keeps one such handler
            // per button.
            gainBtn.ContextMenu = gainContextMenu;
            gainBtn.ContextMenuOpening -= GainButton_ContextMenuOpening;
            gainBtn.ContextMenuOpening += GainButton_ContextMenuOpening;
        }

        /// <summary>
        /// 增益按鈕右鍵菜單打開
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GainButton_ContextMenuOpening(object sender, System.Windows.Controls.ContextMenuEventArgs e)
        {
            // Runs before the menu shows, so the menu handlers act on this button. The highlight
            // set here is cleared by ContextMenu_Closed or GainPanel_Closed.
            selectedGainButton = sender as cOpen.GFigure.Controls.EditCornerToggleButton;
            selectedGainButton.IsActive = true;
        }

        /// <summary>
        /// The mixer of a gain button's module (CommonData.DicDSPModuleParam), made on first use
        /// from its device's main mixer and kept in step with it both ways: cell switches, and
        /// gains in dB against the device's hundredths of a dB. Null while the device has none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static cOpen.GFigure.Models.DSP.MainMixer GainMixer(cOpen.GFigure.Controls.EditCornerToggleButton gainBtn)
        {
            // Without a module ID there is no cache key, so the button stays unbound.
            if (gainBtn.ModuelID == null)
            {
                return null;
            }
            // Built once per module ID and cached in CommonData.DicDSPModuleParam. Later calls
            // with the same ID return the cached mixer, whichever device their button names.
            if (!CommonData.DicDSPModuleParam.ContainsKey(gainBtn.ModuelID))
            {
                var mixer = MainMixerViewModel.MixerModel(System.Net.IPAddress.Parse(gainBtn.IPAddr ?? "0.0.0.0"));
                // If the device's matrix is still null, nothing is cached, so a later bind tries
                // again.
                if (mixer.MixMatrix == null)
                {
                    return null;
                }
                // The constructor takes the input count and then the output count, and cells are
                // indexed [output, input] like the device matrix. A matrix of 4 outputs by 8
                // inputs gives MainMixer(8, 4).
                var gainMixer = new cOpen.GFigure.Models.DSP.MainMixer(mixer.MixMatrix.GetLength(1), mixer.MixMatrix.GetLength(0));
                for (int o = 0; o < mixer.MixMatrix.GetLength(0); o++)
                {
                    for (int i = 0; i < mixer.MixMatrix.GetLength(1); i++)
                    {
                        // Locals declared inside the loop give each lambda its own pair of cells.
                        // Lambdas that captured o and i would all see the loops' final values.
                        var isOn = mixer.MixMatrix[o, i];
                        var gain = mixer.InputGain[o, i];
                        var cellOn = gainMixer.MixMatrix[o, i];
                        var cellGain = gainMixer.MixGains[o, i];
                        cellOn.Value = isOn.Value;
                        // Device gains are in hundredths of a dB, so 350 becomes 3.5. Writing back
                        // multiplies by 100 and rounds with Math.Round's default
                        // round-half-to-even rule, so 2.125 gives 212.5 and then 212.
                        cellGain.Value = gain.Value / 100f;
                        // Four handlers keep both sides in step: switch changes and gain changes
                        // each flow in both directions.
                        isOn.PropertyChanged += (a, c) => cellOn.Value = isOn.Value;
                        cellOn.PropertyChanged += (a, c) => isOn.Value = cellOn.Value;
                        gain.PropertyChanged += (a, c) => cellGain.Value = gain.Value / 100f;
                        cellGain.PropertyChanged += (a, c) => gain.Value = (short)System.Math.Round(cellGain.Value * 100);
                    }
                }
                var moduleParam = new DSPModuleParam();
                // Stored under the same module ID at both levels, which is the two-level lookup
                // the menu handlers repeat.
                moduleParam.DicDSPParams.Add(gainBtn.ModuelID, gainMixer);
                CommonData.DicDSPModuleParam.Add(gainBtn.ModuelID, moduleParam);
            }
            return CommonData.DicDSPModuleParam[gainBtn.ModuelID].DicDSPParams[gainBtn.ModuelID] as cOpen.GFigure.Models.DSP.MainMixer;
        }

        /// <summary>
        /// 通道右鍵菜單: copy and paste of the channel's settings
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void SetChanContextMenu(cOpen.GFigure.Controls.UserChan userChan, System.Windows.Input.ICommand copyCmd, System.Windows.Input.ICommand pasteCmd)
        {
            // Each channel gets its own menu whose items run the channel model's copy and paste
            // commands. The headers are the resource objects themselves, not strings.
            var menu = new System.Windows.Controls.ContextMenu();
            menu.Items.Add(new System.Windows.Controls.MenuItem { Header = System.Windows.Application.Current.TryFindResource("CopyChannel"), Command = copyCmd });
            menu.Items.Add(new System.Windows.Controls.MenuItem { Header = System.Windows.Application.Current.TryFindResource("PasteChannel"), Command = pasteCmd });
            userChan.ContextMenu = menu;
        }

        /// <summary>
        /// UserCameraButton_MouseLeftButtonDown
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void CameraButton_MouseLeftButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            cOpen.GFigure.Controls.UserCameraButton bCam = sender as cOpen.GFigure.Controls.UserCameraButton;
            // Saves only when the device has a ParamManager. A null IPAddr looks up 0.0.0.0.
            var ip = System.Net.IPAddress.Parse(bCam.IPAddr??"0.0.0.0");
            if(UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(ip))
            {
                UserRun.Models.ParamManagerCollection.DicParamManager[ip].CameraSetting.SaveParams();
            }
        }

        /// <summary>
        /// 跳頁按鈕取消選中，隱藏關聯控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SkipButton_UnChecked(object sender, System.Windows.RoutedEventArgs e)
        {
            cOpen.GFigure.Controls.UserSkipButton userSkipBtn = sender as cOpen.GFigure.Controls.UserSkipButton;
            // Acts only when the button is on the current drawing host, and it hides controls
            // through that host's canvas.
            if (CommonData.MCurrentDrawingHost.DrawingControl.Children.Contains(userSkipBtn))
            {
                CommonData.MCurrentDrawingHost.DrawingControl.GetRelateControlBase(userSkipBtn.SkipPageID).ForEach(item => item.Visibility=System.Windows.Visibility.Hidden);
            }
        }

        /// <summary>
        /// 跳頁按鈕選中，顯示關聯控件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SkipButton_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            cOpen.GFigure.Controls.UserSkipButton userSkipBtn = sender as cOpen.GFigure.Controls.UserSkipButton;
            // Same current-host check as SkipButton_UnChecked, but it shows the linked controls.
            if (CommonData.MCurrentDrawingHost.DrawingControl.Children.Contains(userSkipBtn))
            {
                CommonData.MCurrentDrawingHost.DrawingControl.GetRelateControlBase(userSkipBtn.SkipPageID).ForEach( item => item.Visibility=System.Windows.Visibility.Visible);
            }

        }


        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void RegisterGroupLockButtons(DrawingHost h)
        {
            // Removing before adding keeps one Checked handler per button when BindControls runs
            // again.
            foreach (var item in h.mGroupLockCheckBtns)
            {
                item.Checked -= new System.Windows.RoutedEventHandler(GroupLockButton_Checked);
                item.Checked += new System.Windows.RoutedEventHandler(GroupLockButton_Checked);
            }
        }

        /// <summary>
        /// 同組按鈕互斥
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void GroupLockButton_Checked(object sender, System.Windows.RoutedEventArgs e)
        {
            // Senders that are not a UserCheckButton are ignored.
            var userCheckBtn = sender as cOpen.GFigure.Controls.UserCheckButton;
            if(userCheckBtn == null)
            {
                return;
            }

            // Searches the current drawing host's group-lock list, not the sender's own tab, for
            // buttons with the same GroupName. For each other member that is checked,
            // UnCheckedEvent is raised before IsChecked is cleared, so its UnChecked handlers run.
            // Unchecked members are simply set to false again.
            foreach (var item in CommonData.MCurrentDrawingHost.mGroupLockCheckBtns.Where(p=>p.GroupName == userCheckBtn.GroupName))
            {
                if (item != userCheckBtn)
                {
                    if (item.IsChecked)
                    {
                        item.RaiseEvent(new System.Windows.RoutedEventArgs(cOpen.GFigure.Controls.UserCheckButton.UnCheckedEvent));
                    }

                    item.IsChecked = false;
                }
            }
        }

        /// <summary>
        /// 群組設定後更新群組索引及背景
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MsgManager_GroupSetted(object sender, cOpen.Protocol.NetEventArgs e)
        {
            //account group index
            foreach (var inChan in this.inputChannels)
            {
                // Only channels of the reporting device are recalculated. InputGroupDataChanged
                // and OutputGroupDataChanged use these group indexes.
                if (e.IP.Equals(inChan.DevIP))
                {
                    CalcGroupIndex(inChan);
                }
            }
            foreach (var outChan in this.outputChannels)
            {
                if (e.IP.Equals(outChan.DevIP))
                {
                    CalcGroupIndex(outChan);
                }
            }

            //set group img
            foreach (var ucChan in this.userChans.Where(a => a.ChanType == cOpen.GFigure.EnumInputType.INPUT))
            {
                // Input and output controls read different group tables, hence the two separate
                // passes.
                if (e.IP.ToString().Equals(ucChan.IPAddr))
                {
                    SetUserChanGroupImg(ucChan,e.IP);
                }
            }
            foreach (var ucChan in this.userChans.Where(a => a.ChanType == cOpen.GFigure.EnumInputType.OUTPUT))
            {
                if (e.IP.ToString().Equals(ucChan.IPAddr))
                {
                    SetUserChanGroupImgOut(ucChan, e.IP);
                }
            }
        }

        /// <summary>
        /// 計算input群組索引
        /// </summary>
        /// <param name="chanIn"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CalcGroupIndex(UserRun.Models.ChanInput chanIn)
        {
            // Finds the first group whose bitmask contains this channel and stores -1 when none
            // does. When the search lookup yields null, the old GroupIndex is kept.
            int Index = -1;
            var device = UserRun.Models.DevManager.SearchedDevices[chanIn.DevIP];
            if (device == null)
            {
                return;
            }
            for (int i = 0; i < UserRun.Models.ParamManagerCollection.DicParamManager[chanIn.DevIP].TagSetup.group.input_group.Length; i++)
            {
                // Devices with more than 32 localrx plus danterx use two 32-bit words per group:
                // word 2i covers channels 0 to 31 and word 2i+1 covers channels 32 to 63. Channel
                // 40 in group 3 reads bit 8 of word 7. The search stops once the word index passes
                // the table length, so a 16-word table holds 8 such groups.
                if (device.localrx + device.danterx > 32)
                {
                    var bitIndex = i * 2;
                    if (chanIn.ChanIndex >= 32)
                    {
                        bitIndex = bitIndex + 1;
                    }

                    if (bitIndex >= UserRun.Models.ParamManagerCollection.DicParamManager[chanIn.DevIP].TagSetup.group.input_group.Length)
                    {
                        break;
                    }

                    if (cOpen.Common.MyConvert.UintGetBitValue(UserRun.Models.ParamManagerCollection.DicParamManager[chanIn.DevIP].TagSetup.group.input_group[bitIndex], (chanIn.ChanIndex % 32)))
                    {
                        Index = i;
                        break;
                    }
                }
                else
                {
                    // With 32 or fewer, word i is group i, and the channel's bit is ChanIndex mod
                    // 32.
                    if (cOpen.Common.MyConvert.UintGetBitValue(UserRun.Models.ParamManagerCollection.DicParamManager[chanIn.DevIP].TagSetup.group.input_group[i], (chanIn.ChanIndex % 32)))
                    {
                        Index = i;
                        break;
                    }
                }

            }
            if (chanIn != null)
            {
                chanIn.GroupIndex = Index;
            }
        }

        /// <summary>
        /// 計算Output群組索引
        /// </summary>
        /// <param name="chanOut"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CalcGroupIndex(UserRun.Models.ChanOutput chanOut)
        {
            // Same search over output_group. The choice of layout still uses localrx plus danterx.
            int Index = -1;
            var device = UserRun.Models.DevManager.SearchedDevices[chanOut.DevIP];
            if (device == null)
            {
                return;
            }
            for (int i = 0; i < UserRun.Models.ParamManagerCollection.DicParamManager[chanOut.DevIP].TagSetup.group.output_group.Length; i++)
            {
                if (device.localrx + device.danterx > 32)
                {
                    var bitIndex = i*2;
                    if (chanOut.ChanIndex >= 32)
                    {
                        bitIndex = bitIndex + 1;
                    }

                    if (bitIndex >= UserRun.Models.ParamManagerCollection.DicParamManager[chanOut.DevIP].TagSetup.group.output_group.Length)
                    {
                        break;
                    }
                    if (cOpen.Common.MyConvert.UintGetBitValue(UserRun.Models.ParamManagerCollection.DicParamManager[chanOut.DevIP].TagSetup.group.output_group[bitIndex], (chanOut.ChanIndex % 32)))
                    {
                        Index = i;
                        break;
                    }
                }
                else
                {
                    if (cOpen.Common.MyConvert.UintGetBitValue(UserRun.Models.ParamManagerCollection.DicParamManager[chanOut.DevIP].TagSetup.group.output_group[i], (chanOut.ChanIndex % 32)))
                    {
                        Index = i;
                        break;
                    }
                }
            }
            if (chanOut != null)
            {
                chanOut.GroupIndex = Index;
            }
        }

        /// <summary>
        /// 設定input回掃背景
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void SetUserChanGroupImg(cOpen.GFigure.Controls.UserChan userChan,System.Net.IPAddress ip)
        {
            // InIndex on the control is 1-based; the bit search uses the 0-based index, with the
            // same one-word or two-word layout as CalcGroupIndex.
            var inIndex = userChan.InIndex - 1;

            var ipAddr = System.Net.IPAddress.Parse(userChan.IPAddr);
            var device = UserRun.Models.DevManager.SearchedDevices[ip];
            if (device == null)
            {
                return;
            }

            //find
            int tIndex = -1;
            if(UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(ipAddr))
            {
                for (int i = 0; i < UserRun.Models.ParamManagerCollection.DicParamManager[ipAddr].TagSetup.group.input_group.Length; i++)
                {
                    if (device.localrx + device.danterx > 32)
                    {
                        var bitIndex = i*2;
                        if (inIndex >= 32)
                        {
                            bitIndex = bitIndex + 1;
                        }

                        if (bitIndex >= UserRun.Models.ParamManagerCollection.DicParamManager[ip].TagSetup.group.input_group.Length)
                        {
                            break;
                        }

                        if (cOpen.Common.MyConvert.UintGetBitValue(UserRun.Models.ParamManagerCollection.DicParamManager[ipAddr].TagSetup.group.input_group[bitIndex], (inIndex % 32)))
                        {
                            // Group images repeat when there are more groups than images: with 3
                            // images, group 4 uses image 1.
                            userChan.ThumbBackGroud = new System.Windows.Media.ImageBrush(CommonData.ListGroupImg[i % CommonData.ListGroupImg.Count]);
                            tIndex = i;
                            break;
                        }
                    }
                    else
                    {
                        if (cOpen.Common.MyConvert.UintGetBitValue(UserRun.Models.ParamManagerCollection.DicParamManager[ipAddr].TagSetup.group.input_group[i], (inIndex % 32)))
                        {
                            userChan.ThumbBackGroud = new System.Windows.Media.ImageBrush(CommonData.ListGroupImg[i % CommonData.ListGroupImg.Count]);
                            tIndex = i;
                            break;
                        }
                    }
                }
            }
            // A channel in no group, or on a device without a ParamManager, gets the brush from
            // its own ThumbBackGroudImage back.
            if (tIndex == -1)
            {
                userChan.ThumbBackGroud = (System.Windows.Media.Brush)userChan.ThumbBackGroudImage.BushImage;
            }
        }

        /// <summary>
        /// 設定output回掃背景
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void SetUserChanGroupImgOut(cOpen.GFigure.Controls.UserChan userChan, System.Net.IPAddress ip)
        {
            // Output counterpart of SetUserChanGroupImg, reading output_group; the control's
            // InIndex is still the index used.
            var inIndex = userChan.InIndex - 1;

            var ipAddr = System.Net.IPAddress.Parse(userChan.IPAddr);
            var device = UserRun.Models.DevManager.SearchedDevices[ip];
            if (device == null)
            {
                return;
            }

            //find
            int tIndex = -1;
            if (UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(ipAddr))
            {
                for (int i = 0; i < UserRun.Models.ParamManagerCollection.DicParamManager[ipAddr].TagSetup.group.output_group.Length; i++)
                {
                    if (device.localrx + device.danterx > 32)
                    {
                        var bitIndex = i*2;
                        if (inIndex >= 32)
                        {
                            bitIndex = bitIndex + 1;
                        }

                        if (bitIndex >= UserRun.Models.ParamManagerCollection.DicParamManager[ip].TagSetup.group.output_group.Length)
                        {
                            break;
                        }

                        if (cOpen.Common.MyConvert.UintGetBitValue(UserRun.Models.ParamManagerCollection.DicParamManager[ipAddr].TagSetup.group.output_group[bitIndex], (inIndex % 32)))
                        {
                            userChan.ThumbBackGroud = new System.Windows.Media.ImageBrush(CommonData.ListGroupImg[i % CommonData.ListGroupImg.Count]);
                            tIndex = i;
                            break;
                        }
                    }
                    else
                    {
                        if (cOpen.Common.MyConvert.UintGetBitValue(UserRun.Models.ParamManagerCollection.DicParamManager[ipAddr].TagSetup.group.output_group[i], (inIndex % 32)))
                        {
                            userChan.ThumbBackGroud = new System.Windows.Media.ImageBrush(CommonData.ListGroupImg[i % CommonData.ListGroupImg.Count]);
                            tIndex = i;
                            break;
                        }
                    }
                }
            }
            if (tIndex == -1)
            {
                userChan.ThumbBackGroud = (System.Windows.Media.Brush)userChan.ThumbBackGroudImage.BushImage;
            }
        }

        /// <summary>
        /// 設定UserCheckButton綁定
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void BindCheckButton(cOpen.GFigure.Controls.UserCheckButton btn)
        {
            try
            {
                 // Chooses the model and the property by the command's InputType. Every failure is
                 // swallowed and leaves the button unbound or only partly bound.
                 switch (btn.SystemCmd.InputType)
                 {
                     case cOpen.GFigure.EnumSystemCmdype.MATRIX:

                        // Matrix buttons bind to one switch cell of the device's main mixer.
                        // ChanIndex_Out and ChanIndex_In are used directly as 0-based indices,
                        // unlike InIndex on other controls. The path binding is set before
                        // DataContext and resolves once the cell is assigned.
                        btn.SetBinding(cOpen.GFigure.Controls.UserCheckButton.IsCheckedProperty, "Value");
                        try
                        {
                             var tempMixerMute = MainMixerViewModel.MixerModel(System.Net.IPAddress.Parse(btn.SystemCmd.IPAddr)).MixMatrix[btn.SystemCmd.ChanIndex_Out, btn.SystemCmd.ChanIndex_In];
                             btn.DataContext = tempMixerMute;
                        }
                        catch (Exception)
                        { }

                            break;
                        case cOpen.GFigure.EnumSystemCmdype.MATRIX_VIDEO:

                        // Same as the MATRIX case, using the video mixer's matrix.
                        btn.SetBinding(cOpen.GFigure.Controls.UserCheckButton.IsCheckedProperty, "Value");
                        try
                        {
                            var tempVMixerMute = MainMixerViewModel.VideoMixerModel(System.Net.IPAddress.Parse(btn.SystemCmd.IPAddr)).MixMatrix[btn.SystemCmd.ChanIndex_Out, btn.SystemCmd.ChanIndex_In];
                            btn.DataContext = tempVMixerMute;
                        }
                        catch (Exception)
                        { }
                        break;
                    case cOpen.GFigure.EnumSystemCmdype.INPUT:
                        // Input buttons bind to the channel at ChanIndex_In. CMDType selects Mute,
                        // Phant or Phase; any other type leaves IsChecked unbound, although
                        // DataContext is still set.
                        var inChan = InputViewModel.InputModel(System.Net.IPAddress.Parse(btn.SystemCmd.IPAddr)).ChanInputList[btn.SystemCmd.ChanIndex_In];
                        switch (btn.SystemCmd.CMDType)
                         {
                             case cOpen.GFigure.EnumCMDType.MUTE:
                                 btn.SetBinding(cOpen.GFigure.Controls.UserCheckButton.IsCheckedProperty, "Mute");
                                break;
                             case cOpen.GFigure.EnumCMDType.PHANT:
                                 btn.SetBinding(cOpen.GFigure.Controls.UserCheckButton.IsCheckedProperty, "Phant");
                                break;
                             case cOpen.GFigure.EnumCMDType.PHASE:
                                 btn.SetBinding(cOpen.GFigure.Controls.UserCheckButton.IsCheckedProperty, "Phase");
                                break;
                         }
                        btn.DataContext = inChan;
                         break;
                     case cOpen.GFigure.EnumSystemCmdype.OUTPUT:
                        // Output counterpart of the INPUT case, indexed by ChanIndex_Out.
                        var outChan = OutputViewModel.OutputModel(System.Net.IPAddress.Parse(btn.SystemCmd.IPAddr)).ChanOutputList[btn.SystemCmd.ChanIndex_Out];
                        switch (btn.SystemCmd.CMDType)
                         {
                             case cOpen.GFigure.EnumCMDType.MUTE:
                                 btn.SetBinding(cOpen.GFigure.Controls.UserCheckButton.IsCheckedProperty, "Mute");
                                break;
                             case cOpen.GFigure.EnumCMDType.PHANT:
                                 btn.SetBinding(cOpen.GFigure.Controls.UserCheckButton.IsCheckedProperty, "Phant");
                                break;
                             case cOpen.GFigure.EnumCMDType.PHASE:
                                 btn.SetBinding(cOpen.GFigure.Controls.UserCheckButton.IsCheckedProperty, "Phase");
                                break;
                         }

                        btn.DataContext = outChan;
                         break;
                     case cOpen.GFigure.EnumSystemCmdype.SYSTEM:

                       try
                       {
                          // System buttons bind to the device-wide Mute of SystemSetting.
                          var tmSSSS = SystemSettingViewModel.Model(System.Net.IPAddress.Parse(btn.SystemCmd.IPAddr));
                          btn.SetBinding(cOpen.GFigure.Controls.UserCheckButton.IsCheckedProperty, "Mute");
                          btn.DataContext = tmSSSS;
                       }
                       catch (Exception)
                       { }

                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 重新搜索
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Refresh()
        {
            // Runs a fresh search on demand; when its timer fires, the controls are bound and the
            // devices logged in again.
            SearchDevices();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FullScreen()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void EndFullScreen()
        {
        }

        /// <summary>
        /// initParams
        /// </summary>
        /// <param name="ipaddr"></param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void initParams(System.Net.IPAddress ipaddr)
        {
            // Ensures, once per IP, each per-device object that the rest of the class indexes
            // directly: a UDP helper, a message manager, a MainViewModels and a DSP parameter
            // config. Each dictionary is checked and filled while holding a lock on that
            // dictionary. A repeat call for a known IP creates nothing new.
            lock (cOpen.Protocol.UDPCollection.DicUDPHelper)
            {
                if (!cOpen.Protocol.UDPCollection.DicUDPHelper.ContainsKey(ipaddr))
                {
                    cOpen.Protocol.UDPCollection.DicUDPHelper.Add(ipaddr, new cOpen.Protocol.UDPSingle(ipaddr));
                }
            }
            #region HelperCollection
            lock (cOpen.Protocol.HelperCollection.DicMsgManager)
            {
                if (!cOpen.Protocol.HelperCollection.DicMsgManager.ContainsKey(ipaddr))
                {
                    // A new manager is started on the UI dispatcher and gets the eight reply
                    // handlers only at creation, so repeat calls never subscribe twice.
                    var msgManager = new cOpen.Protocol.MsgManager();
                    cOpen.Protocol.HelperCollection.DicMsgManager.Add(ipaddr, msgManager);
                    msgManager.Start(System.Windows.Application.Current.Dispatcher);

                    msgManager.DevLoginRes += new System.EventHandler<cOpen.Protocol.NetEventArgs>(MsgManager_DevLoginRes);

                    msgManager.AllInfoGetted += new System.EventHandler<cOpen.Protocol.NetEventArgs>(MsgManager_AllInfoGetted);

                    msgManager.VideoMixerGetted += new System.EventHandler<cOpen.Protocol.NetEventArgs>(MsgManager_VideoMixerGetted);

                    msgManager.HostMicInfoGetted += new System.EventHandler<cOpen.Protocol.NetEventArgs>(MsgManager_HostMicInfoGetted);

                    msgManager.MatrixInfoReportted += new System.EventHandler<cOpen.Protocol.NetEventArgs>(MsgManager_MatrixInfoReportted);
                    msgManager.NotifyGetSence += new System.EventHandler<cOpen.Protocol.NetEventArgs>(MsgManager_NotifyGetSence);
                    msgManager.GroupSetRes += new System.EventHandler<cOpen.Protocol.NetEventArgs>(MsgManager_GroupSetRes);
                    msgManager.AtsCmdGetted += new System.EventHandler<cOpen.Protocol.NetEventArgs>(MsgManager_AtsCmdGetted);
                }

                // Unlike the creations above, camera event registration runs on every call once
                // the device has a ParamManager.
                if (UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(ipaddr))
                {
                    UserRun.Models.ParamManagerCollection.DicParamManager[ipaddr].CameraSetting.RegisteEvent();
                }
            }
            #endregion
            #region MainViewModel
            lock (CommonData.DicMainViewModels)
            {
                if (!CommonData.DicMainViewModels.ContainsKey(ipaddr))
                {
                    // Built from the message manager ensured just above, so the MsgManager block
                    // must come first.
                    MainViewModels mVModels = new MainViewModels(cOpen.Protocol.HelperCollection.DicMsgManager[ipaddr],ipaddr);
                    CommonData.DicMainViewModels.Add(ipaddr, mVModels);
                }
            }
            #endregion
            #region DSPParamConfigCollection
            lock (cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig)
            {
                if (!cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig.ContainsKey(ipaddr))
                {
                    cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig.Add(ipaddr, new cOpen.Config.DSPParamConfig());
                }
            }
            #endregion
        }

        /// <summary>
        /// 登入回應
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MsgManager_DevLoginRes(object sender, cOpen.Protocol.NetEventArgs e)
        {
            // A login reply triggers a full information request, plus a camera parameter request
            // when the loaded document has camera controls for this address.
            cOpen.Protocol.CmdManager.GetAllInfoV2(e.IP);
            if (cameraControls.ContainsKey(e.IP.ToString()))
            {
                cOpen.Protocol.CmdManager.GetAtsCmd(e.IP, string.Empty);
            }

            var compareIp = e.IP;
            // Status controls change only for a device found by the last search that is one of the
            // three master and backup product types. DevMaster picks Host or Backup, and either is
            // shown running.
            var searchDevice = UserRun.Models.DevManager.SearchedDevices[e.IP];
            if (searchDevice == null)
            {
                return;
            }
            if (deviceStatusControls != null && deviceStatusControls.Exists(a => !string.IsNullOrEmpty(a.IPAddr) && a.IPAddr.Equals(compareIp.ToString())))
            {
                if (searchDevice.DeviceType == cOpen.Protocol.Enum_ProductType.pro_uma || searchDevice.DeviceType == cOpen.Protocol.Enum_ProductType.pro_uma32d
                    || searchDevice.DeviceType==cOpen.Protocol.Enum_ProductType.mdp_108d)
                {
                    foreach (var tempDeviceInfo in deviceStatusControls.Where(p => !string.IsNullOrEmpty(p.IPAddr) && p.IPAddr.Equals(compareIp.ToString())))
                    {
                        if (searchDevice.DevMaster)
                        {
                            tempDeviceInfo.UserDeviceHB = cOpen.GFigure.Enum_UserDeviceHB.Host;
                            tempDeviceInfo.DeviceStatus = cOpen.GFigure.Enum_UserDeviceStatus.HostRunning;
                        }
                        else
                        {
                            tempDeviceInfo.UserDeviceHB = cOpen.GFigure.Enum_UserDeviceHB.Backup;
                            tempDeviceInfo.DeviceStatus = cOpen.GFigure.Enum_UserDeviceStatus.BackupRunning;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 收到設備全部信息
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MsgManager_AllInfoGetted(object sender, cOpen.Protocol.NetEventArgs e)
        {
            #region 本机信息指令部分处理
            // Any failure while handling the reply is swallowed, and the remaining steps for that
            // reply are not done.
            try
            {
                // Both branches of the switch below overwrite these values.
                var mixerMask = new cOpen.Protocol.DataStructs.mixer_intput_mask[64];

                int ntxChannel = 0;
                int nrxChannel = 0;
                bool mHaveDante = false;

                // The payload layout depends on the protocol version. PRO_V1_VERSION carries
                // sInfo_status_v1 and sets mHaveDante; any other version carries sInfo_status.
                // Both supply the mixer mask and the transmit and receive channel counts.
                switch (e.ver.ToString())
                { 
                    case cOpen.Protocol.DataStructs.Constant.PRO_V1_VERSION:
                        {
                            var mMsg01 = (cOpen.Protocol.DataStructs.sInfo_status_v1)e.obj;
                            mixerMask = mMsg01.mixer_mask;
                            ntxChannel = mMsg01.ntxchannels;
                            nrxChannel = mMsg01.nrxchannels;
                            mHaveDante = true;
                        }
                        break;
                    default:
                        {
                            var mMsg02 = (cOpen.Protocol.DataStructs.sInfo_status)e.obj;
                            mixerMask = mMsg02.mixer_mask;
                            ntxChannel = mMsg02.ntxchannels;
                            nrxChannel = mMsg02.nrxchannels;
                        }
                        break;
                }

                // Marks the device online. A device already online just restarts its pulse.
                // Otherwise the listed device, or a new Device built from the reply's address and
                // a fixed netmask, is added to OnlinedDevices.
                if (UserRun.Models.DevManager.OnlinedDevices.ContainsKey(e.IP))
                {
                    UserRun.Models.DevManager.OnlinedDevices[e.IP].StartPuls();
                   
                }
                else
                {
                    UserRun.Models.Device device = CommonData.DeviceListViewModel.DeviceList.FirstOrDefault(p => p.IPAddr.Equals(e.IP));
                    if (device == null)
                    {
                        device = new UserRun.Models.Device(new cOpen.Protocol.DataStructs.devInfo() 
                        {
                            ipaddr = e.IP.GetAddressBytes(),
                            netmask=new byte[]{255,255,0,0}
                        });
                        device.IsOnline = System.Windows.Visibility.Visible;
                        UserRun.Models.DevManager.OnlinedDevices.Add(e.IP, device);
                        device.StartPuls();
                    }
                    else
                    {
                        device.IsOnline = System.Windows.Visibility.Visible;
                        UserRun.Models.DevManager.OnlinedDevices.Add(e.IP, device);
                        device.StartPuls();
                    }
                }

                // Later replies from a device that is already logged in only refresh the mixer,
                // status, channel names and level reporting, then return. The setup below runs for
                // the first reply.
                if (CommonData.DicMainViewModels.ContainsKey(e.IP))
                {
                    var mainviewModels = CommonData.DicMainViewModels[e.IP];
                    if (mainviewModels.IsLogined)
                    {
                        var paramManage = UserRun.Models.ParamManagerCollection.DicParamManager[e.IP];

                        var mSetup = new cOpen.Protocol.DataStructs.tag_setup(0);
                        mSetup.mainmixer.input_mask = mixerMask;
                        paramManage.AnalysisTop(e.IP, mSetup);

                        if (mHaveDante)
                        {
                            AnalysisInfoStatusV1(e);

                            //回复radio channel name
                            CommonLib.getChannelName(e.IP, 0, mainviewModels);
                            CommonLib.getChannelName(e.IP, 1, mainviewModels);
                        }
                        else
                        {
                            AnalysisInfoStatus(e);
                        }
                        cOpen.Protocol.CmdManager.StartLevelNotify(e.IP,string.Empty);

                        return;
                    }
                }

                // On the first reply a ParamManager is created if none exists. A new device splits
                // the channel counts by integer division for both the LOCAL and DANTE entries; an
                // existing one uses ceiling for LOCAL and floor for DANTE. With 5 receive
                // channels, that gives 2 and 2 for a new device and 3 and 2 for an existing one.
                // DicDSPParamConfig already holds this IP because initParams ran at bind time.
                if (!UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(e.IP))
                {
                    var paramManage = new UserRun.Models.ParamManager();
                    paramManage.InitParam(e.IP);
                    paramManage.InitNotifyValue();

                    UserRun.Models.ParamManagerCollection.DicParamManager.Add(e.IP, paramManage);

                    //初始化设置
                    cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig[e.IP].LOCALINPUTNUM = (int)(nrxChannel / 2);
                    cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig[e.IP].DANTEINPUTNUM = (int)(nrxChannel / 2);
                    cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig[e.IP].LOCALOUTPUTNUM = (int)(ntxChannel / 2);
                    cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig[e.IP].DANTEOUTPUTNUM = (int)(ntxChannel / 2);

                    var mSetup = new cOpen.Protocol.DataStructs.tag_setup(0);
                    mSetup.mainmixer.input_mask = mixerMask;
                    paramManage.AnalysisTop(e.IP, mSetup);
                }
                else
                {
                    var paramManage = UserRun.Models.ParamManagerCollection.DicParamManager[e.IP];

                    var mSetup = new cOpen.Protocol.DataStructs.tag_setup(0);
                    //计算输入1
                    cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig[e.IP].LOCALINPUTNUM = (int)Math.Ceiling(nrxChannel / 2.0);
                    cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig[e.IP].DANTEINPUTNUM = (int)Math.Floor(nrxChannel / 2.0);
                    //计算输出1
                    cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig[e.IP].LOCALOUTPUTNUM = (int)Math.Ceiling(ntxChannel / 2.0);
                    cOpen.Config.DSPParamConfigCollection.DicDSPParamConfig[e.IP].DANTEOUTPUTNUM = (int)Math.Floor(ntxChannel / 2.0);

                    mSetup.mainmixer.input_mask = mixerMask;

                    paramManage.AnalysisTop(e.IP, mSetup);
                }

                // Status parsing comes after the ParamManager exists, because both parsers index
                // DicParamManager by this IP.
                if (mHaveDante)
                {
                    AnalysisInfoStatusV1(e);
                }
                else
                {
                    AnalysisInfoStatus(e);
                }
                if (CommonData.DicMainViewModels.ContainsKey(e.IP))
                {
                    var mainviewModels = CommonData.DicMainViewModels[e.IP];
                    // Flagged as logged in only now, so the next reply takes the short path above.
                    mainviewModels.IsLogined = true;
                    if (mHaveDante)
                    {
                        //回复radio channel name
                        CommonLib.getChannelName(e.IP, 0, mainviewModels);
                        CommonLib.getChannelName(e.IP, 1, mainviewModels);
                    }
                }
                if (UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(e.IP))
                {
                    UserRun.Models.ParamManagerCollection.DicParamManager[e.IP].IsSendToDevice = true;
                }

                // Level notification is requested once immediately and then by this timer every
                // 1000 ms. The fourth tick stops and disposes the timer, so five requests go out
                // over about four seconds. A System.Timers.Timer raises Elapsed on thread-pool
                // threads, not on the dispatcher.
                var timer=new System.Timers.Timer();
                timer.Interval = 1000;
                int count = 0;
                timer.Elapsed += new System.Timers.ElapsedEventHandler((source, args) =>
                {
                    cOpen.Protocol.CmdManager.StartLevelNotify(e.IP, string.Empty);
                    if (++count == 4)
                    {
                        timer.Stop();
                        timer.Dispose();
                    }

                });
                System.Threading.Tasks.Task.Factory.StartNew(new System.Action(() => 
                {
                    //启动计时器
                    timer.Start();
                }));
                cOpen.Protocol.CmdManager.StartLevelNotify(e.IP, string.Empty);

                //Set _dante visible
                var tempInput = InputViewModel.InputModel(e.IP);
                tempInput.SetDanteVisibile();
                var tempOutput = OutputViewModel.OutputModel(e.IP);
                tempOutput.SetDanteVisibile();
            }
            catch (Exception)
            {
            }

            #endregion
        }

        /// <summary>
        /// 收到攝像機參數
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MsgManager_AtsCmdGetted(object sender, cOpen.Protocol.NetEventArgs e)
        {
            // Camera parameters are applied only for a device that has a ParamManager. A reply
            // without a payload is ignored.
            if (e.obj == null)
            {
                return;
            }

            if(UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(e.IP))
            {
                UserRun.Models.ParamManagerCollection.DicParamManager[e.IP].CameraSetting.FillParams((cOpen.Protocol.DataStructs.tag_AtsModel)e.obj);
            }
        }

        /// <summary>
        /// 收到視頻矩陣信息
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MsgManager_VideoMixerGetted(object sender, cOpen.Protocol.NetEventArgs e)
        {
            // Indexes the device's ParamManager directly and hands the payload to
            // AnalysisVideoMixer.
            if (e.obj == null)
            {
                return;
            }
            UserRun.Models.ParamManagerCollection.DicParamManager[e.IP].AnalysisVideoMixer((cOpen.Protocol.DataStructs.tag_videoXixer)e.obj);
        }

        /// <summary>
        /// 收到主機麥克信息
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MsgManager_HostMicInfoGetted(object sender, cOpen.Protocol.NetEventArgs e)
        {
            // One report updates both the status controls and the microphone buttons of that
            // device.
            if (e.obj == null)
            {
                return;
            }

            UpdateDeviceStatus(e.IP.ToString(), (cOpen.Protocol.DataStructs.tag_hostMicInfo)e.obj);
            UpdateMicrophones(e.IP.ToString(), (cOpen.Protocol.DataStructs.tag_hostMicInfo)e.obj);
        }

        /// <summary>
        /// 收到麦克状态消息
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateMicrophones(string compareip, cOpen.Protocol.DataStructs.tag_hostMicInfo hostMicInfo)
        {
            // Only microphones whose IPAddr text matches the reporting device are touched.
            foreach (var item in microphones)
            {
                if (item.IPAddr != compareip.ToString())
                {
                    continue;
                }
                
                // IsChecked is set only while IsCanSend is false, and IsCanSend is set back to
                // true afterwards for each microphone.
                item.IsCanSend = false;

                // A microphone counts as on when its number appears in either chair_vip_mic_no or
                // open_de_mic_no of the report; MicNo is cast to short for the comparison.
                if (hostMicInfo.chair_vip_mic_no.Contains((short)item.MicNo) ||
                      hostMicInfo.open_de_mic_no.Contains((short)item.MicNo))
                {
                    item.IsChecked = true;
                }
                else
                {
                    item.IsChecked = false;
                }

                item.IsCanSend = true;
            }

        }

        /// <summary>
        /// 收到状态消息
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void UpdateDeviceStatus(string compareip, cOpen.Protocol.DataStructs.tag_hostMicInfo hostMicInfo)
        {
            foreach (var item in deviceStatusControls)
            {
                if (item.IPAddr != compareip.ToString())
                {
                    continue;
                }

                // Audio status controls are shown running whenever a report arrives, as Backup or
                // Host according to their role. Other types show Error unless host_status is 0.
                if (item.UserDeviceType == cOpen.GFigure.Enum_UserDeviceType.Audio)
                {
                    item.DeviceStatus = (item.UserDeviceHB == cOpen.GFigure.Enum_UserDeviceHB.Backup) ? cOpen.GFigure.Enum_UserDeviceStatus.BackupRunning : cOpen.GFigure.Enum_UserDeviceStatus.HostRunning;
                }
                else
                {
                    if (hostMicInfo.host_status == 0)
                    {
                        item.DeviceStatus = (item.UserDeviceHB == cOpen.GFigure.Enum_UserDeviceHB.Backup) ? cOpen.GFigure.Enum_UserDeviceStatus.BackupRunning : cOpen.GFigure.Enum_UserDeviceStatus.HostRunning;
                    }
                    else
                    {
                        item.DeviceStatus = cOpen.GFigure.Enum_UserDeviceStatus.Error;
                    }
                }
            }
        }

        /// <summary>
        /// 收到矩陣信息
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MsgManager_MatrixInfoReportted(object sender, cOpen.Protocol.NetEventArgs e)
        {
            // The mixer mask from the report is parsed into the device's setup, and then listeners
            // are told the matrix changed. If the ParamManager or MsgManager entry is missing, the
            // exception is caught and the report is dropped.
            if (e.obj == null)
            {
                return;
            }

            try
            {
                cOpen.Protocol.DataStructs.tag_sMixer msgInfo = (cOpen.Protocol.DataStructs.tag_sMixer)e.obj;
                UserRun.Models.ParamManager M_Params = UserRun.Models.ParamManagerCollection.DicParamManager[e.IP];
                var mSetup = new cOpen.Protocol.DataStructs.tag_setup(0);
                mSetup.mainmixer.input_mask = msgInfo.mixer_mask;
                M_Params.AnalysisTop(e.IP, mSetup);
                cOpen.Protocol.HelperCollection.DicMsgManager[e.IP].NotfyMatrixInfoGetted();
            }
            catch (Exception)
            {
                return;
            }

        }

        /// <summary>
        /// 設定備機狀態
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetBackupDeviceStatus(object sender, cOpen.Protocol.NetEventArgs e)
        {
            // Marks the status controls of a searched device of the three master and backup types
            // as Backup, running if the device is online and DisConnect otherwise.
            var compareIp = e.IP;
            if (!UserRun.Models.DevManager.SearchedDevices.ContainsKey(compareIp))
            {
                return;
            }
            var searchDevice = UserRun.Models.DevManager.SearchedDevices[compareIp];
            if (searchDevice.DeviceType != cOpen.Protocol.Enum_ProductType.pro_uma && searchDevice.DeviceType != cOpen.Protocol.Enum_ProductType.pro_uma32d
                  && searchDevice.DeviceType != cOpen.Protocol.Enum_ProductType.mdp_108d)
            {
                return;
            }
            foreach (var deviceInfo in deviceStatusControls.Where(p => !string.IsNullOrEmpty(p.IPAddr) && p.IPAddr.Equals(compareIp.ToString())))
            {
                deviceInfo.UserDeviceHB = cOpen.GFigure.Enum_UserDeviceHB.Backup;
                deviceInfo.DeviceStatus = UserRun.Models.DevManager.OnlinedDevices.ContainsKey(compareIp) ? cOpen.GFigure.Enum_UserDeviceStatus.BackupRunning : cOpen.GFigure.Enum_UserDeviceStatus.DisConnect;
            }
        }

        /// <summary>
        /// NotifyGetSence
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private  void MsgManager_NotifyGetSence(object sender, cOpen.Protocol.NetEventArgs e)
        {
            // A scene notice refreshes everything: all information, camera parameters when camera
            // controls use this address, and a command-info request that carries the device IP.
            cOpen.Protocol.CmdManager.GetAllInfoV2(e.IP);
            if (cameraControls.ContainsKey(e.IP.ToString()))
            {
                cOpen.Protocol.CmdManager.GetAtsCmd(e.IP, string.Empty);
            }

            cOpen.Protocol.NetEventArgs eg = new cOpen.Protocol.NetEventArgs();
            eg.IP =e.IP;

            cOpen.Protocol.CommonMsgManager.NotfyGetCmdInfoREQ(eg); 
        }

        /// <summary>
        /// 收到群組設定回應
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void MsgManager_GroupSetRes(object sender, cOpen.Protocol.NetEventArgs e)
        {
            // Replies from devices without a ParamManager are ignored, because the parsed groups
            // are stored there.
            if(!UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(e.IP))
            {
                return;
            }
            
            ParseGroup(e.IP, (byte[])e.obj);

            // Raising GroupSetted after the groups are stored makes MsgManager_GroupSetted
            // recompute indexes and thumb backgrounds from the new tables.
            cOpen.Protocol.HelperCollection.DicMsgManager[e.IP].NotifyMsg_GroupSetted(e);
        }


        /// <summary>
        /// 解析群組數據
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ParseGroup(System.Net.IPAddress ip, byte[] buffer)
        {
            try
            {
                // Tries the standard group layout first and falls back to tag_group_bd when
                // ToStruct returns null. On any exception, or when both return null, the stored
                // groups stay unchanged.
                var standardObj = cOpen.Protocol.DataPack.ToStruct(buffer, typeof(cOpen.Protocol.DataStructs.tag_group));
                if (standardObj != null)
                {
                    UserRun.Models.ParamManagerCollection.DicParamManager[ip].TagSetup.group = (cOpen.Protocol.DataStructs.tag_group)standardObj;
                }
                else
                {
                    var bdObj = cOpen.Protocol.DataPack.ToStruct(buffer, typeof(cOpen.Protocol.DataStructs.tag_group_bd));
                    if (bdObj != null)
                    {
                        UserRun.Models.ParamManagerCollection.DicParamManager[ip].TagSetup.group = ToTagGroup((cOpen.Protocol.DataStructs.tag_group_bd)bdObj);
                    }
                }
            }
            catch { }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private cOpen.Protocol.DataStructs.tag_group ToTagGroup(cOpen.Protocol.DataStructs.tag_group_bd debugData)
        {
            // Copies the array references, so the result shares its arrays with the tag_group_bd
            // value.
            return new cOpen.Protocol.DataStructs.tag_group()
            {
                input_group = debugData.input_group,
                output_group = debugData.output_group
            };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void InputGroupDataChanged(object sender, cOpen.Protocol.NetEventArgs e)
        {
            var inChan = sender as UserRun.Models.ChanInput;
            // Propagation needs the sender to be in a group (index 0 or more) on a device that has
            // a ParamManager.
            if (inChan == null || inChan.GroupIndex <= -1 || !UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(inChan.DevIP))
            {
                return;
            }
            // Members are searched in the device's shared input list, so controls bound to
            // detached models never take part.
            var inputs = InputViewModel.InputModel(inChan.DevIP).ChanInputList;

            // The first marker value copies Gain, and the second copies Mute, to every member of
            // the sender's group, the sender included.
            if (e.obj.ToString() == "PjqC96mnGa")//GDVal
            {
                lock (UserRun.Models.ParamManagerCollection.DicParamManager[inChan.DevIP].IsGroupValueChanged)
                {
                    // IsGroupValueChanged stays true for the whole pass and is set back to false
                    // after the loop.
                    UserRun.Models.ParamManagerCollection.DicParamManager[inChan.DevIP].IsGroupValueChanged = true;
                    foreach (var item in inputs)
                    {
                        if (item.GroupIndex == inChan.GroupIndex)
                        {
                            // Each member's handler is removed while its value is set, so that
                            // assignment cannot start another propagation from the member; it is
                            // added back afterwards.
                            item.GroupDataChanged -= InputGroupDataChanged;
                            if (item.N_Gain != null)
                            {
                                if (UserRun.Models.ParamManagerCollection.DicParamManager[item.DevIP].NotifyValueDic.ContainsKey(item.N_Gain))
                                {
                                    var cu = UserRun.Models.ParamManagerCollection.DicParamManager[item.DevIP].NotifyValueDic[item.N_Gain];
                                    // The member's NotSendToDevice flag is held true during the
                                    // assignment and reset afterwards. A member whose flag is
                                    // already true is skipped.
                                    if (!cu.FieldInfo.NotSendToDevice) 
                                    {
                                        cu.FieldInfo.NotSendToDevice = true;
                                        item.Gain = inChan.Gain; 
                                        cu.FieldInfo.NotSendToDevice = false;
                                    }
                                }
                            }
                            item.GroupDataChanged += InputGroupDataChanged;
                        }
                    }
                    UserRun.Models.ParamManagerCollection.DicParamManager[inChan.DevIP].IsGroupValueChanged = false;
                }
            }
            else if (e.obj.ToString() == "VlNg8xJYyq")//GMVal
            {
                lock (UserRun.Models.ParamManagerCollection.DicParamManager[inChan.DevIP].IsGroupValueChanged)
                {
                    UserRun.Models.ParamManagerCollection.DicParamManager[inChan.DevIP].IsGroupValueChanged = true;
                    foreach (var item in inputs)
                    {
                        if (item.GroupIndex == inChan.GroupIndex)
                        {
                            item.GroupDataChanged -= InputGroupDataChanged;
                            if (item.N_Mute != null)
                            {
                                if (UserRun.Models.ParamManagerCollection.DicParamManager[item.DevIP].NotifyValueDic.ContainsKey(item.N_Mute))
                                {
                                    var cu = UserRun.Models.ParamManagerCollection.DicParamManager[item.DevIP].NotifyValueDic[item.N_Mute];
                                    if (!cu.FieldInfo.NotSendToDevice)
                                    {
                                        cu.FieldInfo.NotSendToDevice = true;
                                        item.Mute = inChan.Mute;
                                        cu.FieldInfo.NotSendToDevice = false;
                                    }
                                }
                            }
                            item.GroupDataChanged += InputGroupDataChanged;
                        }
                    }
                    UserRun.Models.ParamManagerCollection.DicParamManager[inChan.DevIP].IsGroupValueChanged = false;
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OutputGroupDataChanged(object sender, cOpen.Protocol.NetEventArgs e)
        {
            // Output counterpart of InputGroupDataChanged over the device's output list, with the
            // same marker values and flag handling.
            var outChan = sender as UserRun.Models.ChanOutput;
            if (outChan == null || outChan.GroupIndex <= -1 || !UserRun.Models.ParamManagerCollection.DicParamManager.ContainsKey(outChan.DevIP))
            {
                return;
            }
            var outputs = OutputViewModel.OutputModel(outChan.DevIP).ChanOutputList;
            if (e.obj.ToString() == "PjqC96mnGa")//GDVal
            {
                lock (UserRun.Models.ParamManagerCollection.DicParamManager[outChan.DevIP].IsGroupValueChanged)
                {
                    UserRun.Models.ParamManagerCollection.DicParamManager[outChan.DevIP].IsGroupValueChanged = true;
                    foreach (var item in outputs)
                    {
                        if (item.GroupIndex == outChan.GroupIndex)
                        {
                            item.GroupDataChanged -= OutputGroupDataChanged;
                            if (item.N_Gain != null)
                            {
                                if (UserRun.Models.ParamManagerCollection.DicParamManager[item.DevIP].NotifyValueDic.ContainsKey(item.N_Gain))
                                {
                                    var cu = UserRun.Models.ParamManagerCollection.DicParamManager[item.DevIP].NotifyValueDic[item.N_Gain];
                                    if (!cu.FieldInfo.NotSendToDevice)
                                    {
                                        cu.FieldInfo.NotSendToDevice = true;
                                        item.Gain = outChan.Gain;
                                        cu.FieldInfo.NotSendToDevice = false;
                                    }
                                }
                            }
                            item.GroupDataChanged += OutputGroupDataChanged;
                        }
                    }
                    UserRun.Models.ParamManagerCollection.DicParamManager[outChan.DevIP].IsGroupValueChanged = false;
                }
            }
            else if(e.obj.ToString()=="VlNg8xJYyq")//GMVal
            {
                lock(UserRun.Models.ParamManagerCollection.DicParamManager[outChan.DevIP].IsGroupValueChanged)
                {
                    UserRun.Models.ParamManagerCollection.DicParamManager[outChan.DevIP].IsGroupValueChanged = true;
                    foreach (var item in outputs)
                    {
                        if (item.GroupIndex == outChan.GroupIndex)
                        {
                            item.GroupDataChanged -= OutputGroupDataChanged;
                            if (item.N_Mute != null)
                            {
                                if (UserRun.Models.ParamManagerCollection.DicParamManager[item.DevIP].NotifyValueDic.ContainsKey(item.N_Mute))
                                {
                                    var cu = UserRun.Models.ParamManagerCollection.DicParamManager[item.DevIP].NotifyValueDic[item.N_Mute];
                                    if (!cu.FieldInfo.NotSendToDevice)
                                    {
                                        cu.FieldInfo.NotSendToDevice = true;
                                        item.Mute = outChan.Mute;
                                        cu.FieldInfo.NotSendToDevice = false;
                                    }
                                }
                            }
                            item.GroupDataChanged += OutputGroupDataChanged;
                        }
                    }
                    UserRun.Models.ParamManagerCollection.DicParamManager[outChan.DevIP].IsGroupValueChanged = false;
                }
                
            }
        }

        /// <summary>
        /// 解析設備狀態信息
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalysisInfoStatus(cOpen.Protocol.NetEventArgs e)
        {
            // Applies a status report in the sInfo_status layout. It does nothing unless
            // initParams created MainViewModels for the IP, and it indexes the ParamManager
            // directly, which is why MsgManager_AllInfoGetted creates that first.
            var sInfoBuf = (cOpen.Protocol.DataStructs.sInfo_status)e.obj;
            if (CommonData.DicMainViewModels.ContainsKey(e.IP))
            {
                var mainviewModels = CommonData.DicMainViewModels[e.IP];
                // Keeps the latest scene per device for the save-preset button.
                if (sceneIndexes.ContainsKey(e.IP))
                {
                    sceneIndexes[e.IP] = (int)sInfoBuf.current_scene;
                }
                else
                {
                    sceneIndexes.Add(e.IP, (int)sInfoBuf.current_scene);
                }
                UserRun.Models.ParamManager M_Params = UserRun.Models.ParamManagerCollection.DicParamManager[e.IP];
                M_Params.IsChangeBySelf = false;
                var tempmodel = InputViewModel.InputModel(e.IP);
                int portNo = 0;
                // Status entries map by position to the channel models: entry n updates list item
                // n, so each list must be at least as long as the report. Gains are in hundredths
                // of a dB, so -1200 becomes -12.0. Link and mute are on only for the value 1.
                foreach (var item in sInfoBuf.input_channel_status)
                {
                    tempmodel.ChanInputList[portNo].ChanName = cOpen.Common.DataConvert.BytesToUTF8(item.name);
                    tempmodel.ChanInputList[portNo].Link = ((sInfoBuf.input_channel_status[portNo].link == 1) ? true : false);
                    tempmodel.ChanInputList[portNo].Gain = sInfoBuf.input_channel_status[portNo].gain / 100f;
                    tempmodel.ChanInputList[portNo].Mute =
                        ((sInfoBuf.input_channel_status[portNo].mute == 1) ? true : false);
                    tempmodel.ChanInputList[portNo].MaxGain = sInfoBuf.input_channel_status[portNo].maxgain / 100f;
                    tempmodel.ChanInputList[portNo].MinGain = sInfoBuf.input_channel_status[portNo].mingain / 100f;
                    portNo++;
                }

                var tempOutModel = OutputViewModel.OutputModel(e.IP);
                portNo = 0;
                foreach (var item in sInfoBuf.output_channel_status)
                {
                    tempOutModel.ChanOutputList[portNo].ChanName = cOpen.Common.DataConvert.BytesToUTF8(item.name);
                    tempOutModel.ChanOutputList[portNo].Link = ((sInfoBuf.output_channel_status[portNo].link == 1) ? true : false);
                    tempOutModel.ChanOutputList[portNo].Gain = sInfoBuf.output_channel_status[portNo].gain / 100f;
                    tempOutModel.ChanOutputList[portNo].Mute =
                        ((sInfoBuf.output_channel_status[portNo].mute == 1) ? true : false);
                    tempOutModel.ChanOutputList[portNo].MaxGain = sInfoBuf.output_channel_status[portNo].maxgain / 100f;
                    tempOutModel.ChanOutputList[portNo].MinGain = sInfoBuf.output_channel_status[portNo].mingain / 100f;
                    portNo++;
                }

                // For each preset combo on this device, the names of its preset indices are read
                // from sName in ascending order, skipping indices past its end. The combo is then
                // bound to the device's MainViewModels.
                foreach (var preset in this.presetComboBoxes.Where(a => a.IPAddr == e.IP.ToString()))
                {
                    if (preset != null)
                    {
                        System.Collections.Generic.Dictionary<int, string> presetList = new System.Collections.Generic.Dictionary<int, string>();
                        foreach (var presetIndex in preset.Preset.Presets.OrderBy(p=>p))
                        {
                            if (sInfoBuf.sName.Length > presetIndex)
                            {
                                presetList.Add(presetIndex, cOpen.Common.Lib.GetStringFromBytes(sInfoBuf.sName[presetIndex].name));
                            }
                        }
                        preset.DataContext = CommonData.DicMainViewModels[System.Net.IPAddress.Parse(preset.IPAddr)];
                        preset.SetPresetData(presetList);
                    }
                }

                // IsLoadingParam is true only while Sence is set from the report.
                mainviewModels.IsLoadingParam = true;
                mainviewModels.Sence = sInfoBuf.current_scene;
                mainviewModels.IsLoadingParam = false;

                cOpen.Protocol.DataStructs.tag_setup mSetup = new cOpen.Protocol.DataStructs.tag_setup(0);
                mSetup.mainmixer.input_mask = sInfoBuf.mixer_mask;
                // This layout carries group tables, and they are stored on the ParamManager before
                // AnalysisTop runs.
                mSetup.group.input_group = sInfoBuf.input_group;
                mSetup.group.output_group = sInfoBuf.output_group;
                UserRun.Models.ParamManagerCollection.DicParamManager[e.IP].TagSetup.group = mSetup.group;

                M_Params.AnalysisTop(e.IP, mSetup);

                var tempSys = SystemSettingViewModel.Model(e.IP);
                tempSys.Mute = sInfoBuf.system_mute == 1 ? true : false;

                cOpen.Protocol.HelperCollection.DicMsgManager[e.IP].NotfyMatrixInfoGetted();
                // Raises GroupSetted so that group indexes and thumb backgrounds are recomputed
                // from the tables just stored.
                cOpen.Protocol.HelperCollection.DicMsgManager[e.IP].NotifyMsg_GroupSetted(e);

                // Runs last, once every model holds the report's values.
                M_Params.StartSendCheckMixerData();
            }
        }

        /// <summary>
        /// 解析設備狀態信息(V1)
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void AnalysisInfoStatusV1(cOpen.Protocol.NetEventArgs e) 
        {
            // Applies a report in the sInfo_status_v1 layout. It works like AnalysisInfoStatus but
            // sets no channel names or link state; MsgManager_AllInfoGetted requests names
            // separately through getChannelName.
            var sInfoBuf = (cOpen.Protocol.DataStructs.sInfo_status_v1)e.obj;
            if (CommonData.DicMainViewModels.ContainsKey(e.IP))
            {
                var mainviewModels = CommonData.DicMainViewModels[e.IP];
                if (sceneIndexes.ContainsKey(e.IP))
                {
                    sceneIndexes[e.IP] = (int)sInfoBuf.current_scene;
                }
                else
                {
                    sceneIndexes.Add(e.IP, (int)sInfoBuf.current_scene);
                }
                UserRun.Models.ParamManager M_Params = UserRun.Models.ParamManagerCollection.DicParamManager[e.IP];
                M_Params.IsChangeBySelf = false;
                var tempInModel = InputViewModel.InputModel(e.IP);
                var tempOutModel = OutputViewModel.OutputModel(e.IP);
                int portNo=0;
                foreach (var item in sInfoBuf.input_channel_status)
                {
                    // Same position mapping and division by 100 as AnalysisInfoStatus.
                    tempInModel.ChanInputList[portNo].Gain = sInfoBuf.input_channel_status[portNo].gain / 100f;
                    tempInModel.ChanInputList[portNo].Mute =
                        ((sInfoBuf.input_channel_status[portNo].mute == 1) ? true : false);
                    tempInModel.ChanInputList[portNo].MaxGain = sInfoBuf.input_channel_status[portNo].maxgain / 100f;
                    tempInModel.ChanInputList[portNo].MinGain = sInfoBuf.input_channel_status[portNo].mingain / 100f;
                    portNo++;
                }
                portNo = 0;
                foreach (var item in sInfoBuf.output_channel_status)
                {

                    tempOutModel.ChanOutputList[portNo].Gain = sInfoBuf.output_channel_status[portNo].gain / 100f;
                    tempOutModel.ChanOutputList[portNo].Mute =
                        ((sInfoBuf.output_channel_status[portNo].mute == 1) ? true : false);
                    tempOutModel.ChanOutputList[portNo].MaxGain = sInfoBuf.output_channel_status[portNo].maxgain / 100f;
                    tempOutModel.ChanOutputList[portNo].MinGain = sInfoBuf.output_channel_status[portNo].mingain / 100f;
                    portNo++;
                }

                foreach (var preset in this.presetComboBoxes.Where(a => a.IPAddr == e.IP.ToString()))
                {
                    if (preset != null)
                    {
                        System.Collections.Generic.Dictionary<int, string> presetList = new System.Collections.Generic.Dictionary<int, string>();
                        foreach (var presetIndex in preset.Preset.Presets.OrderBy(p => p))
                        {
                            if (sInfoBuf.sName.Length > presetIndex)
                            {
                                presetList.Add(presetIndex, cOpen.Common.Lib.GetStringFromBytes(sInfoBuf.sName[presetIndex].name));
                            }
                        }
                        preset.DataContext = CommonData.DicMainViewModels[System.Net.IPAddress.Parse(preset.IPAddr)];
                        preset.SetPresetData(presetList);
                    }
                }

                mainviewModels.IsLoadingParam = true;
                mainviewModels.Sence = sInfoBuf.current_scene;
                mainviewModels.IsLoadingParam = false;

                cOpen.Protocol.DataStructs.tag_setup mSetup = new cOpen.Protocol.DataStructs.tag_setup(0);
                // This layout has no group tables. The group stored is whatever tag_setup(0)
                // holds, and GroupSetted is not raised here.
                mSetup.mainmixer.input_mask = sInfoBuf.mixer_mask;
                UserRun.Models.ParamManagerCollection.DicParamManager[e.IP].TagSetup.group = mSetup.group;

                M_Params.AnalysisTop(e.IP, mSetup);

                var tempSys = SystemSettingViewModel.Model(e.IP);
                tempSys.Mute = sInfoBuf.system_mute == 1 ? true : false;

                cOpen.Protocol.HelperCollection.DicMsgManager[e.IP].NotfyMatrixInfoGetted();

                M_Params.StartSendCheckMixerData();
            }
        }
    }
}
