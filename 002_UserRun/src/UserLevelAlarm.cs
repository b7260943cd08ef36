/*
 * Turns one UserLevel control into a level alarm. Once Start is called, changes to the bound
 * ChanInput or ChanOutput Level are compared with the control's Alarm thresholds. The result is
 * then handed to the UI dispatcher, which either flashes the control's background black and red or
 * restores its normal brush. While the level stays out of range, a timer fires every 20 seconds to
 * play the warning sound and write a log entry. The shared flags lvOver and hasPlay link the level
 * check, the timer callback and the reset path.
 */
using cOpen.GFigure.Controls;
using cOpen.Common;
using System;
using System.Timers;
using System.Windows;
using System.ComponentModel;
using System.Windows.Media;
using System.Windows.Media.Animation;
using cOpen.Config;
using System.Net;
using UserRun.Models;
using cOpen.GFigure;

namespace UserRun
{
    /// <summary>
    /// One instance serves a single UserLevel control; the caller creates it and must call Start
    /// before the control's DataContext is set, or the channel is never captured.
    /// </summary>
    public class UserLevelAlarm
    {
        /// <summary>
        /// Background brush captured in Start and put back whenever the alarm clears.
        /// </summary>
        System.Windows.Media.Brush normalColor;
        /// <summary>
        /// "in" or "out", joined with the control's InIndex to form the play key, e.g. "in3";
        /// playing and stopping must use the same key.
        /// </summary>
        string playFilePre;
        IPAddress ipAddress;
        UserLevel userLvControl;
        ChanOutput chanOut;
        ChanInput chanIn;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a pool thread, so its handler only dispatches to
        /// the UI thread.
        /// </summary>
        Timer waringTimer;
        string chanName;
        /// <summary>
        /// True while the last reading was out of range; the timer callback reads it to decide
        /// whether to keep warning.
        /// </summary>
        object lvOver=false;
        /// <summary>
        /// True once the flashing brush is installed, so repeated out-of-range readings don't
        /// restart the animation.
        /// </summary>
        object hasPlay = false;

        public UserLevelAlarm(UserLevel userLevel)
        {
            waringTimer = new Timer();
            this.userLvControl = userLevel;
        }
        public void Start()
        {
            // 20000 ms, so the first sound comes 20 seconds after the level first goes out of
            // range, not at once.
            waringTimer.Interval = 20000;
            // Each handler is removed before it is added, so calling Start more than once leaves a
            // single subscription.
            waringTimer.Elapsed -= WaringTimer_Elapsed;
            PlayHelper.EnableChanPlayValueChanged -= PlayHelper_EnableChanPlayValueChanged;
            userLvControl.DataContextChanged -= UserLvControl_DataContextChanged;

            userLvControl.DataContextChanged += UserLvControl_DataContextChanged;
            waringTimer.Elapsed += WaringTimer_Elapsed;
            PlayHelper.EnableChanPlayValueChanged += PlayHelper_EnableChanPlayValueChanged;
            normalColor = userLvControl.Background;
            if(userLvControl.ChanType==EnumInputType.INPUT)
            {
                playFilePre = "in";
            }
            else
            {
                playFilePre = "out";
            }
        }

        /// <summary>
        /// Takes the new DataContext as the channel that matches the control's ChanType and
        /// subscribes to its PropertyChanged; the device IP and channel name are stored for the log
        /// text.
        /// </summary>
        private void UserLvControl_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            UserLevel ul = sender as UserLevel;
            if(ul!=null)
            {
                if(ul.ChanType==EnumInputType.INPUT)
                {
                    chanIn = ul.DataContext as ChanInput;
                    if (chanIn != null)
                    {
                        chanIn.PropertyChanged += ChanIn_PropertyChanged;
                        ipAddress = chanIn.DevIP;
                        chanName = chanIn.ChanName;
                    }
                }
                else
                {
                    chanOut = ul.DataContext as ChanOutput;
                    if (chanOut != null)
                    {
                        chanOut.PropertyChanged += ChanOut_PropertyChanged;
                        ipAddress = chanOut.DevIP;
                        chanName = chanOut.ChanName;
                    }
                }
            }
        }
        private void ChanIn_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Level changes trigger a threshold check; other properties are ignored.
            if(e.PropertyName=="Level")
            {
                InDataChanged();
            }
        }
        private void ChanOut_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Level")
            {
                InDataChanged();
            }
        }
        private void PlayHelper_EnableChanPlayValueChanged(object sender, EventArgs e)
        {
            // Turning sound on re-checks the current level at once, while turning it off drops the
            // flashing and stops any sound.
            if(PlayHelper.EnableChanPlay)//报警声开启
            {
                InDataChanged();
            }
            else//报警声关闭
            {
                ChangeNormalState();
            }
        }
        /// <summary>
        /// Reads the current Level and picks an action for the enabled thresholds. For example,
        /// with High 80 and Low 20 both enabled, 85 or exactly 20 starts the warning and 50 stops
        /// it. With neither enabled, the alarm is always cleared.
        /// </summary>
        private void InDataChanged()
        {
            float newValue;
            // Returns without action until DataContextChanged has supplied a channel of the
            // matching type.
            if(userLvControl.ChanType==EnumInputType.INPUT)
            {
                if (chanIn == null)
                {
                    return;
                }
                newValue = chanIn.Level;
            }
            else
            {
                if (chanOut == null)
                {
                    return;
                }
                newValue = chanOut.Level;
            }

            if (userLvControl.Alarm.HighIsEnable && userLvControl.Alarm.LowIsEnable)
            {
                // Both comparisons are inclusive, so a reading equal to either threshold counts as
                // out of range.
                if (userLvControl.Alarm.AlarmHighValue <= newValue || userLvControl.Alarm.AlarmLowValue >= newValue)//两个值比较
                {
                    // Dispatched because the chosen actions change the control's Background and
                    // the timer, and this method can run from PropertyChanged or the sound-setting
                    // event.
                    Application.Current.Dispatcher.BeginInvoke(new Action(StartWaring));
                }
                else
                {
                    Application.Current.Dispatcher.BeginInvoke(new Action(StopWaring));
                }
            }
            else if(userLvControl.Alarm.HighIsEnable)
            {
                if (userLvControl.Alarm.AlarmHighValue <= newValue)
                {
                    Application.Current.Dispatcher.BeginInvoke(new Action(HightAlarm));
                }
                else
                {
                    Application.Current.Dispatcher.BeginInvoke(new Action(AlarmClear));
                }
            }
            else if(userLvControl.Alarm.LowIsEnable)
            {
                if (userLvControl.Alarm.AlarmLowValue >= newValue)
                {
                    Application.Current.Dispatcher.BeginInvoke(new Action(LowAlarm));
                }
                else
                {
                    Application.Current.Dispatcher.BeginInvoke(new Action(LowAlarmClear));
                }
            }
            else
            {
                Application.Current.Dispatcher.BeginInvoke(new Action(AlarmClear));
            }
        }
        /// <summary>
        /// Only installs the flashing brush, and only when sound is enabled; the sound itself comes
        /// later from HightAlarmEvent.
        /// </summary>
        private void StartColorAndSoundTask()
        {
            if (PlayHelper.EnableChanPlay)//报警声开启
            {
                lock (hasPlay)
                {
                    if (!(bool)hasPlay)
                    {
                        SolidColorBrush brush = new SolidColorBrush();
                        ColorAnimation redAnime = new ColorAnimation();
                        redAnime.From = Colors.Black;
                        redAnime.To = Colors.Red;
                        // 200 ms black to red, then reversed, gives a 400 ms flash cycle repeated
                        // forever.
                        redAnime.Duration = new TimeSpan(0, 0, 0, 0, 200);
                        redAnime.AutoReverse = true;
                        redAnime.RepeatBehavior = RepeatBehavior.Forever;
                        brush.BeginAnimation(SolidColorBrush.ColorProperty, redAnime, HandoffBehavior.Compose);
                        userLvControl.Background = brush;
                        hasPlay = true;
                    }
                }
            }

        }
        /// <summary>
        /// Always restores the background, but only stops playback if the flashing was started,
        /// using the same prefix and InIndex key as playSound.
        /// </summary>
        private void ChangeNormalState()
        {
            userLvControl.Background = this.normalColor;
            lock (hasPlay)
            {
                if ((bool)hasPlay)
                {
                    PlayHelper.StopPlay(playFilePre + userLvControl.InIndex.ToString());
                }
                hasPlay = false;
            }
        }
        /// <summary>
        /// Hands each tick to the UI thread, where HightAlarmEvent reads lvOver and the device
        /// lists.
        /// </summary>
        private void WaringTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            Application.Current.Dispatcher.BeginInvoke(new Action(HightAlarmEvent));
        }

        private void StartWaring()
        {
            this.StartColorAndSoundTask();
            lock (lvOver)
            {
                lvOver = true;
            }
            // Keeps an already running timer going, so repeated out-of-range readings don't reset
            // the 20-second period.
            if (!waringTimer.Enabled)
            {
                waringTimer.Start();
            }
        }
        private void StopWaring()
        {
            lock (lvOver)
            {
                lvOver = false;
            }

            this.ChangeNormalState();
            waringTimer.Stop();
            waringTimer.Enabled = false;
        }
        private void HightAlarm()
        {
            StartColorAndSoundTask();
            lock (lvOver)
            {
                lvOver = true;
            }
            if (!waringTimer.Enabled)
            {
                waringTimer.Start();
            }
        }

        private void LowAlarm()
        {
            StartColorAndSoundTask();
            lock (lvOver)
            {
                lvOver = true;
            }
            if (!waringTimer.Enabled)
            {
                waringTimer.Start();
            }
        }
        private void LowAlarmClear()
        {
            lock (lvOver)
            {
                lvOver = false;
            }
            this.ChangeNormalState();
            waringTimer.Stop();
            waringTimer.Enabled = false;
        }
        private void AlarmClear()
        {
            lock (lvOver)
            {
                lvOver = false;
            }
            this.ChangeNormalState();
            waringTimer.Stop();
            waringTimer.Enabled = false;
        }
        /// <summary>
        /// On each timer tick while the level is still out of range, plays the warning file and
        /// logs which device and channel are affected, but only when channel sound is enabled.
        /// </summary>
        private void HightAlarmEvent()
        {
            if ((bool)lvOver)//继续报警
            {
                // The IP text is the fallback label; an online device's name is preferred over a
                // searched device's name.
                string ip = ipAddress.ToString();
                if (DevManager.OnlinedDevices.ContainsKey(ipAddress))
                {
                    ip = DevManager.OnlinedDevices[ipAddress].Name;
                }
                else if (DevManager.SearchedDevices.ContainsKey(ipAddress))
                {
                    ip = DevManager.SearchedDevices[ipAddress].Name;
                }
                if (PlayHelper.EnableChanPlay)
                {
                    PlayHelper.playSound(ConfigBase.WaringSoundFileName, playFilePre + userLvControl.InIndex.ToString());
                    string logStr = "警告:" + ip + "设备,通道" + chanName + "的液位超过范围!!!";
                    LogHelper.WriteLog(logStr);
                }
            }
        }
    }
}
