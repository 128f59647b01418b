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
            Form1 main = new Form1();
#if !WINDOWS
            // Mono stacks Form1's child windows in the order it creates them, which hides the labels behind pictureBox2,
            // and leaves a control hidden or empty at that time where it was: once Form1 is shown, and whenever a control
            // shows or resizes, this brings the controls to the front from the last to the first, as they are designed.
            main.Shown += (sender, e) =>
            {
                Control[] controls = new Control[main.Controls.Count];
                main.Controls.CopyTo(controls, 0);
                EventHandler restack = (control, args) =>
                {
                    for (int i = controls.Length - 1; i >= 0; i--) controls[i].BringToFront();
                };
                foreach (Control control in controls)
                {
                    control.VisibleChanged += restack;
                    control.SizeChanged += restack;
                }
                restack(main, e);
            };
#endif
            Application.Run(main);
        }
    }
}
