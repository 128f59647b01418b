/*
 * Runs the main window of a controller for a remote antenna tuner, which is reached either over a
 * serial port or over TCP on port 50001. The radio's frequency comes in through a TCI websocket
 * client or, in the CAT modes, through a second serial port. Each new value goes to the tuner as
 * an FA command unless silence mode holds it back. Tuner replies are '#'…';' frames: I/O threads
 * queue them, and the UI thread drains them into static val_ fields that print_form shows and
 * echoes as UDP text to 127.0.0.1. DispatcherTimers drive reconnection, parsing, the two-needle
 * meter and the band sweep, whose points are kept in data_swr.csv.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Threading;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Net.WebSockets;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms.DataVisualization.Charting;
using WatsonWebsocket;
using System.Diagnostics;
namespace AT_1500
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Local UDP port for the 'Name:value' text that print_form, print_ant and
        /// pictureBox1_Paint send. It is read once from settings in the constructor.
        /// </summary>
        private int UdpPort;
        public static string recieve_thetis = string.Empty;
        public static string status = string.Empty;
        /// <summary>
        /// Radio frequency in kHz as text, taken from TCI vfo and DDS messages, e.g. '7150'.
        /// COMTimer and pictureBox1_Paint resend it to the tuner, and MainTimer shows it in silence
        /// mode.
        /// </summary>
        public static string Freq = string.Empty;
        public static string Band = string.Empty;
        /// <summary>
        /// Band number from 1 (160m) to 11 (6m), set by print_band. It stays 0 until a frequency
        /// inside one of the bands arrives. auto_change_ant and the sweep's range table both switch
        /// on it.
        /// </summary>
        public static int int_band = 0;
        /// <summary>
        /// Antenna (1 or 2) that the tuner last reported in a '#N' message. auto_change_ant only
        /// uses it as a starting value.
        /// </summary>
        public static int current_ant = 0; 
        public static string Tune = string.Empty;
        private int store_pwr = 0;
        private int pwr = 0;
        /// <summary>
        /// Forward power in watts, parsed from the tuner's '#P' message. It drives the bar in
        /// pictureBox_meter_Paint and the power needle in SWR_Print.
        /// </summary>
        public static int int_val_pwr = 0;
        /// <summary>
        /// SWR times 100, so 1.25 becomes 125. SWR_Print subtracts 100 from it to index swr_angle.
        /// </summary>
        public static int int_val_swr = 0;
        /// <summary>
        /// Full-scale power in watts, set in Form1_Load from the maxpower setting (100, 400, 800,
        /// 1200 or 1600). Both power displays divide by it. It stays 0 if the setting is outside 0
        /// to 4.
        /// </summary>
        public static int int_max_power = 0;


        

        /// <summary>
        /// Frequency text from the last '#F' message. print_form formats it, case 'S' of
        /// parse_UART_data keys sweep points on it, and pictureBox4_Paint places its marker from
        /// it.
        /// </summary>
        public static string val_Freq = string.Empty;
        public static string val_C = string.Empty;
        public static string val_L = string.Empty;
        public static string val_eff = string.Empty;
        public static string val_ssb_dig = string.Empty;
        public static string val_auto = string.Empty;
        public static string val_tune = string.Empty;
        public static string val_pwr = string.Empty;
        public static string store_val_pwr = string.Empty;
        // "0", as Label_swr shows, until the tuner's first SWR: SWR_Print parses it on power alone.
        public static string val_swr = "0";
        public static string val_error = string.Empty;
        public static string val_write_memory = string.Empty;
        public static string val_memory = string.Empty;
        /// <summary>
        /// '1' when the tuner's '#B' message reports operate mode. Any other value makes
        /// pictureBox1_Paint draw and announce the bypass state.
        /// </summary>
        public static string bypass = string.Empty;
        public static string l_memory = string.Empty;
        public static string AT_ONLINE = string.Empty;
        /// <summary>
        /// Set to 'freq_TCI' by parse_TCI after each radio frequency. MainTimer consumes and clears
        /// it.
        /// </summary>
        public static string ready_TCI = string.Empty;
        /// <summary>
        /// Names the case that print_form shows next. There is one slot only, so parse_UART_data
        /// calls print_form after every message, before the next message can overwrite it.
        /// ready_uart set to '1' arms print_form, which clears both afterwards.
        /// </summary>
        public static string ready_data = string.Empty;
        public static string ready_uart = string.Empty; 
        /// <summary>
        /// Longest tuner frame in bytes, '#' and ';' included. Port_OnReceiveData closes a frame
        /// once this many bytes are stored, even if no ';' came.
        /// </summary>
        private const byte msglen = 10;
        /// <summary>
        /// Length of a text CAT frame in mode 2. It is also the number of characters decoded,
        /// because the whole buffer is turned into a string.
        /// </summary>
        private const byte catmsglen = 14;
        private readonly byte[] messageBytes = new byte[msglen];
        private readonly byte[] catmessageBytes = new byte[catmsglen];
        /// <summary>
        /// Write index into messageBytes. Like parsing, it keeps its value between DataReceived
        /// events.
        /// </summary>
        private byte msgpos = 0;
        private bool parsing = false;
        /// <summary>
        /// Set by Configuration when the serial tuner port opened. The constructor and init read it
        /// before sending MA1.
        /// </summary>
        private bool portIsOpen = false;
        private bool port_catIsOpen = false;
        private bool check_con = false;

        /// <summary>
        /// Tuner serial port, 8 data bits, no parity, one stop bit, no handshake. Configuration
        /// replaces it, and so does COMTimer whenever it finds the port closed. It is not used in
        /// TCP mode.
        /// </summary>
        private SerialPort Port;
        /// <summary>
        /// Radio CAT port, created only when mode_cat is above 0. CATTimer reopens it.
        /// </summary>
        private SerialPort Port_cat;

        /// <summary>
        /// '1' asks print_form to repaint pictureBox1 (bypass and capacitor drawing) and '2' asks
        /// it to repaint pictureBox4 (frequency marker). The paint handlers reset it to '0'.
        /// </summary>
        public static string Repaint_screen = string.Empty;
        /// <summary>
        /// A '1' from the tuner's '#D' message draws the capacitor symbol at the right end of the
        /// diagram; anything else draws it at the left.
        /// </summary>
        public static string dir_cap = string.Empty;

        /// <summary>
        /// Display dimming choice that init sends as OL1 or OL0.
        /// </summary>
        public static bool dim_oled;

        public static StreamWriter sw;
        public static NetworkStream stream;

        //graph swr
        public static int array_i = 0;
        /// <summary>
        /// Number of points read back from data_swr.csv into array_freq_old and array_swr_old.
        /// </summary>
        public static int array_i_old = 0;
        private string newFileName = "data_swr.csv";
        /// <summary>
        /// Sweep results: the frequency in kHz at index i pairs with array_swr[i], a plain SWR such
        /// as 1.35. array_i counts the filled entries. A point is appended only for a frequency not
        /// yet present, so the count grows with distinct frequencies.
        /// </summary>
        private int[] array_freq = new int[100000];
        private float[] array_swr = new float[100000];
        /// <summary>
        /// Points loaded from data_swr.csv by Form1_Load. Form1_FormClosed does not write them
        /// back.
        /// </summary>
        private int[] array_freq_old = new int[100000];
        private float[] array_swr_old = new float[100000];
        private bool find_freq_dataset = false;
        /// <summary>
        /// True while the window is at its narrow width of 340. The menu key and button_size toggle
        /// it to 556.
        /// </summary>
        private bool screen_size = true;
        /// <summary>
        /// Bar length in pixels that pictureBox_meter_Paint drew last. old_len_bar keeps the
        /// previous length, and a white line is drawn there.
        /// </summary>
        private int len_bar = 0;
        private int old_len_bar = 0;

        public static float val_swr_ant = 0;
        /// <summary>
        /// Next frequency in kHz for the sweep to tune. It starts at freq_min and grows by
        /// step_ant_analyze on each start_swr_meter tick until it reaches freq_max.
        /// </summary>
        public static int freq_current_meter = 0;
        /// <summary>
        /// Sweep step in kHz: 5, 10, 20, 25 or 50 for step_ant_analyze settings 0 to 4.
        /// </summary>
        public int step_ant_analyze = 0;
        public static int freq_min = 0;
        public static int freq_max = 0;
        private string messageStr = String.Empty;
        private string messageStr_case = String.Empty;
        /// <summary>
        /// Host of the TCI websocket server, from settings.
        /// </summary>
        private string IP_thetis;

        /// <summary>
        /// True when the tuner is reached over TCP instead of serial. It switches the path in
        /// send_at, skips the serial part of Configuration and leaves COMTimer unstarted.
        /// </summary>
        bool ip_mode_at1500;

        /// <summary>
        /// Connected once in the constructor. Nothing in this form reconnects it; after a loss only
        /// LOST TCP is shown.
        /// </summary>
        private readonly TcpClient tcpClient = new TcpClient();
        private readonly UdpClient udpClient = new UdpClient();

        /// <summary>
        /// Progress window shown during the sweep. start_swr_meter hides it at the end. Its
        /// progress bar is a static member of Form6.
        /// </summary>
        private Form6 frm6 = new Form6();

        /// <summary>
        /// While true, CATTimer, COMTimer and TCITimer skip their link checks, and the config
        /// button and menu item open no further Form2.
        /// </summary>
        public static bool config_form = false;
        /// <summary>
        /// While true, print_result_ant_meter opens no chart window.
        /// </summary>
        public static bool swr_form = false;
        public static bool ptt_off = false;
        /// <summary>
        /// Set by COMTimer when the tuner port is closed. On the first tick that finds the port
        /// open again, the current frequency is resent and the flag is cleared.
        /// </summary>
        public static bool lost_ta = false;
        /// <summary>
        /// True while the cross-needle display is shown. The SWR_mode menu item toggles it.
        /// </summary>
        public static bool swr_display_mode = false;

        /// <summary>
        /// Filled by the receive callbacks on their I/O threads and drained by parse_UART_data and
        /// parse_TCI on the UI thread, hence concurrent. Each entry is one message.
        /// </summary>
        public static ConcurrentQueue<string> queue_uart = new ConcurrentQueue<string>();
        public static ConcurrentQueue<string> queue_TCI = new ConcurrentQueue<string>();

        /// <summary>
        /// False means tune lock: neither TCI tune requests nor a left click on the tune key send
        /// TU1. It is saved to settings on close, and MainTimer makes label_lock follow it.
        /// </summary>
        public static bool tune_enable = false;
        /// <summary>
        /// Copy of tune_enable kept while a sweep runs. start_swr_meter restores it at the end.
        /// </summary>
        public static bool store_tune_enable = false;
        /// <summary>
        /// Needle geometry shared by SWR_Print, sWRmodeToolStripMenuItem_Click and
        /// pictureBox5_Paint. d1 and d2 are lengths, (x0,y0) the pivots and (x1,y1) the tips, in
        /// pixels of pictureBox5.
        /// </summary>
        public static double d1;
        public static double d2;
        public static double d1_x0;
        public static double d1_y0;
        public static double d1_x1;
        public static double d1_y1;
        public static double d2_x0;
        public static double d2_y0;
        public static double d2_x1;
        public static double d2_y1;
        public static double temp_angle;

        /// <summary>
        /// SWR needle deflection in degrees, indexed by SWR×100 − 100. For example, SWR 1.10 gives
        /// index 10 and 6.0°, 1.50 gives index 50 and 36.0°, and 2.00 gives index 100 and 50.0°.
        /// The steps are coarse near SWR 1 and much finer above 2, so low SWR takes most of the
        /// travel. SWR_Print also reads entries 30 further on to set the needle length.
        /// </summary>
        public double[] swr_angle = { 0, 0.6, 1.2, 1.8, 2.4, 3.0, 3.6, 4.2, 4.8, 5.4, 6.0,7.3,8.6,9.9,11.2,12.5,13.8,
            15.1,16.4,17.7,19.0,19.7,20.4,21.1,21.8,22.5,23.2,23.9,24.6,25.3,26.0,26.5,27.0,27.5,28.0,28.5,29.0,29.5,30.0,30.5,31.0,31.5,32.0,
            32.5,33.0,33.5,34.0,34.5,35.0,35.5,36.0,36.3,36.6,36.9,37.2,37.5,37.8,38.1,38.4,38.7,39.0,39.3,39.6,39.9,40.2,40.5,40.8,41.1,41.4,
            41.7,42.0,42.4,42.8,43.2,43.6,44.0,44.4,44.8,45.2,45.6,46.0,46.2,46.4,46.6,46.8,47.0,47.2,47.4,47.6,47.8,48.0,48.2,48.4,48.6,48.8,
            49.0,49.2,49.4,49.6,49.8,50.0,50.16,50.32,50.48,50.64,50.8,50.96,51.12,51.28,51.44,51.6,51.76,51.92,52.08,52.24,52.4,52.56,52.72,52.88,
            53.04,53.2,53.36,53.52,53.68,53.84,54.0,54.16,54.32,54.48,54.64,54.8,54.96,55.12,55.28,55.44,55.6,55.76,55.92,56.08,56.24,56.4,56.56,56.72,56.88,57.04,
            57.2,57.36,57.52,57.68,57.84,58.0,58.08,58.16,58.24,58.32,58.4,58.48,58.56,58.64,58.72,58.8,58.88,58.96,59.04,59.12,59.2,59.28,59.36,59.44,59.52,59.6,
            59.68,59.76,59.84,59.92,60.0,60.08,60.16,60.24,60.32,60.4,60.48,60.56,60.64,60.72,60.8,60.88,60.96,61.04,61.12,61.2,61.28,61.36,61.44,61.52,61.6,61.68,
            61.76,61.84,61.92,62,62.105,62.21,62.315,62.42,62.525,62.63,62.735,62.84,62.945,63.05,63.155,63.26,63.365,63.47,63.575,63.68,63.785,63.89,63.995,64.1,
            64.205,64.31,64.415,64.52,64.625,64.73,64.835,64.94,65.045,65.15,65.255,65.36,65.465,65.57,65.675,65.78,65.885,65.99,66.095,66.2,66.305,66.41,66.515,66.62,
            66.725,66.83,66.935,67.04,67.145,67.25,67.355,67.46,67.565,67.67,67.775,67.88,67.985,68.09,68.195,68.3,68.405,68.51,68.615,68.72,68.825,68.93,69.035,69.14,
            69.245,69.35,69.455,69.56,69.665,69.77,69.875,69.98,70.085,70.19,70.295,70.4,70.505,70.61,70.715,70.82,70.925,71.03,71.135,71.24,71.345,71.45,71.555,71.66,
            71.765,71.87,71.975,72.08,72.185,72.29,72.395,72.5,72.605,72.71,72.815,72.92,73.025,73.13,73.235,73.34,73.445,73.55,73.655,73.76,73.865,73.97,74.075,74.18,
            74.285,74.39,74.495,74.6,74.705,74.81,74.915,75.02,75.125,75.23,75.335,75.44,75.545,75.65,75.755,75.86,75.965,76.07,76.175,76.28,76.385,76.49,76.595,76.7,
            76.805,76.91,77.015,77.12,77.225,77.33,77.435,77.54,77.645,77.75,77.855,77.96,78.065,78.17,78.275,78.38,78.485,78.59,78.695,78.8,78.905,79.01,79.115,79.22,
            79.325,79.43,79.535,79.64,79.745,79.85,79.955,80.06,80.165,80.27,80.375,80.48,80.585,80.69,80.795,80.9,81.005,81.11,81.215,81.32,81.425,81.53,81.635,81.74,
            81.845,81.95,82.055,82.16,82.265,82.37,82.475,82.58,82.685,82.79,82.895,83.00
            };

        /// <summary>
        /// Power needle deflection in degrees, indexed by percent of int_max_power from 0 to 100.
        /// For example, 50 % gives 57.0°. SWR_Print also indexes it with the needle's current angle
        /// to set the needle length.
        /// </summary>
        public static double[] pwr_angle = { 0, 3.8,7.6,11.4,15.2,19.0,20.8,22.6,24.4,26.2,28.0,29.0,30.0,31.0,32.0,33.0,34.0,35.0,36.0,37.0,38.0,38.8,39.6,40.4,
            41.2,42.0,42.6,43.2,43.8,44.4,45.0,45.8,46.6,47.4,48.2,49.0,49.4,49.8,50.2,50.6,51.0,51.6,52.2,52.8,53.4,54.0,54.6,55.2,55.8,56.4,57.0,57.4,57.8,58.2,
            58.6,59.0,59.4,59.8,60.2,60.6,61.0,61.4,61.8,62.2,62.6,63.0,63.6,64.2,64.8,65.4,66.0,66.4,66.8,67.2,67.6,68.0,68.2,68.4,68.6,68.8,69.0,69.4,69.8,70.2,70.6,71.0,71.4,71.8,
            72.2,72.6,73.0,73.4,73.8,74.2,74.6,75.0,75.4,75.8,76.2,76.6,77.0
            };



        /// <summary>
        /// Angle in degrees that the power needle currently shows. SWR_Print moves it toward its
        /// target and never lets it go below 0.
        /// </summary>
        public static double store_angle2 = 0;
        /// <summary>
        /// Angle in degrees that the SWR needle currently shows. It rises 2° per tick toward a
        /// higher target, falls 0.5° toward a lower one, and is clamped at 0.
        /// </summary>
        public static double store_angle1 = 0;
        /// <summary>
        /// True while a sweep runs. Only then does case 'S' of parse_UART_data record points.
        /// </summary>
        public static bool flag_swr_ant_start = false;
        /// <summary>
        /// Set by SWR_Print when the SWR exceeds swr_max_alarm. pictureBox5_Paint then draws a red
        /// frame.
        /// </summary>
        public static bool flag_swr_big = false;

        public static int flag_print_swr = 0;
        /// <summary>
        /// 4 ms animation tick for SWR_Print. It runs only while swr_display_mode is on.
        /// </summary>
        public static DispatcherTimer dispatcherTimer6 = new DispatcherTimer();
        /// <summary>
        /// Sweep step timer with a 2 s interval. Each tick tunes the next frequency.
        /// </summary>
        public static DispatcherTimer dispatcherTimer_start_swr_meter = new DispatcherTimer();
        /// <summary>
        /// 3 s timer that switches TUNE off and starts the step timer again.
        /// </summary>
        public static DispatcherTimer dispatcherTimer_stop_swr_meter = new DispatcherTimer();

        public static string debug_str = string.Empty;

        /// <summary>
        /// Set when the radio frequency lies between 142000 and 149000 kHz. MainTimer then shows '
        /// -VHF-' instead of a frequency. Any HF value sent to the tuner clears it.
        /// </summary>
        private bool vhf_mode;
        private bool style = false;
        /// <summary>
        /// Setting: when on, frequency updates and tune requests stop while the tuner is in bypass.
        /// silence_mode_on is the live state; pictureBox1_Paint sets and clears it.
        /// </summary>
        private bool silence_mode = false;
        private bool silence_mode_on = false;
        private int dataset_freq = 0;
        /// <summary>
        /// Radio link: 0 is the TCI websocket, 1 is binary CAT with a polled request, and 2 is text
        /// CAT frames that start with 'F'.
        /// </summary>
        private int mode_cat = 0;
        /// <summary>
        /// Last frequency forwarded from CAT. In mode 1 an unchanged value is not sent again.
        /// </summary>
        private int cat_store_freq = 0;
        private float dataset_swr = 0;


        /// <summary>
        /// TCI websocket client. It is null in the CAT modes, and TCITimer replaces it with a new
        /// instance whenever it is not connected.
        /// </summary>
        public static WatsonWsClient client;

        /// <summary>
        /// Receive buffer for the TCP tuner link, reused by every BeginRead.
        /// </summary>
        private byte[] buffer = new byte[1024];

        public delegate void MyDelegate_TCI();
        public delegate void MyDelegate_UART();

        #region Construct/Destroy
        /// <summary>
        /// Builds the form and reads settings. It then opens the tuner link (TCP here, or serial
        /// through Configuration) and the radio link, and starts the timers. The DispatcherTimers
        /// are created on this thread, so they tick on the UI thread. If another process with this
        /// executable's name is already running, it shows a message and kills itself before any
        /// port is opened.
        /// </summary>
        public Form1()
        {
            SetStyle(System.Windows.Forms.ControlStyles.OptimizedDoubleBuffer, true);
            this.InitializeComponent();
            this.DoubleBuffered = true;
            pictureBox_buttonWR.Cursor = Cursors.Hand;
            pictureBox_bypass.Cursor = Cursors.Hand;
            pictureBoxCin_out.Cursor = Cursors.Hand;
            pictureBox_Cminus.Cursor = Cursors.Hand;
            pictureBox_Cplus.Cursor = Cursors.Hand;
            pictureBox_Lminus.Cursor = Cursors.Hand;
            pictureBox_Lplus.Cursor = Cursors.Hand;
            pictureBox_menu.Cursor = Cursors.Hand;
            pictureBox_tune.Cursor = Cursors.Hand;
            pictureBox_SWR_Graph.Cursor = Cursors.Hand;


            Version version = Assembly.GetExecutingAssembly().GetName().Version;
            DateTime buildDate = new DateTime(2000, 1, 1);
            buildDate = buildDate.AddDays(version.Build);
            DateTime buildDateTime = buildDate.AddSeconds(version.Revision * 2);



            // transparency key color
            this.TransparencyKey = Color.Empty;

            label_error.ForeColor = Color.Red;
            // 'LOST UART' is only the initial text. CATTimer, TCITimer and the TCP paths write
            // their own link's text into the same label, so it shows whichever lost link wrote
            // last.
            label_error.Text = "LOST\nUART";
            label_error.Visible = false;
            button_size.Visible = false;
           



            pwr = 0;
            store_pwr = pwr;

            int_val_pwr = 0;

            label_swr10.Visible = false;
            label_swr50.Visible = false;
            label_swr100.Visible = false;


            // More than one process with this name means an instance is already running.
            if ((Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length) > 1)
            {

                MessageBox.Show("AT-1500 Controller is already running on this PC.", "AT-1500 Controller");
                Process.GetCurrentProcess().Kill();
            }

            dim_oled = Properties.Settings.Default.dim_oled;
            UdpPort = Properties.Settings.Default.UDP_port;
            IP_thetis = Properties.Settings.Default.IP_address_thetis;
            tune_enable = Properties.Settings.Default.tune_enable;
            mode_cat = Properties.Settings.Default.mode;
            ip_mode_at1500 = Properties.Settings.Default.ip_protocol;
            // style is fixed to true here, so Form1_Load always hides button_bypass and
            // button_config and uses the 370-pixel-high layout.
            style = true;
            silence_mode = Properties.Settings.Default.silence_mode;

            if (ip_mode_at1500)
            {
                try
                {
                    // Port 50001 on the configured tuner address. A failure only shows a message:
                    // stream stays null, and send_at then shows LOST TCP for every command.
                    tcpClient.Connect(Properties.Settings.Default.ip_at1500, 50001);
                    stream = tcpClient.GetStream();
                    // The anonymous object carries the stream and the buffer to ReadCallback,
                    // which reads them through dynamic.
                    stream.BeginRead(this.buffer, 0, this.buffer.Length, ReadCallback, new { Stream = stream, Buffer = this.buffer });
                    icon_box.Image = Properties.Resources.at_wifi;
                    icon_box.Visible = true;
                }
                catch
                {
                    MessageBox.Show("AT-1500 Controller not found");

                }

            }


            // Runs before the TCI client and the timers exist. With a serial tuner it already
            // sends FA, MA1 and OL commands and blocks this thread for about 1.1 s in its sleeps.
            Configuration(Properties.Settings.Default.com_port, Properties.Settings.Default.com_speed);

            TopMost = Properties.Settings.Default.on_top;

            #region TCI Config

            // Mode 0 follows the radio over TCI. In the other modes client stays null, and the
            // sweep key checks for that.
            if (mode_cat == 0)
            {
               
                client = new WatsonWsClient(IP_thetis, Properties.Settings.Default.TCI_port, false);
                client.MessageReceived += MessageReceived;
                client.Start();

                // A failed first connection only shows a message; TCITimer retries every 10 s.
                if (!client.Connected)
                {
                    MessageBox.Show("TCI is closed");
                }
            }

            #endregion
            // 300 ms timer for the tune-lock indicator and for the VHF and silence-mode frequency
            // display.
            DispatcherTimer dispatcherTimer = new DispatcherTimer();
            dispatcherTimer.Tick += new EventHandler(MainTimer);
            dispatcherTimer.Interval = new TimeSpan(0, 0, 0, 0, 300);
            dispatcherTimer.Start();


            // COMTimer only watches the serial tuner link. In TCP mode nothing reopens the link.
            if (!ip_mode_at1500)
            {

            DispatcherTimer dispatcherTimer2 = new DispatcherTimer();
            dispatcherTimer2.Tick += new EventHandler(COMTimer);
            dispatcherTimer2.Interval = new TimeSpan(0, 0, 0, 3, 0);
            dispatcherTimer2.Start();

            }

            // In TCI mode the radio link is checked every 10 s. In the CAT modes CATTimer also
            // sends the mode-1 poll, so it runs every 100 ms.
            if (mode_cat == 0)
            {

                DispatcherTimer dispatcherTimer3 = new DispatcherTimer();
                dispatcherTimer3.Tick += new EventHandler(TCITimer);
                dispatcherTimer3.Interval = new TimeSpan(0, 0, 0, 10, 0);
                dispatcherTimer3.Start();

            }
            else
            {

                DispatcherTimer dispatcherTimer3 = new DispatcherTimer();
                dispatcherTimer3.Tick += new EventHandler(CATTimer);
                dispatcherTimer3.Interval = new TimeSpan(0, 0, 0, 0, 100);
                dispatcherTimer3.Start();

            }

            // Drains both receive queues every 100 ms, in addition to the BeginInvoke calls made
            // by the receive handlers.
            DispatcherTimer dispatcherTimer4 = new DispatcherTimer();
            dispatcherTimer4.Tick += new EventHandler(ParseTimer);
            dispatcherTimer4.Interval = new TimeSpan(0, 0, 0, 0, 100);
            dispatcherTimer4.Start();

            // The sweep timers and the needle timer are wired here. Only
            // pictureBox_SWR_Graph_MouseDown and sWRmodeToolStripMenuItem_Click start them.
            dispatcherTimer_start_swr_meter.Tick += new EventHandler(start_swr_meter);
            dispatcherTimer_start_swr_meter.Interval = new TimeSpan(0, 0, 0, 2, 0);

            dispatcherTimer_stop_swr_meter.Tick += new EventHandler(stop_swr_meter);
            dispatcherTimer_stop_swr_meter.Interval = new TimeSpan(0, 0, 0, 3, 0);

            dispatcherTimer6.Tick += new EventHandler(SWR_Print);
            dispatcherTimer6.Interval = new TimeSpan(0, 0, 0, 0, 4);




            // portIsOpen is true only if Configuration opened the serial tuner port, and init has
            // already sent MA1 once by then.
            if (portIsOpen)
            {
                send_at("MA1;");
                check_con = true;
            }

        }

        #endregion
        /// <summary>
        /// Runs on an I/O thread for each completed read. Each chunk is queued whole, so it can
        /// hold several tuner messages or part of one, and parse_UART_data treats it as a single
        /// message. A zero-byte read means the peer closed the connection, and no further read is
        /// started.
        /// </summary>
        public void ReadCallback(IAsyncResult ar)
        {
            dynamic asyncState = ar.AsyncState;

            NetworkStream nwStream = asyncState.Stream;
            byte[] buffer = asyncState.Buffer;
            try
            {
                int bytesRead = nwStream.EndRead(ar);
                if (bytesRead > 0)
                {
                    // Queued only. ParseTimer picks the chunk up on the UI thread; nothing is
                    // invoked from here.
                    queue_uart.Enqueue(System.Text.Encoding.UTF8.GetString(buffer, 0, bytesRead));
                    nwStream.BeginRead(buffer, 0, buffer.Length, ReadCallback, new { Stream = nwStream, Buffer = buffer });

                }
                else
                {
                    // Соединение закрыто удаленным устройством
                    nwStream.Close();
                }
            }
            catch
            {
                // Reached when EndRead throws, for example after the stream was closed. The read
                // chain ends here.
                label_error.ForeColor = Color.Red;
                label_error.Text = "LOST\nTCP";
                label_error.Visible = true;
            }
        }

        


        /// <summary>
        /// Maps a frequency in kHz to a band name and number, e.g. 7150 → '40m' and int_band 4. A
        /// frequency outside every range leaves Band and int_band unchanged, so the label keeps
        /// showing the last band. Automatic antenna switching runs only when the band number
        /// changes.
        /// </summary>
        public void print_band(int int_freq)
        {
            int int_band_store = int_band;
            if (int_freq >= 1800 & int_freq <= 2000) { Band = "160m"; int_band = 1; }
            if (int_freq >= 3500 & int_freq <= 4000) { Band = "80m"; int_band = 2; }
            if (int_freq >= 5020 & int_freq <= 5455) { Band = "60m"; int_band = 3; }
            if (int_freq >= 7000 & int_freq <= 7300) { Band = "40m"; int_band = 4; }
            if (int_freq >= 10100 & int_freq <= 10150) { Band = "30m"; int_band = 5; }
            if (int_freq >= 14000 & int_freq <= 14350) { Band = "20m"; int_band = 6; }
            if (int_freq >= 18068 & int_freq <= 18168) { Band = "17m"; int_band = 7; }
            if (int_freq >= 21000 & int_freq <= 21450) { Band = "15m"; int_band = 8; }
            if (int_freq >= 24890 & int_freq <= 24990) { Band = "12m"; int_band = 9; }
            if (int_freq >= 28000 & int_freq <= 29700) { Band = "10m"; int_band = 10; }
            if (int_freq >= 50000 & int_freq <= 54000) { Band = "6m"; int_band = 11; }
            label_band.Text = Band;
            if (int_band_store != int_band) auto_change_ant();

        }

        /// <summary>
        /// With the ant_auto setting on, sends AN1 or AN2 according to the per-band setting for
        /// int_band. A setting other than 1 or 2, or int_band 0, sends nothing. current_ant is not
        /// changed here; print_form updates it when the tuner confirms with '#N'.
        /// </summary>
        public void auto_change_ant()
        {
            int select_ant = current_ant;
            if (Properties.Settings.Default.ant_auto)
            {
                
                switch (int_band)
                {
                    case 1: // "160m"
                        select_ant = Properties.Settings.Default.band_160;
                        switch (select_ant)
                        {
                            case 1:
                                send_at("AN1;");
                                break;
                            case 2:
                                send_at("AN2;");
                                break;

                        }
                        break;

                    case 2: // "80m"
                        select_ant = Properties.Settings.Default.band_80;
                        switch (select_ant)
                        {
                            case 1:
                                send_at("AN1;");
                                break;
                            case 2:
                                send_at("AN2;");
                                break;

                        }
                        break;
                    case 3: // "60m"
                        select_ant = Properties.Settings.Default.band_60;
                        switch (select_ant)
                        {
                            case 1:
                                send_at("AN1;");
                                break;
                            case 2:
                                send_at("AN2;");
                                break;

                        }
                        break;

                    case 4: // "40m"

                        select_ant = Properties.Settings.Default.band_40;
                        switch (select_ant)
                        {
                            case 1:
                                send_at("AN1;");
                                break;
                            case 2:
                                send_at("AN2;");
                                break;

                        }
                        break;

                    case 5: // "30m"
                        select_ant = Properties.Settings.Default.band_30;
                        switch (select_ant)
                        {
                            case 1:
                                send_at("AN1;");
                                break;
                            case 2:
                                send_at("AN2;");
                                break;

                        }
                        break;

                    case 6: // "20m"
                        select_ant = Properties.Settings.Default.band_20;
                        switch (select_ant)
                        {
                            case 1:
                                send_at("AN1;");
                                break;
                            case 2:
                                send_at("AN2;");
                                break;

                        }
                        break;

                    case 7: // "17m"
                        select_ant = Properties.Settings.Default.band_17;
                        switch (select_ant)
                        {
                            case 1:
                                send_at("AN1;");
                                break;
                            case 2:
                                send_at("AN2;");
                                break;

                        }
                        break;

                    case 8: // "15m"
                        
                        select_ant = Properties.Settings.Default.band_15;
                        switch (select_ant)
                        {
                            case 1:
                                send_at("AN1;");
                                break;
                            case 2:
                                send_at("AN2;");
                                break;

                        }
                        break;

                    case 9: // "12m"

                        select_ant = Properties.Settings.Default.band_12;
                        switch (select_ant)
                        {
                            case 1:
                                send_at("AN1;");
                                break;
                            case 2:
                                send_at("AN2;");
                                break;

                        }
                        break;

                    case 10: // "10m"

                        select_ant = Properties.Settings.Default.band_10;
                        switch (select_ant)
                        {
                            case 1:
                                send_at("AN1;");
                                break;
                            case 2:
                                send_at("AN2;");
                                break;

                        }
                        break;

                    case 11: // "6m"
                        select_ant = Properties.Settings.Default.band_6;
                        switch (select_ant)
                        {
                            case 1:
                                send_at("AN1;");
                                break;
                            case 2:
                                send_at("AN2;");
                                break;

                        }
                        break;
                }
            }
        }

        #region Print form

        /// <summary>
        /// Serves repaint requests first, whatever the state of ready_uart. Then, when ready_uart
        /// is '1', shows the one value that ready_data names and clears both. parse_UART_data calls
        /// it once per message on the UI thread.
        /// </summary>
        public void print_form()
        {
            switch (Repaint_screen)
            {
                case "1":
                    Repaint_screen = "0";
                    pictureBox1.Refresh();
                    break;
                case "2":
                    Repaint_screen = "0";
                    pictureBox4.Refresh();
                    break;
            }

            if (ready_uart == "1")
            {
                // ready_data values written by parse_TCI, 'freq_TCI' and 'tune', match no case
                // here.
                switch (ready_data)
                {
                    case "AUTO":
                        switch (val_auto)
                        {
                            case "+":
                                Label_auto.Text = "+";
                                break;
                            case "-":
                                Label_auto.Text = "-";
                                break;
                        }
                        break;
                    case "X":
                        if (val_error == "P")
                        {
                            // ServiceNotification shows the box on the active desktop even though
                            // no owner window is given.
                            MessageBox.Show("The maximum range in TUNE mode has been exceeded", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                        }
                        break;
                    case "R":
                        if (val_ssb_dig == "T")
                        {
                            // An 'R' reading of 'T' switches the link icon to the USB picture;
                            // other values leave it unchanged.
                            icon_box.Image = Properties.Resources.at_usb;
                            icon_box.Visible = true;
                        }
                        break;
                    case "Memory":
                        switch (val_memory)
                        {
                            // Bank 1 is shown in lime and bank 2 in red. print_ant shows the
                            // antenna name and sends the UDP 'A:' message.
                            case "1":
                                Label_memory.Text = "1";
                                Label_memory.ForeColor = Color.Lime;
                                print_ant(1);
                                current_ant = 1;
                                break;
                            case "2":
                                print_ant(2);
                                current_ant = 2;
                                Label_memory.Text = "2";
                                Label_memory.ForeColor = Color.Red;
                                break;
                        }
                        break;
                    case "Eff":
                        label_Eff.Text = val_eff;
                        break;
                    case "P":
                        // val_pwr already has its spaces removed, e.g. '#P: 150;' arrives here as
                        // '150'.
                        pwr = int.Parse(val_pwr, System.Globalization.CultureInfo.InvariantCulture);
                        int_val_pwr = int.Parse(val_pwr, System.Globalization.CultureInfo.InvariantCulture);
                        pictureBox_meter.Invalidate();
                        Label_pwr.Text = val_pwr;
                        string pwr_str = "FwdPower:" + val_pwr;
                        udpClient.Send(Encoding.ASCII.GetBytes(pwr_str), Encoding.ASCII.GetBytes(pwr_str).Length, "127.0.0.1", UdpPort);
                        store_pwr = pwr;
                        if (swr_display_mode)
                        {
                            flag_print_swr = 2;
                        }
                        break;
                    case "W":
                        if (val_write_memory == "1")
                        {
                            label_write.ForeColor = Color.Lime;
                            label_write.Text = "write pass";
                            label_write.Visible = true;
                        }
                        if (val_write_memory == "0")
                        {
                            label_write.ForeColor = Color.Red;
                            label_write.Text = "write error";
                            label_write.Visible = true;
                        }
                        if (val_write_memory == "X")
                        {
                            label_FREQ.ForeColor = Color.Yellow;
                        }
                        if (val_write_memory == "Y")
                        {
                            label_FREQ.ForeColor = Color.Lime;
                        }
                        break;
                    case "T":
                        if (val_tune == "1") label_tune.ForeColor = Color.Lime;
                        if (val_tune == "2") label_tune.ForeColor = Color.Yellow;
                        if (val_tune == "0") label_tune.ForeColor = Color.Red;
                        label_tune.Visible = true;
                        break;
                    case "S":
                        float swr_new = float.Parse(val_swr, System.Globalization.CultureInfo.InvariantCulture);
                        float swr_old = float.Parse(Label_swr.Text, System.Globalization.CultureInfo.InvariantCulture);
                        Label_swr.Text = val_swr;
                        // The alarm colour uses the swr_max_alarm setting. With 2.0, for example,
                        // a reading of 2.10 turns the label red and 1.90 turns it lime.
                        float swr_alarm = (float)Properties.Settings.Default.swr_max_alarm;
                        if (swr_new > swr_alarm)
                        {
                            Label_swr.ForeColor = Color.Red;
                        }
                        else
                        {
                            Label_swr.ForeColor = Color.Lime;
                        }
                        string swr_str = "SWR:" + val_swr;
                        udpClient.Send(Encoding.ASCII.GetBytes(swr_str), Encoding.ASCII.GetBytes(swr_str).Length, "127.0.0.1", UdpPort);
                        // Scaled to hundredths for SWR_Print, so 1.25 becomes 125.
                        int_val_swr = Convert.ToInt32(swr_new * 100);
                        if (swr_display_mode)
                        {
                            flag_print_swr = 1;
                        }
                        break;
                    case "F":
                        label_tune.Visible = false;
                        label_write.Visible = false;
                        // The first character of val_Freq decides the format. A leading '0' is
                        // dropped and the point goes after one digit ('07150' → '7.150');
                        // otherwise it goes after two ('14150' → '14.150'). print_band gets the
                        // parsed number, 7150 or 14150.
                        print_band(int.Parse(val_Freq, System.Globalization.CultureInfo.InvariantCulture));
                        if (val_Freq.Substring(0, 1) == "0")
                        {
                            label_FREQ.Text = val_Freq.Substring(1, 4).Insert(1, ".");
                            string freq_str = "F:" + val_Freq.Substring(1, 4).Insert(1, ".");
                            udpClient.Send(Encoding.ASCII.GetBytes(freq_str), Encoding.ASCII.GetBytes(freq_str).Length, "127.0.0.1", UdpPort);
                        }
                        else
                        {
                            label_FREQ.Text = val_Freq.Substring(0, 5).Insert(2, ".");
                            string freq_str = "F:" + val_Freq.Substring(0, 5).Insert(2, ".");
                            udpClient.Send(Encoding.ASCII.GetBytes(freq_str), Encoding.ASCII.GetBytes(freq_str).Length, "127.0.0.1", UdpPort);
                        }
                        break;
                    case "C":
                        // The label shows the full text. The UDP copy drops the last three
                        // characters; the L case below drops the last two.
                        Label_C.Text = val_C;
                        val_C.Replace(" ", "");
                        string c_str = "C:" + val_C.Substring(0, val_C.Length - 3);
                        udpClient.Send(Encoding.ASCII.GetBytes(c_str), Encoding.ASCII.GetBytes(c_str).Length, "127.0.0.1", UdpPort);
                        break;
                    case "L":
                        Label_L.Text = val_L;
                        val_L.Replace(" ", "");
                        string l_str = "L:" + val_L.Substring(0, val_L.Length - 2);
                        udpClient.Send(Encoding.ASCII.GetBytes(l_str), Encoding.ASCII.GetBytes(l_str).Length, "127.0.0.1", UdpPort);
                        break;
                }
                ready_data = "";
                ready_uart = "";
            }
        }

        /// <summary>
        /// Runs every 100 ms unless config_form is set. It reopens the CAT port if closed and shows
        /// LOST CAT, writes the fixed request frame in mode 1, and keeps Port_cat_OnReceiveData
        /// subscribed exactly once.
        /// </summary>
        private void CATTimer(object sender, EventArgs e)
        {
            if (!config_form)
            {

                if (!Port_cat.IsOpen)
                {
                    label_ssb_dig.Visible = false;
                    label_error.Text = "LOST\n  CAT";
                    label_error.Visible = true;

                    try
                    {
                        Port_cat.Open();
                        port_catIsOpen = true;
                    }
                    catch
                    {

                    }

                }


                try
                {
                    if (Port_cat.IsOpen)
                    {
                        if (mode_cat == 1)
                        {
                            // Fixed request bytes for mode 1. Port_cat_OnReceiveData decodes the
                            // reply.
                            Byte[] bytesToSend = { 0xFE, 0xFE, 0x94, 0xE0, 0x03, 0xFD,};
                            Port_cat.Write(bytesToSend, 0, bytesToSend.Length);
                        }

                        // Removing the handler before adding it leaves one subscription even
                        // though this runs every tick. Adding it alone would attach another copy
                        // every 100 ms.
                        Port_cat.DataReceived -= Port_cat_OnReceiveData;
                        Port_cat.DataReceived += new SerialDataReceivedEventHandler(Port_cat_OnReceiveData);

                        label_ssb_dig.Visible = true;
                        label_error.Visible = false;

                    }

                }
                catch (Exception exc)
                {
                    MessageBox.Show("Error sending data over CAT: " + exc.Message);
                }

            }
            
        }

        /// <summary>
        /// Runs every 3 s with a serial tuner. When the port is closed, it marks the link lost and
        /// builds a fresh SerialPort from the saved settings. When the port is open again after a
        /// loss, it resends the radio frequency so the tuner catches up. Port_OnReceiveData is
        /// attached only to the new port.
        /// </summary>
        private void COMTimer(object sender, EventArgs e)
        {
            if (!config_form)
            {
                if (Port.IsOpen)
                {
                    if (lost_ta)
                    {
                        //for reenable tune lock
                        lost_ta = false;
                        label_FREQ.ForeColor = Color.Lime;
                        label_error.Visible = false;
                        if (!silence_mode_on && !string.IsNullOrEmpty(Freq))
                        {
                            // The frequency in kHz becomes a ten-digit field: '7150' →
                            // 'FA0000715000;' and '14150' → 'FA0001415000;'. Exactly 9999, and
                            // 60000 or more, send nothing.
                            if (int.Parse(Freq) < 9999)
                            {
                                send_at("FA0000" + Freq + "00;");
                                vhf_mode = false;
                            }

                            if (int.Parse(Freq) > 9999 & int.Parse(Freq) < 60000)
                            {
                                vhf_mode = false;
                                send_at("FA000" + Freq + "00;");
                            }
                        }
                    }
                }
                else
                {
                    lost_ta = true;
                    label_FREQ.ForeColor = Color.Red;
                    label_error.Text = "LOST\nUART";
                    label_error.Visible = true;

                    // Same settings as in Configuration, but always taken from the saved com_port
                    // and com_speed.
                    Port = new SerialPort(Properties.Settings.Default.com_port, Properties.Settings.Default.com_speed, Parity.None, 8, StopBits.One)
                    {
                        Handshake = Handshake.None,
                        DtrEnable = false,
                        RtsEnable = false
                    };
                    try
                    {
                        Port.Open();
                    }
                    catch
                    {

                    }
                    if (Port.IsOpen)
                    {
                        Port.DataReceived += new SerialDataReceivedEventHandler(Port_OnReceiveData);

                    }
                }

            }
        }

        /// <summary>
        /// Runs every 10 s in TCI mode. When the websocket is down, it shows LOST TCI and replaces
        /// client with a newly started instance; otherwise it clears the error. The TCP check below
        /// runs whatever the state of config_form.
        /// </summary>
        private void TCITimer(object sender, EventArgs e)
        {
            if (!config_form)
            {
                if (!client.Connected)
                {
                    label_ssb_dig.Visible = false;
                    label_error.Text = "LOST\n  TCI";
                    label_error.Visible = true;

                    // The new instance uses the same host and the TCI_port setting, with its own
                    // MessageReceived subscription.
                    client = new WatsonWsClient(IP_thetis, Properties.Settings.Default.TCI_port, false);
                    client.MessageReceived += MessageReceived;
                    client.Start();


                }
                else
                {
                    label_ssb_dig.Visible = true;
                    label_error.Visible = false;
                }
            }

            if (ip_mode_at1500)
            {
                try
                {
                    // A one-byte write of '0'. A failure is ignored here, and the label state
                    // comes from tcpClient.Connected below.
                    stream.Write(Encoding.UTF8.GetBytes("0"), 0, 1);
                }
                catch
                {
                }


                if (!tcpClient.Connected)
                {

                    label_error.ForeColor = Color.Red;
                    label_error.Text = "LOST\nTCP";
                    label_error.Visible = true;

                }
            }
        }

        /// <summary>
        /// Drains TCI messages first, then UART messages. Both run on the UI thread, like the
        /// BeginInvoke path, so each queue has a single consumer thread.
        /// </summary>
        private void ParseTimer(object sender, EventArgs e)
        {

            parse_TCI();
            parse_UART_data();


        }

        /// <summary>
        /// Every 300 ms, keeps label_lock and the menu check in step with tune_enable, which
        /// several handlers change without touching them. In the CAT modes it shows ' -VHF-', and
        /// after a TCI frequency it shows the radio's own frequency while silence mode holds the
        /// tuner.
        /// </summary>
        private void MainTimer(object sender, EventArgs e)
        {
            if (tune_enable)
            {
                label_lock.Visible = false;
                toolStripMenuItem_tune_lock.Checked = false;
            }
            else
            {
                label_lock.Visible = true;
                toolStripMenuItem_tune_lock.Checked = true;
            }
            // In the CAT modes vhf_mode overrides the frequency display on every tick, even after
            // a '#F' update.
            if (mode_cat > 0 & vhf_mode)
            {
                label_FREQ.ForeColor = Color.SandyBrown;
                label_FREQ.Text = " -VHF-";
            }
            if(ready_TCI == "freq_TCI")
            {
                ready_TCI = "";
                if (!silence_mode_on)
                {
                    if (vhf_mode)
                    {
                        label_FREQ.ForeColor = Color.SandyBrown;
                        label_FREQ.Text = " -VHF-";
                    }
                }
                else
                {
                    label_FREQ.ForeColor = Color.SandyBrown;
                    // Freq such as '7150' gets its point after one digit and '14150' after two.
                    // Values above 60000 show only ' -VHF-', and exactly 9999 or 60000 leave the
                    // text unchanged.
                    if(int.Parse(Freq) < 9999)
                    {
                        label_FREQ.Text = Freq.Insert(1, ".");
                    }
                    if (int.Parse(Freq) > 9999 & int.Parse(Freq) < 60000)
                    {
                        label_FREQ.Text = Freq.Insert(2, ".");
                    }
                    if (int.Parse(Freq) > 60000)
                    {
                        label_FREQ.Text = " -VHF-";
                    }
                }
            }
        }
        #endregion
        #region TCP/IP
        /// <summary>
        /// Runs on the websocket client's thread. The TCI queue is drained on the UI thread only,
        /// here through BeginInvoke and also by ParseTimer.
        /// </summary>
        private void MessageReceived(object sender, MessageReceivedEventArgs args)
        {
            // Each websocket message becomes one queue entry.
            string str = Encoding.UTF8.GetString(args.Data.Array, 0, args.Data.Count);

            queue_TCI.Enqueue(str);

            if (InvokeRequired) BeginInvoke(new MyDelegate_TCI(parse_TCI));

        }

        /// <summary>
        /// Runs on the serial port's thread for each batch of CAT bytes. It reads whatever is
        /// waiting, decodes a frequency in kHz according to mode_cat, and forwards it with send_at
        /// unless silence mode is on. Frequencies between 142000 and 149000 only set vhf_mode.
        /// </summary>
        private void Port_cat_OnReceiveData(object sender, SerialDataReceivedEventArgs e)
        {
            bool startFound = false;
            int len = 0;
            int long_freq = 0;
            string long_freq_str;
            string cat_str;
            bool cat_flag = false;
            byte[] buff = new byte[100];

            

            SerialPort sp = (SerialPort)sender;
            if (sp.IsOpen)
            {
                // Sized to exactly the waiting bytes. If the port is closed, the 100-byte array
                // stays, all zeros, and decodes to nothing.
                buff = new byte[sp.BytesToRead];
            }
            try
            {
                sp.Read(buff, 0, buff.Length);

            }
            catch
            {
            }
            switch (mode_cat)
            {
                case 1:
                    try
                    {
                        // Two decimal digits per byte, low nibble first, from buff[5] (ones and
                        // tens) to buff[9]. For example, buff[5..9] = 00 00 15 07 00 gives 5×10000
                        // + 1×100000 + 7×1000000 = 7150000. A reply shorter than ten bytes throws,
                        // and long_freq stays 0.
                        long_freq = (((buff[5] & 0x0F)) + (((buff[5] >> 4) & 0x0F) * 10) + ((buff[6] & 0x0F) * 100) + (((buff[6] >> 4) & 0x0F) * 1000) +
                        ((buff[7] & 0x0F) * 10000) + (((buff[7] >> 4) & 0x0F) * 100000) + ((buff[8] & 0x0F) * 1000000) + (((buff[8] >> 4) & 0x0F) * 10000000)
                        + ((buff[9] & 0x0F) * 100000000) + (((buff[9] >> 4) & 0x0F) * 1000000000));
                    }
                    catch
                    {
                        long_freq = 0;
                    }
                    if (long_freq > 0)
                    {
                        long_freq_str = long_freq.ToString();
                        // Dropping the last three digits turns 7150000 into '7150', the kHz form
                        // that the FA commands use.
                        long_freq_str = long_freq_str.Substring(0, long_freq_str.Length - 3);
                        try
                        {
                            long_freq = int.Parse(long_freq_str);
                        }
                        catch
                        {

                        }
                        // Only a changed value is forwarded. cat_store_freq is updated only when a
                        // value is actually sent.
                        if (cat_store_freq != long_freq)
                        {
                            if (!silence_mode_on)
                            {
                                // '7150' → 'FA0000715000;' and '14150' → 'FA0001415000;', the same
                                // format COMTimer uses.
                                if (long_freq > 1000& long_freq < 9999)
                                {
                                    send_at("FA0000" + long_freq.ToString() + "00;");
                                    cat_store_freq = long_freq;
                                    vhf_mode = false;
                                }

                                if (long_freq > 9999 & long_freq < 60000)
                                {
                                    vhf_mode = false;
                                    send_at("FA000" + long_freq.ToString() + "00;");
                                    cat_store_freq = long_freq;
                                }
                                if (long_freq > 142000 & long_freq < 149000)
                                {
                                    vhf_mode = true;
                                }
                            }
                        }
                    }
                    break;
                case 2:
                    cat_str = "";
                    // Mode 2 scans for a text frame that starts at 'F' (0x46) and ends at ';'
                    // (0x3B) or after 14 bytes; bytes outside a frame, such as the tail of one
                    // begun in an earlier batch, close nothing. startFound and len are locals, so
                    // a frame split across two DataReceived events is lost. When several complete
                    // frames arrive in one batch, the last one sets long_freq. With no complete
                    // frame, long_freq stays 0 and nothing is sent.
                    foreach (byte element in buff)
                    {

                        if (!startFound)
                        {
                            if (element == 0x46)
                            {
                                len = 0;
                                startFound = true;
                                catmessageBytes[len++] = element;
                            }
                        }
                        else if (startFound)
                            catmessageBytes[len++] = element;

                        if (startFound & (len == catmsglen | element == 0x3B))
                        {
                            cat_str = Encoding.UTF8.GetString(catmessageBytes);
                            // The whole 14-byte buffer is decoded, so characters 2 to 9 are always
                            // the ones parsed. For example, 'FA00007150000;' gives '00007150' and
                            // 7150. Unlike mode 1, every batch that holds a frame is forwarded,
                            // even when the value is unchanged.
                            long_freq = int.Parse(cat_str.Substring(2, cat_str.Length - 6));
                            startFound = false;
                        }                       
                    }
                    if (!silence_mode_on)
                    {
                        if (long_freq > 1000 & long_freq < 9999)
                        {
                            send_at("FA0000" + long_freq.ToString() + "00;");
                            cat_store_freq = long_freq;
                            vhf_mode = false;
                        }

                        if (long_freq > 9999 & long_freq < 60000)
                        {
                            vhf_mode = false;
                            send_at("FA000" + long_freq.ToString() + "00;");
                            cat_store_freq = long_freq;
                        }
                        if (long_freq > 142000 & long_freq < 149000)
                        {
                            vhf_mode = true;
                        }
                    }
                    break;
            }
        }


        /// <summary>
        /// Runs on the serial port's thread. It reads every waiting byte, rebuilds '#'…';' frames
        /// across events, and queues each frame as one string for parse_UART_data.
        /// </summary>
        private void Port_OnReceiveData(object sender, SerialDataReceivedEventArgs e)
        {
            SerialPort sp = (SerialPort)sender;

            byte[] buff = new byte[sp.BytesToRead];
            sp.Read(buff, 0, buff.Length);

            // parsing and msgpos are fields, so a frame begun in one DataReceived event continues
            // in the next. A frame opens at '#' and closes at ';' or once 10 bytes are stored.
            // Bytes before a '#' are not stored and close nothing.
            foreach (byte element in buff)
            {
                if (!parsing && element == '#')
                {
                    msgpos = 0;
                    parsing = true;
                    messageBytes[msgpos++] = element;
                }
                else if (parsing)
                    messageBytes[msgpos++] = element;

               


                if (parsing && (msgpos == msglen || element == ';'))
                {
                    try
                    {
                        // The whole ten-byte array is decoded, so a frame shorter than ten bytes
                        // is followed, after its ';', by bytes left from an earlier frame. The
                        // parsers take fixed-length substrings from the start, e.g. '#P: 150;'
                        // gives ' 150'.
                        queue_uart.Enqueue(System.Text.Encoding.UTF8.GetString(messageBytes));
                    }
                    catch
                    {
                    }
                    parsing = false;
                }
                // Posted once per received byte, not once per frame. Calls that find the queue
                // empty do nothing.
                if (InvokeRequired) BeginInvoke(new MyDelegate_UART(parse_UART_data));
            }
        }

        #endregion
        #region Parse Data
        /// <summary>
        /// Shows the configured name of antenna 1 or 2 and sends it as 'A:name'. Any other number
        /// does nothing.
        /// </summary>
        public void print_ant(int ant)
        {
            if (ant == 1)
            {
                label_ant.Text = Properties.Settings.Default.ant1_str;
                string ant1_str = "A:" + Properties.Settings.Default.ant1_str;
                udpClient.Send(Encoding.ASCII.GetBytes(ant1_str), Encoding.ASCII.GetBytes(ant1_str).Length, "127.0.0.1", UdpPort);
            }
            if (ant == 2)
            {
                label_ant.Text = Properties.Settings.Default.ant2_str;
                string ant2_str = "A:" + Properties.Settings.Default.ant2_str;
                udpClient.Send(Encoding.ASCII.GetBytes(ant2_str), Encoding.ASCII.GetBytes(ant2_str).Length, "127.0.0.1", UdpPort);

            }
        }
        /// <summary>
        /// Drains queue_TCI on the UI thread. vfo and DDS messages for receiver 0 give the radio
        /// frequency in kHz, which is forwarded to the tuner and flagged for MainTimer.
        /// 'trx:0,false;' sets ptt_off, and outside silence mode a tune request sends TU1 when tune
        /// is not locked. Each prefix must sit at index 0 and is matched case-sensitively.
        /// </summary>
        public void parse_TCI()
        {

            string str = "(null)";
            string cap_string = "(null)";
            while (queue_TCI.TryDequeue(out str))
            {
                if (!(str == null))
                {
                    if (str.IndexOf("trx:0,false;") == 0)
                    {
                        ptt_off = true;
                    }
                    if (str.IndexOf("vfo:0,0") == 0)
                    {

                        cap_string = str.Replace("vfo:", "");
                        string[] cap_f_array = cap_string.Split(',');
                        // 'vfo:0,0,7150000;' → '0,0,7150000;' → third field '7150000;' → last four
                        // characters dropped → '7150'.
                        Freq = cap_f_array[2].Substring(0, cap_f_array[2].Length - 4);
                        ready_data = "freq_TCI";
                        ready_TCI = "freq_TCI";
                        if (!silence_mode_on)
                        {
                            // Same thresholds and FA format as in COMTimer. 142000 to 149000 sets
                            // vhf_mode without sending any command.
                            if (int.Parse(Freq) < 9999)
                            {
                                send_at("FA0000" + Freq + "00;");
                                vhf_mode = false;
                            }

                            if (int.Parse(Freq) > 9999 & int.Parse(Freq) < 60000)
                            {
                                vhf_mode = false;
                                send_at("FA000" + Freq + "00;");
                            }

                            if (int.Parse(Freq) > 142000 & int.Parse(Freq) < 149000)
                            {
                                vhf_mode = true;
                            }
                            
                        }

                    }
                    else if (str.IndexOf("DDS:0") == 0)
                    {

                        // DDS messages have the same field layout and handling as vfo.
                        cap_string = str.Replace("DDS:", "");
                        string[] cap_dds_array = cap_string.Split(',');
                        Freq = cap_dds_array[2].Substring(0, cap_dds_array[2].Length - 4);
                        ready_data = "freq_TCI";
                        ready_TCI = "freq_TCI";
                        if (!silence_mode_on)
                        {
                            if (int.Parse(Freq) < 9999)
                            {
                                send_at("FA0000" + Freq + "00;");
                                vhf_mode = false;
                            }

                            if (int.Parse(Freq) > 9999 & int.Parse(Freq) < 60000)
                            {
                                vhf_mode = false;
                                send_at("FA000" + Freq + "00;");
                            }

                            if (int.Parse(Freq) > 142000 & int.Parse(Freq) < 149000)
                            {
                                vhf_mode = true;
                            }

                        }

                    }


                    // In silence mode tune requests are ignored, as are frequencies.
                    if (!silence_mode_on)
                    {
                        if (str.IndexOf("tune:") == 0)
                        {


                            cap_string = str.Replace("tune:", "");
                            string[] cap_array = cap_string.Split(',');
                            // 'tune:0,true;' gives 'true;' in field 1, and the comparison includes
                            // the ';'.
                            Tune = cap_array[1];
                            if (tune_enable)
                            {
                                if (Tune == "true;")
                                    send_at("TU1;");
                            }
                            ready_data = "tune";
                        }

                    }

                }
            }
        }

        /// <summary>
        /// Drains queue_uart on the UI thread. The character after '#' picks the field; the '#x:'
        /// prefix is stripped and, for most fields, a fixed number of characters is kept, e.g. four
        /// for '#E:' and one for '#T:'. print_form runs after every message, so the single
        /// ready_data slot is enough.
        /// </summary>
        public void parse_UART_data()
        {
            while (queue_uart.TryDequeue(out messageStr))
            {
                if (!String.IsNullOrEmpty(messageStr))
                {

                    messageStr_case = messageStr.Substring(1, 1);

                    switch (messageStr_case)
                    {
                        case "F":

                            // A frequency that does not parse, such as two messages in one TCP
                            // read, is skipped. val_Freq is published only when it is positive. The
                            // same string is reused by case "S" and by pictureBox4_Paint as the
                            // frequency of the current reading.
                            if (!int.TryParse(messageStr.Replace("#F:", ""), out int int_freq)) break;
                            val_Freq = messageStr.Replace("#F:", "");
                            if (int_freq > 0)
                            {
                                ready_data = "F";
                                ready_uart = "1";
                                Repaint_screen = "2";
                            }
                            break;
                        case "T":
                            val_tune = messageStr.Replace("#T:", "").Substring(0, 1);
                            ready_data = "T";
                            ready_uart = "1";

                            break;
                        case "W":
                            val_write_memory = messageStr.Replace("#W:", "").Substring(0, 1);
                            ready_data = "W";
                            ready_uart = "1";
                            break;
                        case "X":
                            val_error = messageStr.Replace("#X:", "").Substring(0, 1);
                            ready_data = "X";
                            ready_uart = "1";
                            break;
                        case "C":
                            val_C = messageStr.Replace("#C:", "");
                            ready_data = "C";
                            ready_uart = "1";
                            break;
                        case "L":
                            val_L = messageStr.Replace("#L:", "");
                            ready_data = "L";
                            ready_uart = "1";
                            break;
                        case "A":
                            ready_data = "AUTO";
                            val_auto = messageStr.Replace("#A:", "").Substring(0, 1);
                            ready_uart = "1";
                            break;
                        case "B":

                            // Bypass and capacitor-direction messages only request a repaint of
                            // pictureBox1; they do not go through ready_data.
                            bypass = messageStr.Replace("#B:", "").Substring(0, 1);
                            Repaint_screen = "1";

                            break;

                        case "D":
                            dir_cap = messageStr.Replace("#D:", "").Substring(0, 1);
                            Repaint_screen = "1";
                            recieve_thetis = Repaint_screen;
                            Repaint_screen = "1";
                            break;
                        case "N":
                            ready_data = "Memory";
                            val_memory = messageStr.Replace("#N:", "").Substring(0, 1);
                            ready_uart = "1";
                            break;
                        case "E":
                            ready_data = "Eff";
                            val_eff = messageStr.Replace("#E:", "").Substring(0, 4);
                            ready_uart = "1";
                            break;
                        case "P":
                            ready_data = "P";
                            ready_uart = "1";
                            // Four characters after the prefix, with spaces removed: '#P: 150;' →
                            // ' 150' → '150'.
                            val_pwr = messageStr.Replace("#P:", "").Substring(0, 4);
                            val_pwr = val_pwr.Replace(" ", "");
                            break;
                        case "S":
                            ready_data = "S";
                            ready_uart = "1";
                            // For example, '#S:1.25;' → '1.25'. During a sweep the point is stored
                            // against the tuner's last reported frequency, not the one the sweep
                            // asked for.
                            val_swr = messageStr.Replace("#S:", "").Substring(0, 4);


                            if (val_Freq != "")
                            {
                                // val_Freq without points, e.g. '07150' → 7150. dataset_swr is in
                                // hundredths and is divided by 100 again when stored.
                                dataset_freq = int.Parse(val_Freq.Replace(".", ""));
                                float swr = float.Parse(val_swr, System.Globalization.CultureInfo.InvariantCulture);
                                dataset_swr = Convert.ToInt32(swr * 100);
                                if (flag_swr_ant_start == true)
                                {

                                    
                                    // Only frequencies above 1000 and SWR above 1.00 (dataset_swr
                                    // above 100) are stored. A frequency already present has its
                                    // SWR overwritten; otherwise a point is appended. Two readings
                                    // at 7150 therefore leave one point holding the later SWR.
                                    if (dataset_freq > 1000 & dataset_swr > 100)
                                    {
                                        find_freq_dataset = false;
                                        for (int i = 0; i < array_i; i++)
                                        {

                                            if (array_freq[i] == dataset_freq)
                                            {

                                                array_swr[i] = dataset_swr / 100;
                                                find_freq_dataset = true;
                                                break;
                                            }

                                        }
                                        if (find_freq_dataset == false)
                                        {
                                            array_freq[array_i] = dataset_freq;
                                            array_swr[array_i] = dataset_swr / 100;
                                            array_i++;
                                        }
                                       
                                    }
                                }
                               

                            }
                    
                            break;
                        case "R":
                            ready_data = "R";
                            val_ssb_dig = messageStr.Replace("#R:", "").Substring(0, 1);
                            ready_uart = "1";
                            break;
                    }
                    

                    // The 'A' case has already run for this message: '#A:' does not occur in
                    // '#AT_ONLINE', so val_auto becomes '#', and print_form's AUTO case ignores
                    // it.
                    if (messageStr.IndexOf("#AT_ONLINE") == 0)
                    {
                        AT_ONLINE = "AT_ONLINE";
                        ready_uart = "1";
                    }

                    print_form();

                }
            }
        }

        #endregion
        #region Init And Config

        /// <summary>
        /// Sends MA1 when the serial port is open, waits 1 s on the calling thread (the UI thread
        /// here), then sends the dimming command OL1 or OL0.
        /// </summary>
        public void init()
        {

            if (portIsOpen)
            {
                send_at("MA1;");
                check_con = true;
            }
            Thread.Sleep(1000);
            if (dim_oled)
            {
                send_at("OL1;");
            }
            else
            {
                send_at("OL0;");
            }

        }
        /// <summary>
        /// Rebuilds the serial links from settings: the CAT port when mode_cat is above 0, and the
        /// tuner port when the tuner is on serial. Each existing port is closed and its handler
        /// removed first; on the first call the ports are null and the catch absorbs that. comPort
        /// and speedPort set only the tuner port, while the CAT port always uses cat_port and
        /// cat_speed.
        /// </summary>
        public void Configuration(string comPort, int speedPort)
        {
            if (mode_cat > 0)
            {
                try
                {
                    Port_cat.Close();
                    Port_cat.DataReceived -= Port_cat_OnReceiveData;
                }
                catch
                {

                }
                port_catIsOpen = false;

                Port_cat = new SerialPort(Properties.Settings.Default.cat_port, Properties.Settings.Default.cat_speed, Parity.None, 8, StopBits.One)
                {
                    Handshake = Handshake.None,

                    DtrEnable = false,
                    RtsEnable = false

                };
                try
                {
                    Port_cat.Open();
                    port_catIsOpen = true;
                }
                catch
                {
                    MessageBox.Show("CAT port is closed");

                    port_catIsOpen = false;
                }


                // Tests portIsOpen, the tuner port's flag, which at this point still holds its
                // value from before the tuner port is reopened below. When it is false, CATTimer
                // attaches the handler on its next tick.
                if (portIsOpen)
                {
                    Port_cat.DataReceived += new SerialDataReceivedEventHandler(Port_cat_OnReceiveData);
                }
            }

            if (!ip_mode_at1500)
            {
                try
                {
                    Port.Close();
                    Port.DataReceived -= Port_OnReceiveData;
                }
                catch
                {

                }
                portIsOpen = false;

                Port = new SerialPort(comPort, speedPort, Parity.None, 8, StopBits.One)
                {
                    Handshake = Handshake.None,

                    DtrEnable = false,
                    RtsEnable = false

                };
                try
                {
                    Port.Open();
                    portIsOpen = true;
                }
                catch
                {
                    MessageBox.Show("COM port is closed");

                    portIsOpen = false;
                }


                if (portIsOpen)
                {
                    Port.DataReceived += new SerialDataReceivedEventHandler(Port_OnReceiveData);
                    // Sends a zero frequency first, then, 100 ms later, init's MA1 and OL
                    // commands.
                    send_at("FA000000000;");
                    Thread.Sleep(100);
                    init();
                    check_con = true;
                }
            }
        }

        /// <summary>
        /// Sends one command string over whichever tuner link is configured. On serial, nothing is
        /// sent while the port is closed, and a failed write shows a message box. The command is
        /// not kept for later.
        /// </summary>
        public void send_at(String mes_at)
        {
            if (!ip_mode_at1500)
            {
                try
                {
                    if (!Port.IsOpen)
                    {
                    }

                    else
                    {
                    }

                }
                catch (Exception exc)
                {
                    MessageBox.Show("Error opening/writing to serial port :: " + exc.Message, "Error!");

                }
                try
                {
                    if (Port.IsOpen) Port.Write(mes_at);
                }
                catch (Exception exc)
                {
                    MessageBox.Show("Error sending data over USB: " + exc.Message);
                }
            }
            else
            {
                byte[] data = Encoding.UTF8.GetBytes(mes_at);
               


                try
                {
                    // No stream (the first connection failed), CanWrite false and an IOException
                    // all show LOST TCP. The command is not retried.
                    if (stream != null && stream.CanWrite)
                    {
                        stream.Write(data, 0, data.Length);
                    }
                    else
                    {
                        label_error.ForeColor = Color.Red;
                        label_error.Text = "LOST\nTCP";
                        label_error.Visible = true;
                    }
                }
                catch (IOException) 
                {
                    label_error.ForeColor = Color.Red;
                    label_error.Text = "LOST\nTCP";
                    label_error.Visible = true;
                }
                
            }
        }


        /// <summary>
        /// Restores the window position, clamping negative values to 0. It then loads earlier sweep
        /// points, sets the antenna-auto indicator and the fixed layout, and fills the power-scale
        /// labels and int_max_power.
        /// </summary>
        public void Form1_Load(object sender, EventArgs e)
        {
            Top = Properties.Settings.Default.Top;
            if (Top < 0)
            {
                Top = 0;
            }
            Left = Properties.Settings.Default.Left;
            if (Left < 0)
            {
                Left = 0;
            }
            Label_memory.Visible = false;

            //graph swr           
            try
            {
                // data_swr.csv is opened relative to the current working directory. Each line is
                // 'frequency;swr' with invariant numbers, e.g. '7150;1.35'. A missing file or a
                // bad line ends loading silently and keeps the points read so far.
                using (StreamReader sr = new StreamReader(newFileName))
                {
                    string buf;

                    while ((buf = sr.ReadLine()) != null)
                    {
                        string[] fields = buf.Split(';');

                        array_freq_old[array_i_old] = int.Parse(fields[0], System.Globalization.CultureInfo.InvariantCulture);
                        array_swr_old[array_i_old] = float.Parse(fields[1], System.Globalization.CultureInfo.InvariantCulture);
                        array_i_old++;
                    }
                }
            }
            catch
            {

            }
            if (Properties.Settings.Default.ant_auto)
            {
                label_ant_auto.Visible = true;
                antAutomodeToolStripMenuItem.Checked = true;
            }
            else
            {
                label_ant_auto.Visible = false;
                antAutomodeToolStripMenuItem.Checked = false;
            }





            if (style)
            {
                button_bypass.Visible = false;
                button_config.Visible = false;
                Size = new Size(340, 370);
            }
            else
            {
                button_bypass.Visible = true;
                button_config.Visible = true;
                Size = new Size(340, 291);
            }
            pictureBox_Cplus.BackColor = Color.Transparent;

            label_tune.Visible = false;
            label_write.Visible = false;


            // The labels mark quarters of full scale. From setting 1 up they read in thousands of
            // watts, e.g. setting 2 gives 0.2, 0.4, 0.6 and 0.8 for 800 W.
            switch (Properties.Settings.Default.maxpower)
            {
                case 0:
                    label_25.Text = "25";
                    label_50.Text = "50";
                    label_75.Text = "75";
                    label_100.Text = "100";
                    int_max_power = 100;
                    break;
                case 1:
                    label_25.Text = "0.1";
                    label_50.Text = "0.2";
                    label_75.Text = "0.3";
                    label_100.Text = "0.4";
                    int_max_power = 400;
                    break;
                case 2:
                    label_25.Text = "0.2";
                    label_50.Text = "0.4";
                    label_75.Text = "0.6";
                    label_100.Text = "0.8";
                    int_max_power = 800;
                    break;
                case 3:
                    label_25.Text = "0.3";
                    label_50.Text = "0.6";
                    label_75.Text = "0.9";
                    label_100.Text = "1.2";
                    int_max_power = 1200;
                    break;
                case 4:
                    label_25.Text = "0.4";
                    label_50.Text = "0.8";
                    label_75.Text = "1.2";
                    label_100.Text = "1.6";
                    int_max_power = 1600;
                    break;
            }

        }
        #endregion
        #region Event Handler

        private void label_FREQ_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens a new settings window unless config_form says one is already open.
        /// </summary>
        private void button_config_Click(object sender, EventArgs e)
        {
            if(config_form == false)
            {
                Form2 f2 = new Form2();
                f2.Show();
            }
        }

        /// <summary>
        /// Switches the radio's TUNE off, saves the window position and tune lock, sorts this
        /// session's sweep points by frequency and overwrites data_swr.csv with them, then kills
        /// its own process. The file receives only the array_i points collected since start.
        /// </summary>
        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {
            String cap_string = "TUNE:0,FALSE;";
            if (client != null)
            {
                client.SendAsync(cap_string, WebSocketMessageType.Text, CancellationToken.None);
            }
            Properties.Settings.Default.Top = this.Top;
            Properties.Settings.Default.Left = this.Left;
            Properties.Settings.Default.tune_enable = tune_enable;

            Properties.Settings.Default.Save();
            
            // Bubble sort by frequency, swapping the SWR values along with their frequencies; it
            // makes array_i passes over the entries.
            for (int i = 0; i < array_i; i++)
            {
                for (int j = 0; j < array_i - 1; j++)
                {
                    if (array_freq[j] > array_freq[j + 1])
                    {
                        int tempFreq = array_freq[j];
                        float tempSWR = array_swr[j];
                        array_freq[j] = array_freq[j + 1];
                        array_swr[j] = array_swr[j + 1];
                        array_freq[j + 1] = tempFreq;
                        array_swr[j + 1] = tempSWR;
                    }
                }
            }
            try
            {
                sw = new StreamWriter(newFileName);
                for (int i = 0; i < array_i; i++)
                {
                    string write_str = array_freq[i].ToString() + ";" + array_swr[i].ToString(CultureInfo.InvariantCulture);
                    sw.WriteLine(write_str);
                }
                sw.Close();
            }
            catch
            {

            }

            if (notifyIcon1 != null)
            {
                notifyIcon1.Dispose();
            }
            // Kill ends the process at once, so no other close handling runs after this.
            Process.GetCurrentProcess().Kill();
        }

        private void button_bypass_Click(object sender, EventArgs e)
        {
            send_at("BP1;");
            label_tune.Visible = false;
            label_write.Visible = false;
        }

        /// <summary>
        /// Draws the tuner diagram and also applies the bypass state: every paint sends
        /// 'Mode:Operate' or 'Mode:Bypass' over UDP and, in silence mode, sets or clears
        /// silence_mode_on. Leaving bypass in silence mode resends Freq, so the tuner gets the
        /// frequency it missed.
        /// </summary>
        private void pictureBox1_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            Pen whitePen = new Pen(Color.White, 1);
            g.DrawLine(whitePen, 20, 20, 300, 20);
            g.DrawLine(whitePen, 20, 20, 20, 0);
            g.DrawLine(whitePen, 20, 10, 12, 0);
            g.DrawLine(whitePen, 20, 10, 28, 0);
            g.DrawLine(whitePen, 300, 9, 338, 9);
            g.DrawLine(whitePen, 300, 31, 338, 31);
            

            if (bypass == "1")
            {
                if (silence_mode)
                {
                    silence_mode_on = false;
                    if (Freq != "")
                    {
                        if (int.Parse(Freq) < 9999)
                        {
                            send_at("FA0000" + Freq + "00;");
                            vhf_mode = false;
                        }

                        if (int.Parse(Freq) > 9999 & int.Parse(Freq) < 60000)
                        {
                            vhf_mode = false;
                            send_at("FA000" + Freq + "00;");
                        }
                    }
                }

                // The box at x 120 is drawn only in operate mode. The capacitor symbol is drawn at
                // x 190 when dir_cap is '1', and at x 70 otherwise.
                Rectangle rec = new Rectangle(120, 9, 28, 22);
                g.DrawRectangle(whitePen, rec);
                label_bypass.Text = "";
                label_at.Text = "AT";
                string cap_string_operate = "Mode:Operate";
                udpClient.Send(Encoding.ASCII.GetBytes(cap_string_operate), Encoding.ASCII.GetBytes(cap_string_operate).Length, "127.0.0.1", UdpPort);
                if (dir_cap == "1")
                {
                    g.DrawLine(whitePen, 190, 20, 190, 28);
                    g.DrawLine(whitePen, 190, 32, 190, 38);
                    g.DrawLine(whitePen, 181, 28, 199, 28);
                    g.DrawLine(whitePen, 181, 32, 199, 32);
                    g.DrawLine(whitePen, 188, 38, 192, 38);
                }
                else
                {
                    g.DrawLine(whitePen, 70, 20, 70, 28);
                    g.DrawLine(whitePen, 70, 32, 70, 38);
                    g.DrawLine(whitePen, 61, 28, 79, 28);
                    g.DrawLine(whitePen, 61, 32, 79, 32);
                    g.DrawLine(whitePen, 68, 38, 72, 38);

                }
            }
            else
            {
                label_at.Text = "";
                label_bypass.Text = "bypass";
                string cap_string_bypass = "Mode:Bypass";
                udpClient.Send(Encoding.ASCII.GetBytes(cap_string_bypass), Encoding.ASCII.GetBytes(cap_string_bypass).Length, "127.0.0.1", UdpPort);
                if (silence_mode)
                {

                    silence_mode_on = true;

                }
            }
        }

        /// <summary>
        /// Toggles the window between 340 and 556 pixels wide, which shows or hides the column of
        /// keys at x 528. pictureBox_menu_MouseDown does the same.
        /// </summary>
        private void button_size_Click(object sender, EventArgs e)
        {
            if (screen_size)
            {
                this.Width = 556;
                button_size.Text = "<<";
                screen_size = false;
            }
            else
            {
                this.Width = 340;
                button_size.Text = ">>";
                screen_size = true;
            }
        }

        /// <summary>
        /// Draws static frame lines and the L scale, with ticks every 50 pixels from 96 to 296. It
        /// also resets Repaint_screen.
        /// </summary>
        private void pictureBox2_Paint(object sender, PaintEventArgs e)
        {
            Repaint_screen = "0";
            Graphics graph = e.Graphics;
            Pen pen = new Pen(Color.White, 2);

            graph.DrawLine(pen, 0, 61, 300, 61);

            graph.DrawLine(pen, 0, 130, 300, 130);

            graph.DrawLine(pen, 82, 0, 82, 61);

            Pen penCav = new Pen(Color.White, 1);
            graph.DrawLine(penCav, 130, 100, 130, 130);
            graph.DrawLine(penCav, 255, 100, 255, 130);

            //cap L
            graph.DrawLine(penCav, 96, 78, 296, 78);
            graph.DrawLine(penCav, 96, 91, 296, 91);
            graph.DrawLine(penCav, 96, 76, 96, 93);
            graph.DrawLine(penCav, 296, 76, 296, 93);

            graph.DrawLine(penCav, 146, 74, 146, 76);
            graph.DrawLine(penCav, 146, 91, 146, 93);

            graph.DrawLine(penCav, 196, 74, 196, 76);
            graph.DrawLine(penCav, 196, 91, 196, 93);

            graph.DrawLine(penCav, 246, 74, 246, 76);
            graph.DrawLine(penCav, 246, 91, 246, 93);

        }

        /// <summary>
        /// Each key sends its command once on MouseDown, and holding the key does not repeat it.
        /// CP+ and CP− change C, LP+ and LP− change L, and the C in/out key sends DR1. The tune and
        /// write indicators are hidden each time.
        /// </summary>
        private void pictureBox_Cplus_MouseDown(object sender, MouseEventArgs e)
        {

            pictureBox_Cplus.Image = Properties.Resources.key_down;
            label_tune.Visible = false;
            label_write.Visible = false;
            send_at("CP+;");
        }

        private void pictureBox_Cplus_MouseUp(object sender, MouseEventArgs e)
        {

            pictureBox_Cplus.Image = Properties.Resources.key;
        }

        private void pictureBox_Cminus_MouseDown(object sender, MouseEventArgs e)
        {

            pictureBox_Cminus.Image = Properties.Resources.key_down;
            label_tune.Visible = false;
            label_write.Visible = false;
            send_at("CP-;");
        }

        private void pictureBox_Cminus_MouseUp(object sender, MouseEventArgs e)
        {

            pictureBox_Cminus.Image = Properties.Resources.key;
        }

        private void pictureBoxCin_out_MouseDown(object sender, MouseEventArgs e)
        {

            pictureBoxCin_out.Image = Properties.Resources.key_down;
            label_tune.Visible = false;
            label_write.Visible = false;
            send_at("DR1;");
        }

        private void pictureBoxCin_out_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBoxCin_out.Image = Properties.Resources.key;
        }

        private void pictureBox_Lplus_MouseDown(object sender, MouseEventArgs e)
        {

            pictureBox_Lplus.Image = Properties.Resources.key_down;
            label_tune.Visible = false;
            label_write.Visible = false;
            send_at("LP+;");
        }

        private void pictureBox_Lplus_MouseUp(object sender, MouseEventArgs e)
        {

            pictureBox_Lplus.Image = Properties.Resources.key;
        }

        private void pictureBox_Lminus_MouseDown(object sender, MouseEventArgs e)
        {

            pictureBox_Lminus.Image = Properties.Resources.key_down;
            label_tune.Visible = false;
            label_write.Visible = false;
            send_at("LP-;");
        }

        private void pictureBox_Lminus_MouseUp(object sender, MouseEventArgs e)
        {

            pictureBox_Lminus.Image = Properties.Resources.key;
        }

        /// <summary>
        /// WR1 is sent without hiding label_write; the tuner's '#W' reply then shows 'write pass'
        /// or 'write error'.
        /// </summary>
        private void pictureBox_buttonWR_MouseDown(object sender, MouseEventArgs e)
        {
            pictureBox_buttonWR.Image = Properties.Resources.key_wr_down;
            send_at("WR1;");
        }

        private void pictureBox_buttonWR_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox_buttonWR.Image = Properties.Resources.key_wr;
        }

        /// <summary>
        /// Only restores the key picture; left and right clicks do the same.
        /// </summary>
        private void pictureBox_tune_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                pictureBox_tune.Image = Properties.Resources.key;
            } 
            else if (e.Button == MouseButtons.Left)
            {
                pictureBox_tune.Image = Properties.Resources.key;
            }
            else { }

            
        }

        /// <summary>
        /// A right click toggles tune lock, and a checked menu item means locked. A left click
        /// sends TU1 only when tune is not locked, and only then does the key show as pressed.
        /// </summary>
        private void pictureBox_tune_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                pictureBox_tune.Image = Properties.Resources.key_down;
                if (tune_enable)
                {
                    tune_enable = false;
                    toolStripMenuItem_tune_lock.Checked = true;
                }
                else
                {
                    tune_enable = true;
                    toolStripMenuItem_tune_lock.Checked = false;
                }
               
            }
            else if(e.Button == MouseButtons.Left) 
            {
                if (tune_enable)
                {
                    pictureBox_tune.Image = Properties.Resources.key_down;

                    label_tune.Visible = false;
                    label_write.Visible = false;

                    send_at("TU1;");
                }

            }
            
        }

        private void pictureBox_bypass_MouseUp(object sender, MouseEventArgs e)
        {

            pictureBox_bypass.Image = Properties.Resources.key;
        }

        /// <summary>
        /// Same command as button_bypass. The tuner's '#B' reply triggers the redraw.
        /// </summary>
        private void pictureBox_bypass_MouseDown(object sender, MouseEventArgs e)
        {

            pictureBox_bypass.Image = Properties.Resources.key_down;
            send_at("BP1;");
            label_tune.Visible = false;
            label_write.Visible = false;
        }

        private void pictureBox_menu_MouseUp(object sender, MouseEventArgs e)
        {

            pictureBox_menu.Image = Properties.Resources.key;
        }

        /// <summary>
        /// Same width toggle as button_size.
        /// </summary>
        private void pictureBox_menu_MouseDown(object sender, MouseEventArgs e)
        {

            pictureBox_menu.Image = Properties.Resources.key_down;
            if (screen_size)
            {
                this.Width = 556;
                button_size.Text = "<<";
                screen_size = false;
            }
            else
            {
                this.Width = 340;
                button_size.Text = ">>";
                screen_size = true;
            }
        }

        /// <summary>
        /// Draws a 161-pixel scale with a red marker whose position repeats every 20 kHz. The first
        /// five digits of val_Freq give a kHz value, and x is its remainder modulo 20, times 8,
        /// plus 5. For example, 14155 → 15 → x 125, and '07150' → 7150 → 10 → x 85.
        /// </summary>
        private void pictureBox4_Paint(object sender, PaintEventArgs e)
        {
            Repaint_screen = "0";

            Graphics graph = e.Graphics;
            Pen pen = new Pen(Color.Azure, 1);

            graph.DrawLine(pen, 0, 0, 0, 6);
            graph.DrawLine(pen, 161, 0, 161, 6);
            graph.DrawLine(pen, 0, 3, 161, 3);

            if (val_Freq != "")
            {
                int int_freq = int.Parse(val_Freq.Replace(".", "").Substring(0, 5));

                int marker_x = int_freq / 20;
                marker_x = int_freq - (marker_x * 20);
                marker_x = (marker_x * 8) + 5;

                Pen pen1 = new Pen(Color.Red, 4);
                graph.DrawLine(pen1, marker_x, 1, marker_x, 5);

            }


        }

        private void pictureBox_SWR_Graph_MouseUp(object sender, MouseEventArgs e)
        {
            pictureBox_SWR_Graph.Image = Properties.Resources.key_swr;

        }

        private void pictureBox_meter_Click(object sender, EventArgs e)
        {
            pictureBox2.Click += new EventHandler(this.pictureBox2_Click);
        }

        private void pictureBox_meter_LoadCompleted(object sender, AsyncCompletedEventArgs e)
        {

        }

        /// <summary>
        /// Draws the power bar, with length = power × 197 / int_max_power; for example, 400 W of
        /// 800 gives 98 pixels. Columns above 180 are red, and below that every tenth column (9,
        /// 19, …) is left as a gap. A white line marks the previous length before old_len_bar takes
        /// the new one. At zero power nothing is drawn.
        /// </summary>
        private void pictureBox_meter_Paint(object sender, PaintEventArgs e)
        {
            Graphics graph = e.Graphics;
            int val_pwr_bar;
            Pen pen1 = new Pen(Color.Green, 1);
            Pen pen2 = new Pen(Color.Red, 1);
            Pen pen3 = new Pen(Color.White, 2);
            if (int_val_pwr != 0)
            {

                len_bar = (int_val_pwr * 197) / int_max_power;
                
                for (val_pwr_bar = 0; val_pwr_bar < len_bar; ++val_pwr_bar)
                {
                    if (val_pwr_bar > 180)
                    {
                        graph.DrawLine(pen2, val_pwr_bar, 0, val_pwr_bar, 10);
                    }
                    else
                    {
                        if (val_pwr_bar % 10 != 0)
                            graph.DrawLine(pen1, val_pwr_bar - 1, 0, val_pwr_bar - 1, 10);
                    }
                }
                graph.DrawLine(pen3, old_len_bar, 0, old_len_bar, 10);
                old_len_bar = len_bar;

            }
        }

        private void label_ant_MouseEnter(object sender, EventArgs e)
        {
            label_ant.ForeColor = Color.Lime;
        }

        private void label_ant_MouseLeave(object sender, EventArgs e)
        {
            label_ant.ForeColor = Color.GhostWhite;
        }

        /// <summary>
        /// A right click asks whether to switch automatic antenna mode, then saves the setting. A
        /// left click, only with automatic mode off, asks whether to change the memory bank and
        /// then sends AN+. Checked = Enabled uses the form's Enabled property.
        /// </summary>
        private void label_ant_MouseClick(object sender, MouseEventArgs e)
        {

            if (e.Button == MouseButtons.Right)
            {
                if (Properties.Settings.Default.ant_auto)
                {
                    DialogResult result = MessageBox.Show("Auto ant mode disable?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    if (result == DialogResult.Yes)
                    {
                        Properties.Settings.Default.ant_auto = false;
                        label_ant_auto.Visible = false;
                        Properties.Settings.Default.Save();
                        antAutomodeToolStripMenuItem.Checked = false;
                    }
                }
                else
                {
                    DialogResult result = MessageBox.Show("Auto ant mode enable?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    if (result == DialogResult.Yes)
                    {
                        Properties.Settings.Default.ant_auto = true;
                        label_ant_auto.Visible = true;
                        Properties.Settings.Default.Save();
                        antAutomodeToolStripMenuItem.Checked = Enabled;
                    }
                }

            }
            else if (e.Button == MouseButtons.Left)
            {
                if (!Properties.Settings.Default.ant_auto)
                {
                    DialogResult result = MessageBox.Show("Сhange the memory bank?", "Info", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
                    if (result == DialogResult.Yes)
                    {

                        send_at("AN+;");
                    }
                }
            }
            else
            {

            }
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {

        }

        /// <summary>
        /// Same as button_config_Click.
        /// </summary>
        private void configToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (config_form == false)
            {
                Form2 f2 = new Form2();
                f2.Show();
            }
        }

        private void pictureBox5_Click(object sender, EventArgs e)
        {

        }

        private void label_swr10_Click(object sender, EventArgs e)
        {

        }

        private void analyzeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form6 frm6 = new Form6();
            frm6.Show();
        }
        /// <summary>
        /// The menu check means locked, the inverse of tune_enable. MainTimer also keeps the two in
        /// step.
        /// </summary>
        private void toolStripMenuItem_tune_lock_Click(object sender, EventArgs e)
        {
            if (tune_enable)
            {
                tune_enable = false;
                toolStripMenuItem_tune_lock.Checked = true;
            }
            else
            {
                tune_enable = true;
                toolStripMenuItem_tune_lock.Checked = false;
            }
        }

        /// <summary>
        /// Same toggle as a right click on label_ant, but without confirmation.
        /// </summary>
        private void antAutomodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Properties.Settings.Default.ant_auto)
            {
                Properties.Settings.Default.ant_auto = false;
                label_ant_auto.Visible = false;
                Properties.Settings.Default.Save();
                antAutomodeToolStripMenuItem.Checked = false;
            }
            else
            {
                Properties.Settings.Default.ant_auto = true;
                label_ant_auto.Visible = true;
                Properties.Settings.Default.Save();
                antAutomodeToolStripMenuItem.Checked = Enabled;
            }
        }

        private void label2_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Switches between the normal layout and the cross-needle SWR/power display. On entry it
        /// picks the dark or light dial and labels the scale at full, half and a tenth of
        /// int_max_power (800 → '800W', '400W', '80W'). It then layers pictureBox6 and the labels
        /// over pictureBox5, sets the starting needle tips and starts the 4 ms SWR_Print timer.
        /// Leaving stops the timer and restores the 340×370 size.
        /// </summary>
        private void sWRmodeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (swr_display_mode)
            {
                swr_display_mode = false;
                Size = new System.Drawing.Size(340, 370);
                pictureBox5.Visible = false;
                sWRmodeToolStripMenuItem.Checked = false;
                dispatcherTimer6.Stop();
                label_swr10.Visible = false;
                label_swr50.Visible = false;
                label_swr100.Visible = false;
                pictureBox6.Visible = false;
            }
            else
            {
                swr_display_mode = true;
                if (Properties.Settings.Default.swr_dark)
                {
                    pictureBox5.BackgroundImage = Properties.Resources.cross_needle_dark_small;
                    label_swr10.ForeColor = Color.Wheat;
                    label_swr50.ForeColor = Color.Wheat;
                    label_swr100.ForeColor = Color.Wheat;
                  
                }
                else
                {
                    pictureBox5.BackgroundImage = Properties.Resources.cross_needle_small;
                    label_swr10.ForeColor = Color.Black;
                    label_swr50.ForeColor = Color.Black;
                    label_swr100.ForeColor = Color.Black;
                }
                // Parenting a control to the picture box lets its transparent background show that
                // picture box instead of the form.
                pictureBox6.Parent = pictureBox5;

                
                label_swr100.Text = int_max_power.ToString() + "W";
                label_swr50.Text = (int_max_power/2).ToString() + "W";
                label_swr10.Text = (int_max_power/10).ToString() + "W";
                Size = new System.Drawing.Size(466, 390);
                pictureBox5.Visible = true;
                pictureBox6.BringToFront();
                pictureBox6.Visible = true;
                sWRmodeToolStripMenuItem.Checked = true;
                label_swr10.Visible = true;
                label_swr50.Visible = true;
                label_swr100.Visible = true;
                label_swr100.Parent = pictureBox6;
                label_swr100.BackColor = Color.Transparent;
                label_swr10.Parent = pictureBox6;
                label_swr10.BackColor = Color.Transparent;
                label_swr50.Parent = pictureBox6;
                label_swr10.BackColor = Color.Transparent;
                dispatcherTimer6.Start();
                // The same lengths and pivots that SWR_Print starts from. The Refresh below draws
                // them once before the first tick.
                d1 = Math.Round(Math.Sqrt(73817));
                d2 = Math.Round(Math.Sqrt(63874));
                d1_x0 = 170;
                d1_y0 = 350;
                d2_x0 = 260;
                d2_y0 = 350;
                d1_x1 = d1_x0 + (d1 * Math.Cos(5.951572749300664));
                d1_y1 = d1_y0 + (d1 * Math.Sin(5.951572749300664));
                d2_x1 = d2_x0 + (d2 * Math.Cos(-2.775073510670984));
                d2_y1 = d2_y0 + (d2 * Math.Sin(-2.775073510670984));                
                pictureBox5.Refresh();
            }
        }

        private void pictureBox6_Click(object sender, EventArgs e)
        {
            
        }

        private void pictureBox_SWR_Graph_MouseDown(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Draws the two needles from their pivots to the tips computed in SWR_Print, light grey on
        /// the dark dial and black otherwise. It adds a red frame while flag_swr_big is set.
        /// Painting only reads the shared fields; all the motion happens in SWR_Print.
        /// </summary>
        private void pictureBox5_Paint(object sender, PaintEventArgs e)
        {

            Graphics graph = e.Graphics;
            
            Pen pen = new Pen(Color.Black, 3);
            if (Properties.Settings.Default.swr_dark)
            {
                pen.Color = Color.LightGray;
            }
            Pen pen1 = new Pen(Color.Red, 4);
            
            graph.DrawLine(pen, Convert.ToInt32(d1_x0), Convert.ToInt32(d1_y0), Convert.ToInt32(d1_x1), Convert.ToInt32(d1_y1));
            graph.DrawLine(pen, Convert.ToInt32(d2_x0), Convert.ToInt32(d2_y0), Convert.ToInt32(d2_x1), Convert.ToInt32(d2_y1));
            
            if(flag_swr_big)
            {
                graph.DrawRectangle(pen1, 0, 0, 450, 352);
            }
            pen.Dispose();
            pen1.Dispose();
        }
        /// <summary>
        /// Moves both needles one step toward the current readings on each 4 ms tick. The SWR
        /// target index is int_val_swr − 100 clamped to 0–300, and the power index is the percent
        /// of int_max_power, capped at 100. For example, SWR 1.50 and 400 W of 800 give
        /// swr_angle[50] = 36.0° and pwr_angle[50] = 57.0°. A needle below its target rises 2° per
        /// tick and one above it falls 0.5°, so the needles rise fast and fall slowly.
        /// </summary>
        private void SWR_Print(object sender, EventArgs e)
        {

            d1 = Math.Round(Math.Sqrt(73817));
            d2 = Math.Round(Math.Sqrt(63874));
            double d1_angle;
            double d2_angle;
            double d1_angelp;
            double d2_angelp;
            double d1_angleg;
            double d2_angleg;
            int swr_angel_iter;
            int pwr_angel_iter;
            bool flag_print_swr = false;
            d1_x0 = 170;
            d1_y0 = 350;
            d2_x0 = 260;
            d2_y0 = 350;

            // An SWR of 1.00 or below gives 0, the needle at rest, and anything above 4.00 stops
            // at 300.
            swr_angel_iter = int_val_swr - 100;
            pwr_angel_iter = (int_val_pwr * 100) / int_max_power;
            if(pwr_angel_iter > 100)
            {
                pwr_angel_iter = 100;
            }
            if(swr_angel_iter < 0) 
            { 
                swr_angel_iter = 0;
            }
            if(swr_angel_iter > 300) 
            { 
                swr_angel_iter = 300;
            }
            // Radians from the pivots. The SWR needle turns from 341° toward smaller angles and
            // the power needle from −159° toward larger ones, so they swing in opposite senses and
            // cross.
            d1_angle = (Math.PI / 180) * (341 - swr_angle[swr_angel_iter]);
            d2_angle = (Math.PI / 180) * (pwr_angle[pwr_angel_iter] - 159);
            d1_angelp = (Math.PI / 180) * (341 - store_angle1);
            d2_angelp = (Math.PI / 180) * (store_angle2 - 159);
            d1_angleg = (Math.PI / 180) * (341 - store_angle1);
            d2_angleg = (Math.PI / 180) * (store_angle2 - 159);

            // This branch runs when either needle shows less than its target, and the next one
            // when either shows more. The comparison uses the raw stored angles.
            if (d1_angle < d1_angelp | d2_angle > d2_angelp)
            {
                if (swr_angle[swr_angel_iter] > store_angle1)
                {
                    store_angle1 += 2;
                    flag_print_swr = true;
                }
                if (pwr_angle[pwr_angel_iter] > store_angle2)
                {
                    store_angle2 += 2;
                    flag_print_swr = true;
                }
                if (store_angle1 < 0)
                {
                    store_angle1 = 0;
                }
                if (store_angle2 < 0)
                {
                    store_angle2 = 0;
                }
                d1_angelp = (Math.PI / 180) * (341 - store_angle1);
                // The tip distance grows with the angle: 260 plus the table entry 30 places
                // further on. For example, at 10° it is 260 + swr_angle[40] = 291.
                d1 = 260 + swr_angle[(int)store_angle1 + 30];
                d1_x1 = d1_x0 + (d1 * Math.Cos((Math.PI / 180) * ((341 - store_angle1) + 1)));
                d1_y1 = d1_y0 + (d1 * Math.Sin((Math.PI / 180) * ((341 - store_angle1) + 1)));

                d2_angleg = (Math.PI / 180) * (store_angle2 - 159);
                // The power needle length is 255 plus the table entry at the current angle, e.g.
                // 255 + pwr_angle[57] = 314.8 at 57°.
                d2 = 260 + pwr_angle[(int)store_angle2] - 5;
                d2_x1 = d2_x0 + (d2 * Math.Cos(d2_angleg));
                d2_y1 = d2_y0 + (d2 * Math.Sin(d2_angleg));

                // The alarm frame follows val_swr with the same swr_max_alarm threshold that
                // colours Label_swr.
                float swr_new = float.Parse(val_swr, System.Globalization.CultureInfo.InvariantCulture);
                float swr_alarm = (float)Properties.Settings.Default.swr_max_alarm;
                if (swr_new > swr_alarm)
                {
                    flag_swr_big = true;
                }
                else
                {
                    flag_swr_big = false;
                }
                label_debug.Text = swr_angle[(int)store_angle1].ToString() + ">" + store_angle1.ToString();
                pictureBox5.Refresh();
            }
            else if (d1_angle > d1_angelp | d2_angle < d2_angelp)
            {

                if (d1_angle > d1_angelp)
                {
                    store_angle1 -= 0.5;
                    flag_print_swr = true;
                }
                if (d2_angle < d2_angelp)
                {
                    store_angle2 -= 0.5;
                    flag_print_swr = true;
                }

                if (store_angle1 < 0)
                {
                    store_angle1 = 0;
                }
                if (store_angle2 < 0)
                {
                    store_angle2 = 0;
                }
                d1_angelp = (Math.PI / 180) * (341 - swr_angle[(int)store_angle1]);
                d1 = 260 + swr_angle[(int)store_angle1 + 30];
                d1_x1 = d1_x0 + (d1 * Math.Cos((Math.PI / 180) * ((341 - store_angle1) + 1)));
                d1_y1 = d1_y0 + (d1 * Math.Sin((Math.PI / 180) * ((341 - store_angle1) + 1)));

                d2_angleg = (Math.PI / 180) * (store_angle2 - 159);
                d2 = 260 + pwr_angle[(int)store_angle2] - 5;
                d2_x1 = d2_x0 + (d2 * Math.Cos(d2_angleg));
                d2_y1 = d2_y0 + (d2 * Math.Sin(d2_angleg));
                float swr_new = float.Parse(val_swr, System.Globalization.CultureInfo.InvariantCulture);
                float swr_alarm = (float)Properties.Settings.Default.swr_max_alarm;
                if (swr_new > swr_alarm)
                {
                    flag_swr_big = true;
                }
                else
                {
                    flag_swr_big = false;
                }
                label_debug.Text = store_angle1.ToString() + "--" + swr_angle[(int)store_angle1].ToString();
                pictureBox5.Refresh();
            }
            else if (d1_angle > d1_angelp | d2_angle > d2_angelp)
            {
                if (d1_angle > d1_angelp)
                {
                    store_angle1 -= 0.3;
                    flag_print_swr = true;
                }
                if (d2_angle > d2_angelp)
                {
                    store_angle2 += 0.5;
                    flag_print_swr = true;
                }

                if (store_angle1 < 0)
                {
                    store_angle1 = 0;
                }
                if (store_angle2 < 0)
                {
                    store_angle2 = 0;
                }

                d1_angelp = (Math.PI / 180) * (341 - swr_angle[(int)store_angle1]);
                d1 = 260 + swr_angle[(int)store_angle1 + 30];
                d1_x1 = d1_x0 + (d1 * Math.Cos((Math.PI / 180) * ((341 - store_angle1) + 1)));
                d1_y1 = d1_y0 + (d1 * Math.Sin((Math.PI / 180) * ((341 - store_angle1) + 1)));

                d2_angleg = (Math.PI / 180) * (store_angle2 - 159);
                d2 = 260 + pwr_angle[(int)store_angle2] - 5;
                d2_x1 = d2_x0 + (d2 * Math.Cos(d2_angleg));
                d2_y1 = d2_y0 + (d2 * Math.Sin(d2_angleg));
                float swr_new = float.Parse(val_swr, System.Globalization.CultureInfo.InvariantCulture);
                float swr_alarm = (float)Properties.Settings.Default.swr_max_alarm;
                if (swr_new > swr_alarm)
                {
                    flag_swr_big = true;
                }
                else
                {
                    flag_swr_big = false;
                }
                label_debug.Text = store_angle1.ToString() + "--" + swr_angle[(int)store_angle1].ToString();
                pictureBox5.Refresh();
            }
            else if (d1_angle < d1_angelp | d2_angle < d2_angelp)
            {



                if (swr_angle[swr_angel_iter] > store_angle1)
                {
                    store_angle1 += 2;
                    flag_print_swr = true;
                }
                if (d2_angle < d2_angelp)
                {
                    store_angle2 -= 0.5;
                    flag_print_swr = true;
                }

                if (store_angle1 < 0)
                {
                    store_angle1 = 0;
                }
                if (store_angle2 < 0)
                {
                    store_angle2 = 0;
                }
                d1_angelp = (Math.PI / 180) * (341 - swr_angle[(int)store_angle1]);
                d1 = 260 + swr_angle[(int)store_angle1 + 30];
                d1_x1 = d1_x0 + (d1 * Math.Cos((Math.PI / 180) * ((341 - store_angle1) + 1)));
                d1_y1 = d1_y0 + (d1 * Math.Sin((Math.PI / 180) * ((341 - store_angle1) + 1)));

                d2_angleg = (Math.PI / 180) * (store_angle2 - 159);
                d2 = 260 + pwr_angle[(int)store_angle2] - 5;
                d2_x1 = d2_x0 + (d2 * Math.Cos(d2_angleg));
                d2_y1 = d2_y0 + (d2 * Math.Sin(d2_angleg));
                float swr_new = float.Parse(val_swr, System.Globalization.CultureInfo.InvariantCulture);
                float swr_alarm = (float)Properties.Settings.Default.swr_max_alarm;
                if (swr_new > swr_alarm)
                {
                    flag_swr_big = true;
                }
                else
                {
                    flag_swr_big = false;
                }
                label_debug.Text = store_angle1.ToString() + "--" + swr_angle[(int)store_angle1].ToString();
                pictureBox5.Refresh();
            }
        }
        /// <summary>
        /// Handles each 2 s sweep tick. Below freq_max it tunes through swr_meter, advances by
        /// step_ant_analyze, restarts the 3 s stop timer and moves the progress bar, clamped to its
        /// maximum. Past the end it stops both timers, switches TUNE off, restores the tune lock,
        /// hides the progress window and shows the chart. For example, 7000–7200 at 20 tunes 7000
        /// through 7180, ten frequencies.
        /// </summary>
        private void start_swr_meter(object sender, EventArgs e)
        {
           
            if (freq_current_meter < freq_max)
            {
                dispatcherTimer_stop_swr_meter.Stop();
                swr_meter(freq_current_meter);
                freq_current_meter += step_ant_analyze;
                
               
                dispatcherTimer_stop_swr_meter.Start();

                if (freq_current_meter > Form6.progressBar_swr_analyze.Maximum)
                {
                    Form6.progressBar_swr_analyze.Value = Form6.progressBar_swr_analyze.Maximum;
                }
                else
                {
                    Form6.progressBar_swr_analyze.Value = freq_current_meter;
                }
            }
            else
            {
                dispatcherTimer_stop_swr_meter.Stop();
                dispatcherTimer_start_swr_meter.Stop();
                String cap_string1 = "TUNE:0,FALSE;";
                client.SendAsync(cap_string1, WebSocketMessageType.Text, CancellationToken.None);
                tune_enable = store_tune_enable;
                frm6.Visible = false;
                print_result_ant_meter();
                flag_swr_ant_start = false;
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Switches the radio's TUNE off and starts the step timer.
        /// </summary>
        private void stop_swr_meter(object sender, EventArgs e)
        {

            String cap_string1 = "TUNE:0,FALSE;";
            client.SendAsync(cap_string1, WebSocketMessageType.Text, CancellationToken.None);

            dispatcherTimer_start_swr_meter.Start();
        }
        /// <summary>
        /// Sends three TCI commands in this order: VFO 0 to the frequency ('7150' →
        /// 'vfo:0,0,7150000;'), the drive level from settings, then TUNE on. The tuner reports the
        /// resulting SWR as '#S', which parse_UART_data records.
        /// </summary>
        private void swr_meter(int freq_current)
        {
            
            String cap_string1 = "vfo:0,0," + freq_current.ToString() + "000;";
            client.SendAsync(cap_string1, WebSocketMessageType.Text, CancellationToken.None);
            cap_string1 = "TUNE_DRIVE:0," + Properties.Settings.Default.drive.ToString() + ";";
            client.SendAsync(cap_string1, WebSocketMessageType.Text, CancellationToken.None);
            cap_string1 = "TUNE:0,TRUE;";
            client.SendAsync(cap_string1, WebSocketMessageType.Text, CancellationToken.None);

                           
        }

        private void pictureBox2_Click(object sender, EventArgs e)
        {

        }
        #endregion

        /// <summary>
        /// Opens a Form4 chart of this sweep's points sorted by frequency, drawn as spline or
        /// straight lines according to line_type, with the Y axis starting at SWR 1. Sorting in
        /// place also leaves the arrays ordered for the save in Form1_FormClosed. No chart opens
        /// while swr_form is true, but the key picture is reset either way.
        /// </summary>
        public void print_result_ant_meter()
        {
            if (swr_form == false)
            {
                Form4 f4 = new Form4();

                // The legend text ends with the current band name.
                f4.chart1.Series[0].LegendText = "КСВ " + Band;
                switch (Properties.Settings.Default.line_type)
                {
                    case 0:
                        f4.chart1.Series[0].ChartType = SeriesChartType.Spline;
                        break;
                    case 1:
                        f4.chart1.Series[0].ChartType = SeriesChartType.Line;
                        break;
                }
               
                f4.chart1.Series[0].BorderWidth = 3;
                f4.chart1.Series[0].BorderColor = Color.Red;

                // Axis for X
                Axis xAxis = new Axis();
                xAxis.Title = "Частота";
                f4.chart1.ChartAreas[0].AxisX = xAxis;

                // Axis for Y
                Axis yAxis = new Axis();
                yAxis.Title = "КСВ";
                f4.chart1.ChartAreas[0].AxisY = yAxis;
                f4.chart1.ChartAreas[0].AxisY.Minimum = 1;

                for (int i = 0; i < array_i; i++)
                {
                    for (int j = 0; j < array_i - 1; j++)
                    {
                        if (array_freq[j] > array_freq[j + 1])
                        {
                            int tempFreq = array_freq[j];
                            float tempSWR = array_swr[j];
                            array_freq[j] = array_freq[j + 1];
                            array_swr[j] = array_swr[j + 1];
                            array_freq[j + 1] = tempFreq;
                            array_swr[j + 1] = tempSWR;
                        }
                    }
                }
                for (int i = 0; i < array_i; i++)
                {
                    // The points are added to the series named 'Series1'.
                    f4.chart1.Series["Series1"].Points.AddXY(array_freq[i], array_swr[i]);
                }

                f4.Show();
            }
            pictureBox_SWR_Graph.Image = Properties.Resources.key_swr;
        }
        /// <summary>
        /// Starts a sweep of the current band. The sweep tunes through the radio's TCI client, so
        /// in the CAT modes, where client is null, the key does nothing. tune_enable is saved and
        /// cleared, so TCI tune requests and the tune button send nothing during the sweep;
        /// start_swr_meter restores it at the end.
        /// </summary>
        private void pictureBox_SWR_Graph_MouseDown(object sender, MouseEventArgs e)
        {
            if (client == null) return;
            this.Cursor = Cursors.WaitCursor;
            // Settings outside 0 to 4 keep the previous step.
            switch(Properties.Settings.Default.step_ant_analyze)
            {
                case 0:
                    step_ant_analyze = 5;
                    break;
                case 1:
                    step_ant_analyze = 10;
                    break;
                case 2:
                    step_ant_analyze = 20;
                    break;
                case 3:
                    step_ant_analyze = 25;
                    break;
                case 4:
                    step_ant_analyze = 50;
                    break;
            }
            pictureBox_SWR_Graph.Image = Properties.Resources.key_swr_down;
            store_tune_enable = tune_enable;
            tune_enable = false;
            

            // Sweep ranges per band. Most match print_band's ranges, but 80m stops at 3799 and 40m
            // at 7200. With int_band 0 the previous range stays, which is 0 to 0 on first use, and
            // then the first tick ends the sweep.
            switch (int_band)
            {
                case 1: // "160m"
                    freq_min = 1800;
                    freq_max = 2000;
                    break;
                case 2: // "80m"
                    freq_min = 3500;
                    freq_max = 3799;
                    break;
                case 3: // "60m"
                    freq_min = 5020;
                    freq_max = 5455;
                    break;
                case 4: // "40m"
                    freq_min = 7000;
                    freq_max = 7200;
                    break;
                case 5: // "30m"
                    freq_min = 10100;
                    freq_max = 10150;
                    break;
                case 6: // "20m"
                    freq_min = 14000;
                    freq_max = 14350;
                    break;
                case 7: // "17m"
                    freq_min = 18068;
                    freq_max = 18168;
                    break;
                case 8: // "15m"
                    freq_min = 21000;
                    freq_max = 21450;
                    break;
                case 9: // "12m"
                    freq_min = 24890;
                    freq_max = 24990;
                    break;
                case 10: // "10m"
                    freq_min = 28000;
                    freq_max = 29700;
                    break;
                case 11: // "6m"

                    freq_min = 50000;
                    freq_max = 54000;
                    break;
            }
            frm6.Show();
            Form6.progressBar_swr_analyze.Minimum = freq_min;
            Form6.progressBar_swr_analyze.Maximum = freq_max;
            Form6.progressBar_swr_analyze.Value = freq_min;
            freq_current_meter = freq_min;
            // Starts collecting from index 0, so points from earlier sweeps are overwritten.
            array_i = 0;
            flag_swr_ant_start = true;
            // The first tune comes on the first tick, 2 s after this.
            dispatcherTimer_start_swr_meter.Start();
        }
    }
}
