/*
 * Watches a device's connection with a heartbeat: a DispatcherTimer sends a pulse command to the
 * device every 2 seconds, while a background thread waits for Puls to be called. If ten seconds
 * pass with no Puls, the thread stops the timer, starts the device's login timer and disconnects
 * the device. Start must run before the watch is active, and Dispose ends it.
 */
using System;
using System.Threading;
using System.Windows.Threading;

namespace UserRun.Models
{
     public class MThread
     {
        public Thread ThreadObj;
        public bool ThreadEnd;
        object obj;
        Device _dev;

        public MThread(Device device)
        {
            ThreadEnd = false;
            obj = new object();
            timer = new DispatcherTimer();
            _dev = device;
        }
        private DispatcherTimer timer;


        public void Start()
        {
            ThreadObj = new Thread(checkOnline);
            ThreadObj.Name = "Heart Check";
            ThreadObj.IsBackground = true;
            ThreadObj.Start();
            timer.Interval = new TimeSpan(0, 0, 2);
            timer.Tick += new EventHandler(control_tick);
            timer.Start();
        }
          public   void Dispose()
            {
                timer.Stop();
                //设置线程结束标志
                ThreadEnd = true;
                //必须设置响应标志,以退出循环
                Puls();            
                // .NET 10 has no Thread.Abort: the loop leaves on its own once it sees ThreadEnd,
                // and a wait that missed the pulse ends without acting on its timeout.
            }

          public void Puls()
          {
              // Pulse needs the lock, and if the thread is not waiting at that moment the signal
              // is lost.
              lock (obj)
              {
                  System.Threading.Monitor.Pulse(obj);
              }
          }

          public void checkOnline()
          {
              while (!ThreadEnd)
              {
                  lock (obj)
                  {
                     
                      // Wait returns false only after 10 000 ms pass without a pulse.
                      if (!System.Threading.Monitor.Wait(obj, 1000*10) && !ThreadEnd)
                      {
                          timer.Stop();
                          if (_dev != null)
                          {
                              // After a disconnect the loop keeps waiting, so each further silent
                              // ten seconds repeats these steps.
                              _dev._timerLogin.Start();
                              _dev.DisConnectDev();
                          }
               

                      }
                  }
              }
          }


          //超时控制  
          private void control_tick(object sender, EventArgs e)
          {
              System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(delegate
              {
                 if (_dev != null)
                 {
                     // The pulse is queued on the application's dispatcher, with an empty second
                     // argument.
                     cOpen.Protocol.CmdManager.Puls(_dev.IPAddr,string.Empty);
                 }
                  
              }));

          }
      }
  }
