/*
 * Starts a station process and the program under test, and gives tests ways to watch and drive
 * both. Station launches the station with dotnet and gathers each line of its standard output into
 * a locked list. Tests take a mark, which is the line count, and then read or wait for lines after
 * it. RunningProgram prepares the settings and an XDG data folder, and listens for UDP datagrams
 * on loopback port 50002. It then starts the station and runs the program's Main on an STA thread
 * until the main window has a handle. Its helpers reach that window's controls, fields and methods
 * by reflection, always through Invoke on the window's thread.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using AT_1500;
using Xunit;
using Xunit.Abstractions;
using Xunit.Sdk;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Controller.Tests
{
    /// <summary>
    /// The station stand-in as a process: its standard output is what the program sent and what the
    /// devices answered, its standard input the radio operator's hands.
    /// </summary>
    public sealed class Station
    {
        /// <summary>
        /// Passed to the station as --tci-port and set as the program's TCI port, so both sides
        /// meet on it.
        /// </summary>
        public const int TciPort = 40123;
        /// <summary>
        /// Every output line of the station, appended from the output reader's thread. Reads and
        /// writes lock this list, and marks and WaitFor indexes count positions in it.
        /// </summary>
        private readonly List<string> lines = new List<string>();
        private Process process;

        public static string Root
        {
            get
            {
                // Climbs from the test binaries' folder until a folder holds Controller.sln; that
                // folder is the repository root.
                string dir = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(dir, "Controller.sln"))) dir = Path.GetDirectoryName(dir);
                return dir;
            }
        }

        /// <summary>The newest build of a file below a project's folder of the repo.</summary>
        public static string Built(string project, string file)
        {
            // Searches every configuration and framework folder below bin. When several builds
            // match, the one written last wins.
            return Directory.GetFiles(Path.Combine(Root, project, "bin"), file, SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
        }

        /// <summary>
        /// Must run before WaitFor or Operate. Lines of an earlier station run stay in the list, so
        /// the readiness wait searches only after the current mark.
        /// </summary>
        public void Start()
        {
            string dll = Built(Path.Combine("stubs", "Station"), "Station.dll");
            process = new Process
            {
                StartInfo = new ProcessStartInfo("dotnet", "\"" + dll + "\" --tci-port " + TciPort)
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                }
            };
            process.OutputDataReceived += (sender, e) =>
            {
                // Null data marks the end of the stream when the process exits, so it is not
                // logged.
                if (e.Data != null) lock (lines) lines.Add(e.Data);
            };
            process.Start();
            process.BeginOutputReadLine();
            WaitFor("station ready", Mark);
        }

        public void Stop()
        {
            // The list of lines is kept across Stop and Start, so marks taken before a restart
            // still index the same lines.
            process.Kill();
            process.WaitForExit();
        }

        public int Mark
        {
            // With 12 lines logged, Mark is 12 and Since(12) begins with the 13th line.
            get { lock (lines) return lines.Count; }
        }

        public string[] Since(int mark)
        {
            lock (lines) return lines.Skip(mark).ToArray();
        }

        /// <summary>Waits for a logged line that starts with text, after mark; returns its index.</summary>
        public int WaitFor(string text, int mark, int seconds = 10)
        {
            int index = -1;
            // The index is found among the lines after mark, so mark is added back. For example,
            // mark 12 and a match at the third later line give 14.
            RunningProgram.WaitUntil(() => (index = Array.FindIndex(Since(mark), line => line.StartsWith(text))) >= 0, seconds, "station log: " + text);
            return mark + index;
        }

        public void Operate(string command)
        {
            // Each command is one line on the station's standard input; flushing sends it at once
            // instead of leaving it buffered.
            process.StandardInput.WriteLine(command);
            process.StandardInput.Flush();
        }
    }

    /// <summary>
    /// Runs the program once in this process, as a user starts it, against the station stand-in.
    /// </summary>
    public sealed class RunningProgram : IDisposable
    {
        public readonly Station Station = new Station();
        /// <summary>
        /// A fresh folder per fixture under the temp folder; Dispose deletes it.
        /// </summary>
        public readonly string Home = Path.Combine(Path.GetTempPath(), "controller-tests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Text of each datagram received on port 50002, added by the listener thread; readers lock
        /// the list.
        /// </summary>
        public readonly List<string> Datagrams = new List<string>();
        private readonly UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 50002));
        public Form1 Form;

        public RunningProgram()
        {
            // Set before Main runs, so the program's user settings are stored below Home/data,
            // where the antenna test reads user.config.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, "data"));
            new Thread(() =>
            {
                IPEndPoint from = null;
                while (true)
                {
                    string text = Encoding.ASCII.GetString(udp.Receive(ref from));
                    lock (Datagrams) Datagrams.Add(text);
                }
            }) { IsBackground = true }.Start();
            // The station starts first so its ports are listening when the program connects.
            Station.Start();

            // Written to the shared default settings before Main runs, so the program loads them:
            // IP protocol, loopback addresses and the station's TCI port.
            AT_1500.Properties.Settings settings = AT_1500.Properties.Settings.Default;
            settings.ip_protocol = true;
            settings.ip_at1500 = "127.0.0.1";
            settings.mode = 0;
            settings.IP_address_thetis = "127.0.0.1";
            settings.TCI_port = Station.TciPort;
            // Main is non-public, so it is found by reflection. It runs the window's message loop
            // on this thread, which is where every Invoke call lands.
            Thread ui = new Thread(() => typeof(Form1).Assembly.GetType("AT_1500.Program")
                .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null)) { IsBackground = true };
            // Windows Forms needs a single-threaded apartment on the thread that runs the message
            // loop.
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
            // Waits for a handle as well as the window, because Invoke on a control without a
            // handle throws.
            WaitUntil(() => (Form = Application.OpenForms.OfType<Form1>().FirstOrDefault()) != null && Form.IsHandleCreated, 30, "main window");
        }

        /// <summary>
        /// Polls every 50 ms and throws TimeoutException naming what, once more than the given
        /// seconds have passed. A condition that holds at once returns without sleeping.
        /// </summary>
        public static void WaitUntil(Func<bool> condition, int seconds, string what)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.Elapsed.TotalSeconds > seconds) throw new TimeoutException("waited " + seconds + " s for " + what);
                Thread.Sleep(50);
            }
        }

        public T Ui<T>(Func<T> read)
        {
            // Runs read on the window's thread and waits for it. Invoke returns object, so the
            // result is cast back to T.
            return (T)Form.Invoke(read);
        }

        public void Ui(Action act)
        {
            Form.Invoke(act);
        }

        public Control Find(string name)
        {
            // Searches nested controls too and takes the first match; a name with no match throws
            // IndexOutOfRangeException.
            return Ui(() => Form.Controls.Find(name, true)[0]);
        }

        public string Text(string name)
        {
            return Ui(() => Find(name).Text);
        }

        public object Field(string name)
        {
            // Finds private, public and static fields alike; for a static field the instance
            // passed is ignored.
            FieldInfo field = typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            return Ui(() => field.GetValue(Form));
        }

        public void SetField(string name, object value)
        {
            FieldInfo field = typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
            Ui(() => field.SetValue(Form, value));
        }

        /// <summary>Calls a handler or method of the main window on its thread.</summary>
        public object Call(string method, params object[] args)
        {
            // Matches by name and argument count. When several overloads match, one whose last
            // parameter is MouseEventArgs is ordered first, so Press reaches the mouse handler.
            MethodInfo target = typeof(Form1).GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance)
                .Where(m => m.Name == method && m.GetParameters().Length == args.Length)
                .OrderByDescending(m => m.GetParameters().Select(p => p.ParameterType).LastOrDefault() == typeof(MouseEventArgs))
                .First();
            return Ui(() => target.Invoke(Form, args));
        }

        /// <summary>A mouse press on a control, as its MouseDown handler gets it.</summary>
        public void Press(string handler, MouseButtons button = MouseButtons.Left)
        {
            // The sender is null and the press is a single click at point (10, 10).
            Call(handler, null, new MouseEventArgs(button, 1, 10, 10, 0));
        }

        public void Dispose()
        {
            // Stops the station first, then closes the socket and removes Home with everything
            // below it.
            Station.Stop();
            udp.Close();
            if (Directory.Exists(Home)) Directory.Delete(Home, true);
        }
    }

    /// <summary>Runs the tests of a class in the order they are written.</summary>
    public sealed class WrittenOrder : ITestCaseOrderer
    {
        public IEnumerable<TTestCase> OrderTestCases<TTestCase>(IEnumerable<TTestCase> testCases) where TTestCase : ITestCase
        {
            // Method metadata tokens rise in declaration order, so sorting by them keeps the
            // written order.
            return testCases.OrderBy(test => test.TestMethod.Method.ToRuntimeMethod().MetadataToken);
        }
    }
}
