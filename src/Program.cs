using System;
using System.Windows.Forms;
using System.Windows.Threading;

namespace AT_1500
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Form1 runs on DispatcherTimers, whose queue the WinForms loop of Mono never drains:
            // this timer runs the dispatcher's pending work on every tick of the message loop.
            Timer dispatcherPump = new Timer { Interval = 1 };
            dispatcherPump.Tick += (sender, e) =>
            {
                DispatcherFrame frame = new DispatcherFrame();
                Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
                Dispatcher.PushFrame(frame);
            };
            dispatcherPump.Start();
            Application.Run(new Form1());
        }
    }
}
