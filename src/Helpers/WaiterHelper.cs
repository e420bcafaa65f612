/*
 * Shows a waiting window on a separate STA thread and closes it from any thread, using stored size
 * and position values.
 */
using System;
using System.Threading;
using System.Windows.Threading;

namespace AlleVo.Helpers
{
    public class WaiterHelper
    {

        /// <summary>
        /// The background thread that owns the waiting window and runs its dispatcher loop.
        /// </summary>
        private Thread sta;

        /// <summary>
        /// Assigned on the background thread, so it stays null until that thread has created the
        /// window.
        /// </summary>
        private AlleVo.WaiterWindow ww;
        public double Width { get; set; }
        public double Height { get; set; }

        public double Top { get; set; }

        public double Left { get; set; }

        public WaiterHelper(double width, double height, double top, double left)
        {
            this.Width = width;
            this.Height = height;
            this.Top = top;
            this.Left = left;
        }
        /// <summary>
        /// The window runs on its own STA thread with its own dispatcher so it keeps drawing while
        /// the calling thread is busy; closing the window shuts that dispatcher down, which ends
        /// the thread.
        /// </summary>
        public void ShowWaiter(string firstCode, string secondCode, string thirdCode)
        {
            sta = new Thread(() =>
            {
                ww = new AlleVo.WaiterWindow(firstCode, secondCode, thirdCode);
                ww.Width = this.Width;
                ww.Height = this.Height;
                // The window is placed 10 units lower and 5 units further left than the stored
                // position.
                ww.Top = this.Top + 10;
                ww.Left = this.Left - 5;

                ww.Closed += (s, e) => Dispatcher.CurrentDispatcher.BeginInvokeShutdown(DispatcherPriority.Background);
                ww.Show();

                // Blocks this thread and pumps messages until the shutdown queued by the Closed
                // handler runs.
                Dispatcher.Run();
            });
            sta.SetApartmentState(ApartmentState.STA);
            sta.Start();
        }

        /// <summary>
        /// If called before the background thread has created the window, ww is still null and
        /// nothing is closed.
        /// </summary>
        public void HideWaiter()
        {
            try
            {
                if (ww != null)
                {
                    if (ww.Dispatcher.CheckAccess())
                    {
                        ww.Close();
                    }
                    else
                    {
                        // Close must run on the window's own thread, so the call is marshalled
                        // there and waits until it completes.
                        ww.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new ThreadStart(ww.Close));
                    }
                }
            }
            catch (Exception)
            {
            }

        }

    }
}
