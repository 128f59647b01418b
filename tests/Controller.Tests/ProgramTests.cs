/*
 * End-to-end tests drive the running program and the station, then check labels, fields, station
 * log lines and UDP datagrams. Each test takes a station mark and waits only for lines after it.
 * All tests share one program and one station and run in written order, so each test restores in
 * finally blocks the settings, fields and tuner state it changed. Some tests push tuner messages
 * straight into the program's parse queue instead of going through the station. The last two tests
 * stop and restart the station, and start a second copy of the program under mono that is closed
 * through its window.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Xml.Linq;
using AT_1500;
using Xunit;
using Settings = AT_1500.Properties.Settings;

namespace Controller.Tests
{
    /// <summary>
    /// One test a job of the program, then the rules that those jobs rest on, run in the order
    /// written against one running program: the last two stop the station and close a program.
    /// </summary>
    [TestCaseOrderer("Controller.Tests.WrittenOrder", "Controller.Tests")]
    public class ProgramTests : IClassFixture<RunningProgram>
    {
        private readonly RunningProgram program;
        private readonly Station station;

        public ProgramTests(RunningProgram program)
        {
            this.program = program;
            station = program.Station;
        }

        private bool Visible(string control) => program.Ui(() => program.Find(control).Visible);

        private Color ForeColor(string control) => program.Ui(() => program.Find(control).ForeColor);

        /// <summary>
        /// Polls the control's text for up to 10 s and needs an exact match, leading spaces
        /// included.
        /// </summary>
        private void WaitText(string control, string text) =>
            RunningProgram.WaitUntil(() => program.Text(control) == text, 10, control + " = " + text);

        /// <summary>The last message of a kind that the tuner sent, without its prefix.</summary>
        private string LastFromTuner(string prefix) =>
            station.Since(0).Last(line => line.StartsWith("tuner -> " + prefix)).Substring(9 + prefix.Length);

        /// <summary>Messages from the tuner, as the program's own parse reads them.</summary>
        private void FromTuner(params string[] messages) => program.Ui(() =>
        {
            // Queueing and parsing run in one call on the window's thread, so the messages are
            // parsed in the order given before the call returns.
            foreach (string message in messages) Form1.queue_uart.Enqueue(message);
            program.Form.parse_UART_data();
        });

        private static string Run(string file, string arguments)
        {
            // All output is read before waiting, so a child that fills its pipe cannot block its
            // own exit.
            using (Process process = Process.Start(new ProcessStartInfo(file, arguments) { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output;
            }
        }

        [Fact]
        public void Start_ConnectsTheTunerAndTheRadio()
        {
            // Searches start at 0 because the connections happen while the fixture is built,
            // before any test runs.
            station.WaitFor("tuner client connected", 0);
            station.WaitFor("radio client connected", 0);
            station.WaitFor("tuner -> #AT_ONLINE", 0);
            RunningProgram.WaitUntil(() => Form1.AT_ONLINE == "AT_ONLINE", 10, "AT_ONLINE");
            Assert.False(Visible("label_error"));

            // Before any SWR has come, power alone, as with the tune locked, moves the needle meter.
            program.Call("sWRmodeToolStripMenuItem_Click", null, EventArgs.Empty);
            // The menu item toggles the needle-meter mode, so the finally block calls it again to
            // leave the mode as found.
            try
            {
                FromTuner("#P:  10");
                // The needle is waited on rather than read once, since it reaches its angle over
                // time; pwr_angle is indexed by watts.
                RunningProgram.WaitUntil(() => Form1.store_angle2 >= Form1.pwr_angle[10], 10, "power needle at 10 W");
                FromTuner("#P:   0");
                RunningProgram.WaitUntil(() => Form1.store_angle2 == 0, 10, "power needle at rest");
            }
            finally
            {
                program.Call("sWRmodeToolStripMenuItem_Click", null, EventArgs.Empty);
            }
        }

        [Fact]
        public void TunerReadout_ReachesTheLabelsAndTheUdpListeners()
        {
            int mark = station.Mark;
            // The station's tune command starts the radio's tune, and the same command in finally
            // ends it. Waiting there for power 0 means the next test starts with no carrier.
            station.Operate("tune");
            try
            {
                station.WaitFor("tuner -> #T:1", mark);
                station.WaitFor("tuner -> #E:", mark);
                // The write key asks the tuner to store the match; its #W:1 answer shows as 'write
                // pass'.
                program.Press("pictureBox_buttonWR_MouseDown");
                station.WaitFor("tuner -> #W:1", mark);
                WaitText("label_write", "write pass");
                // LastFromTuner searches the whole log and drops 'tuner -> ' (9 characters) and
                // the prefix, so the line 'tuner -> #S:1.20' with '#S:' gives '1.20'.
                string swr = LastFromTuner("#S:");
                WaitText("Label_swr", swr);

                // Frequency and power follow from the station's tune at 7.050 MHz and 10 W. C, L
                // and efficiency are compared with the tuner's own last reports, and the
                // efficiency label shows only their first four characters.
                Assert.Equal("7.050", program.Text("label_FREQ"));
                Assert.Equal(Color.Lime, ForeColor("Label_swr"));
                Assert.Equal("10", program.Text("Label_pwr"));
                Assert.Equal(LastFromTuner("#C:"), program.Text("Label_C"));
                Assert.Equal(LastFromTuner("#L:"), program.Text("Label_L"));
                Assert.Equal(LastFromTuner("#E:").Substring(0, 4), program.Text("label_Eff"));
                Assert.Equal(Color.Lime, ForeColor("label_tune"));
                Assert.Equal("1", program.Text("Label_memory"));
                Assert.Equal("ANT 1", program.Text("label_ant"));
                // The lock keeps the listener from adding while the list is copied. Every expected
                // datagram must be among those received, and others may be present too.
                lock (program.Datagrams)
                {
                    Assert.Subset(program.Datagrams.ToHashSet(), new[] { "F:7.050", "SWR:" + swr, "FwdPower:10", "A:ANT 1", "Mode:Operate" }.ToHashSet());
                }

                // An alarm level below the current SWR turns the label red; the finally block sets
                // 2.0 back.
                Settings.Default.swr_max_alarm = 1.0m;
                RunningProgram.WaitUntil(() => ForeColor("Label_swr") == Color.Red, 10, "SWR above the alarm in red");
            }
            finally
            {
                Settings.Default.swr_max_alarm = 2.0m;
                station.Operate("tune");
                station.WaitFor("tuner -> #P:   0", mark);
            }
        }

        [Fact]
        public void FollowingTheRadio_OverTci()
        {
            int mark = station.Mark;
            // With automatic antennas on and band_20 set to 2, reaching 20 m must send AN2. Both
            // settings are reset in finally.
            Settings.Default.ant_auto = true;
            Settings.Default.band_20 = 2;
            try
            {
                station.Operate("vfo 14200000");
                // The frequency reaches the tuner in units of 10 Hz as ten digits, so 14200000 Hz
                // gives FA0001420000.
                station.WaitFor("tuner <- FA0001420000;", mark);
                WaitText("label_FREQ", "14.200");
                WaitText("label_band", "20m");
                station.WaitFor("tuner <- AN2;", mark);
                WaitText("label_ant", "ANT 2");
                station.Operate("vfo 7050000");
                station.WaitFor("tuner <- FA0000705000;", mark);
                // Back on 40 m, the antenna returns to 1.
                station.WaitFor("tuner <- AN1;", mark);
                station.Operate("vfo 144300000");
                // A frequency above the HF bands shows as ' -VHF-', with a leading space.
                WaitText("label_FREQ", " -VHF-");

                // silence_mode is set through its field, so no menu handler runs. The bypass press
                // must then turn silence_mode_on on.
                program.SetField("silence_mode", true);
                mark = station.Mark;
                program.Press("pictureBox_bypass_MouseDown");
                station.WaitFor("tuner -> #B:0", mark);
                RunningProgram.WaitUntil(() => (bool)program.Field("silence_mode_on"), 10, "silence while bypassed");
                station.Operate("vfo 7100000");
                WaitText("label_FREQ", "7.100");
                program.Press("pictureBox_bypass_MouseDown");
                // Leaving bypass sends the frequency changed during silence. Take covers the lines
                // from mark up to the resent one, so with mark 40 and resent 45 it counts six
                // lines, and exactly one FA may be among them.
                int resent = station.WaitFor("tuner <- FA0000710000;", mark);
                Assert.Single(station.Since(mark).Take(resent - mark + 1), line => line.StartsWith("tuner <- FA"));
            }
            finally
            {
                program.SetField("silence_mode", false);
                Settings.Default.ant_auto = false;
                Settings.Default.band_20 = 1;
            }

            // With no tuner link, as after a failed first connection, the radio's frequency shows
            // LOST TCP and the radio stays linked.
            NetworkStream link = Form1.stream;
            // A null tuner stream makes the program act as if the tuner never connected. The
            // finally block puts the stream back.
            Form1.stream = null;
            try
            {
                mark = station.Mark;
                station.Operate("vfo 7070000");
                RunningProgram.WaitUntil(() => Visible("label_error") && program.Text("label_error") == "LOST\nTCP", 10, "LOST TCP");
                // The radio link must survive, so no station line may report its radio client
                // closed.
                Assert.DoesNotContain("radio client closed", station.Since(mark));
            }
            finally
            {
                Form1.stream = link;
            }
        }

        [Fact]
        public void Tune_FromTheKeyAndTheRadio_UnlessLocked()
        {
            int mark = station.Mark;
            // A left press on the tune key sends TU1, and so does the radio's own tune; the second
            // tune command then ends the radio's tune.
            program.Press("pictureBox_tune_MouseDown");
            station.WaitFor("tuner <- TU1;", mark);
            mark = station.Mark;
            station.Operate("tune");
            station.WaitFor("tuner <- TU1;", mark);
            station.Operate("tune");
            station.WaitFor("tuner -> #P:   0", mark);

            // A right press toggles the lock and shows label_lock; the same press in finally
            // unlocks.
            program.Press("pictureBox_tune_MouseDown", MouseButtons.Right);
            try
            {
                RunningProgram.WaitUntil(() => Visible("label_lock"), 10, "label_lock");
                mark = station.Mark;
                program.Press("pictureBox_tune_MouseDown");
                station.Operate("tune");
                // While locked, the radio still receives its tune. Waiting for the next frequency
                // line puts later tuner traffic into the log before the check that no TU1 was
                // sent.
                station.WaitFor("radio -> tune:0,true;", mark);
                station.Operate("vfo 7060000");
                station.WaitFor("tuner <- FA0000706000;", mark);
                Assert.DoesNotContain("tuner <- TU1;", station.Since(mark));
            }
            finally
            {
                // Unlocks, ends the radio's tune started above and returns the VFO to 7.050 MHz
                // for the tests that follow.
                program.Press("pictureBox_tune_MouseDown", MouseButtons.Right);
                station.Operate("tune");
                station.Operate("vfo 7050000");
            }
        }

        [Fact]
        public void ManualMatching_SendsEachKeyAndShowsTheAnswers()
        {
            // Each key with the command it must send and the answer prefix to wait for; a null
            // label skips the label check. The direction and bypass keys are each pressed twice.
            var keys = new[]
            {
                new { Handler = "pictureBox_Cplus_MouseDown", Command = "CP+;", Answer = "#C:", Label = "Label_C" },
                new { Handler = "pictureBox_Cminus_MouseDown", Command = "CP-;", Answer = "#C:", Label = "Label_C" },
                new { Handler = "pictureBoxCin_out_MouseDown", Command = "DR1;", Answer = "#D:", Label = (string)null },
                new { Handler = "pictureBox_Lplus_MouseDown", Command = "LP+;", Answer = "#L:", Label = "Label_L" },
                new { Handler = "pictureBox_Lminus_MouseDown", Command = "LP-;", Answer = "#L:", Label = "Label_L" },
                new { Handler = "pictureBox_bypass_MouseDown", Command = "BP1;", Answer = "#B:", Label = (string)null },
                new { Handler = "pictureBoxCin_out_MouseDown", Command = "DR1;", Answer = "#D:", Label = (string)null },
                new { Handler = "pictureBox_bypass_MouseDown", Command = "BP1;", Answer = "#B:", Label = (string)null },
                new { Handler = "pictureBox_buttonWR_MouseDown", Command = "WR1;", Answer = "#W:1", Label = (string)null },
            };
            foreach (var key in keys)
            {
                int mark = station.Mark;
                program.Press(key.Handler);
                station.WaitFor("tuner <- " + key.Command, mark);
                station.WaitFor("tuner -> " + key.Answer, mark);
                // The label must match the tuner's last answer of that kind.
                if (key.Label != null) WaitText(key.Label, LastFromTuner(key.Answer));
            }
            WaitText("label_write", "write pass");

            // The menu key widens the window to 556 pixels, and a second press narrows it back to
            // 340.
            program.Press("pictureBox_menu_MouseDown");
            Assert.Equal(556, program.Ui(() => program.Form.Width));
            program.Press("pictureBox_menu_MouseDown");
            Assert.Equal(340, program.Ui(() => program.Form.Width));
        }

        [Fact]
        public void Antenna_AutoModeIsSavedAndTheBankChangesWhenAnswered()
        {
            // The file lies below the XDG_DATA_HOME set by the fixture, in a Controller folder.
            string userConfig = Path.Combine(program.Home, "data", "Controller", "user.config");
            string SavedAntAuto() => XDocument.Load(userConfig).Descendants("setting")
                .Single(s => (string)s.Attribute("name") == "ant_auto").Element("value").Value;

            // Each click flips ant_auto and saves it at once, so the setting, the label and the
            // file on disk all follow.
            program.Call("antAutomodeToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(Settings.Default.ant_auto);
            Assert.True(Visible("label_ant_auto"));
            Assert.Equal("True", SavedAntAuto());
            program.Call("antAutomodeToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.False(Settings.Default.ant_auto);
            Assert.False(Visible("label_ant_auto"));
            Assert.Equal("False", SavedAntAuto());

            int mark = station.Mark;
            // BeginInvoke is used instead of Invoke because the click opens a modal question that
            // holds the window's thread until it is answered.
            program.Form.BeginInvoke(new Action(() => typeof(Form1)
                .GetMethod("label_ant_MouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                .Invoke(program.Form, new object[] { null, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) })));
            RunningProgram.WaitUntil(() =>
            {
                // Return is pressed on each poll until AN+ reaches the tuner, since the question
                // may not be up at the first try.
                Run("xdotool", "key Return");
                return station.Since(mark).Contains("tuner <- AN+;");
            }, 20, "AN+ after Yes");
            // The tuner answers with the next bank as #N:2, and the label shows the name
            // configured for antenna 2.
            station.WaitFor("tuner -> #N:2", mark);
            WaitText("label_ant", Settings.Default.ant2_str);
        }

        [Fact]
        public void NeedleMeter_FollowsPowerAndSwr()
        {
            // An alarm level of 1.0 makes an SWR above 1 raise the alarm frame; the finally block
            // sets 2.0 back.
            Settings.Default.swr_max_alarm = 1.0m;
            int mark = station.Mark;
            try
            {
                program.Call("sWRmodeToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.True(Visible("pictureBox5"));
                Assert.Equal(new[] { "100W", "50W", "10W" }, new[] { "label_swr100", "label_swr50", "label_swr10" }.Select(program.Text));

                // A lower SWR brings the needle back: 2.00 (50.0°) then 1.50 ends at 36.0°, within
                // one rising step; then 1.00 rests it at 0.
                FromTuner("#S:2.00");
                // store_angle1 is the SWR needle's angle. These readings go straight into the
                // parse, without the station.
                RunningProgram.WaitUntil(() => Form1.store_angle1 >= 50.0, 10, "SWR needle at 2.00");
                FromTuner("#S:1.50");
                RunningProgram.WaitUntil(() => Form1.store_angle1 <= 36.0 + 2, 10, "SWR needle back at 1.50");
                FromTuner("#S:1.00");
                RunningProgram.WaitUntil(() => Form1.store_angle1 == 0, 10, "SWR needle at rest");

                station.Operate("tune");
                station.WaitFor("tuner -> #P:  10", mark);
                RunningProgram.WaitUntil(() => Form1.store_angle2 >= Form1.pwr_angle[10], 10, "power needle at 10 W");
                RunningProgram.WaitUntil(() => Form1.flag_swr_big, 10, "SWR alarm frame");
                // The target angle is read from swr_angle at int_val_swr less 100. Both needles
                // may overshoot their targets by 2 degrees, as in the waits above.
                double target = program.Ui(() => program.Form.swr_angle[Form1.int_val_swr - 100]);
                Assert.InRange(Form1.store_angle1, 1, target + 2);
                Assert.InRange(Form1.store_angle2, Form1.pwr_angle[10], Form1.pwr_angle[10] + 2);
            }
            finally
            {
                // The mode is toggled back first, then the alarm level restored and the station's
                // tune ended.
                program.Call("sWRmodeToolStripMenuItem_Click", null, EventArgs.Empty);
                Settings.Default.swr_max_alarm = 2.0m;
                station.Operate("tune");
            }
            Assert.False(Visible("pictureBox5"));
        }

        [Fact]
        public void BandSweep_TunesEachStepAndChartsTheReportedSwr()
        {
            // Without the radio's TCI client, as in the CAT modes, the key starts nothing.
            Assert.False(program.Ui(() =>
            {
                // The radio client is cleared only for this press and put back before the timer is
                // read, all in one call on the window's thread.
                var radio = Form1.client;
                Form1.client = null;
                program.Press("pictureBox_SWR_Graph_MouseDown");
                Form1.client = radio;
                return Form1.dispatcherTimer_start_swr_meter.IsEnabled;
            }));

            int mark = station.Mark;
            station.Operate("vfo 10120000");
            // The tuner reports kHz in #F, so 10.120 MHz appears as #F:10120.
            station.WaitFor("tuner -> #F:10120", mark);
            WaitText("label_band", "30m");
            program.Press("pictureBox_tune_MouseDown");
            station.WaitFor("tuner -> #T:1", mark);

            mark = station.Mark;
            program.Press("pictureBox_SWR_Graph_MouseDown");
            Assert.True(program.Ui(() => Application.OpenForms.OfType<Form6>().Single().Visible));
            // On 30 m the sweep starts at 10100 kHz, which is both the progress bar's minimum and
            // its starting value.
            Assert.Equal(new[] { 10100, 10100 }, program.Ui(() => new[] { Form6.progressBar_swr_analyze.Minimum, Form6.progressBar_swr_analyze.Value }));
            // The sweep ends when the radio is told TUNE:0,FALSE; up to 30 s are allowed for all
            // steps.
            station.WaitFor("radio <- TUNE:0,FALSE;", mark, 30);

            // Each 20 kHz step sends the frequency in Hz, a drive of 10 and TUNE on, in that
            // order, and one TUNE off closes the sweep. For 10100 kHz the first message is
            // vfo:0,0,10100000;.
            string[] expected = new[] { 10100, 10120, 10140 }
                .SelectMany(khz => new[] { "vfo:0,0," + khz + "000;", "TUNE_DRIVE:0,10;", "TUNE:0,TRUE;" })
                .Concat(new[] { "TUNE:0,FALSE;" }).Select(message => "radio <- " + message).ToArray();
            // The whole filtered sequence is compared, so no other radio message may come between
            // the steps.
            Assert.Equal(expected, station.Since(mark).Where(line => line.StartsWith("radio <- ")));

            Form4 chart = null;
            RunningProgram.WaitUntil(() => (chart = program.Ui(() => Application.OpenForms.OfType<Form4>().FirstOrDefault())) != null, 10, "the chart");
            var points = program.Ui(() => chart.chart1.Series[0].Points.Select(p => new { Freq = p.XValue, Swr = p.YValues[0] }).ToArray());
            // SWR readings the tuner reported during the sweep, taken after the 12 characters of
            // 'tuner -> #S:'.
            string[] reported = station.Since(mark).Where(line => line.StartsWith("tuner -> #S:")).Select(line => line.Substring(12)).ToArray();
            Assert.NotEmpty(points);
            Assert.Equal(points.OrderBy(p => p.Freq), points);
            // Points come in rising frequency. Each must be above 1.0 and equal a reported reading
            // when written with two decimals in the invariant culture.
            Assert.All(points, p => Assert.True(p.Swr > 1.0 && reported.Contains(p.Swr.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture))));
            Assert.False(program.Ui(() => Application.OpenForms.OfType<Form6>().Single().Visible));
            Assert.True(Form1.tune_enable);
            program.Ui(() => chart.Close());
        }

        [Fact]
        public void Configuration_SavesOrDropsTheEdits()
        {
            string before = Settings.Default.ant2_str;
            try
            {
                program.Call("configToolStripMenuItem_Click", null, EventArgs.Empty);
                Form2 config = program.Ui(() => Application.OpenForms.OfType<Form2>().Single());
                Assert.True(Form1.config_form);
                // The grid is bound to the default settings object itself, so changing
                // Settings.Default here is the same as editing in the grid.
                Assert.Same(Settings.Default, program.Ui(() => ((PropertyGrid)config.Controls.Find("propertyGrid_settings", true)[0]).SelectedObject));
                Settings.Default.ant2_str = "LOOP";
                // Save stores the edit, so Reload reads LOOP back from the saved file.
                program.Ui(() => ((Button)config.Controls.Find("button_save", true)[0]).PerformClick());
                Assert.False(Form1.config_form);
                Settings.Default.Reload();
                Assert.Equal("LOOP", Settings.Default.ant2_str);

                program.Call("configToolStripMenuItem_Click", null, EventArgs.Empty);
                config = program.Ui(() => Application.OpenForms.OfType<Form2>().Single());
                Settings.Default.ant2_str = "DIPOLE";
                // Closing without saving drops the edit, and the value is LOOP again straight
                // after the close.
                program.Ui(() => config.Close());
                Assert.False(Form1.config_form);
                Assert.Equal("LOOP", Settings.Default.ant2_str);
            }
            finally
            {
                // Puts the original name back in memory for the tests that follow.
                Settings.Default.ant2_str = before;
            }
        }

        [Fact]
        public void Rule_BandEdgesAreInclusiveAndOtherFrequenciesKeepTheBand()
        {
            string Band(int khz)
            {
                // print_band takes kHz and writes the band label.
                program.Call("print_band", khz);
                return program.Text("label_band");
            }

            Assert.Equal("160m", Band(1800));
            Assert.Equal("40m", Band(7050));
            // 2000 kHz, the upper edge of 160 m, still counts; 2001 kHz is in no band and leaves
            // the label as it was.
            Assert.Equal("160m", Band(2000));
            Assert.Equal("160m", Band(2001));
            // Back to 40 m so the label matches the radio again.
            Band(7050);
        }

        [Fact]
        public void Rule_SweepStoresReadingsAboveSwr1AndAbove1000KhzOncePerFrequency()
        {
            // These are the program's own arrays, so their elements show what each parse stored.
            int[] freqs = (int[])program.Field("array_freq");
            float[] swrs = (float[])program.Field("array_swr");

            // array_i counts the stored readings, and flag_swr_ant_start makes the parse store
            // them as during a sweep.
            Form1.array_i = 0;
            Form1.flag_swr_ant_start = true;
            try
            {
                // 1.00 is not stored and 1.50 is, at 7050 kHz. 1.40 at the same frequency then
                // replaces it instead of adding a second entry.
                FromTuner("#F:07050", "#S:1.00");
                Assert.Equal(0, Form1.array_i);
                FromTuner("#S:1.50");
                Assert.Equal(1, Form1.array_i);
                Assert.Equal(7050, freqs[0]);
                FromTuner("#S:1.40");
                Assert.Equal(1, Form1.array_i);
                Assert.Equal(1.40f, swrs[0]);
                // Two messages in one TCP read: the frequency is skipped, the reading stays at 7050.
                FromTuner("#F:14200#C:1418 pF", "#S:1.45");
                Assert.Equal(1, Form1.array_i);
                // 900 kHz is below 1000 kHz, so the 2.00 reading there is dropped.
                FromTuner("#F:00900", "#S:2.00");
                Assert.Equal(1, Form1.array_i);
            }
            finally
            {
                Form1.flag_swr_ant_start = false;
                Form1.array_i = 0;
                // Sets the parse's frequency back to 7050 kHz.
                FromTuner("#F:07050");
            }
        }

        [Fact]
        public void Rule_SweepRangeFollowsTheBandExceptAt80And40Metres()
        {
            // Presses the sweep key and at once stops its timer and undoes what the press set:
            // tune state, sweep flag, sweep window and cursor. Only the progress bar's range is
            // kept.
            int[] Range(int khz) => program.Ui(() =>
            {
                program.Call("print_band", khz);
                program.Press("pictureBox_SWR_Graph_MouseDown");
                Form1.dispatcherTimer_start_swr_meter.Stop();
                Form1.tune_enable = Form1.store_tune_enable;
                Form1.flag_swr_ant_start = false;
                ((Form)program.Field("frm6")).Visible = false;
                program.Form.Cursor = Cursors.Default;
                return new[] { Form6.progressBar_swr_analyze.Minimum, Form6.progressBar_swr_analyze.Maximum };
            });

            // 80 m sweeps 3500 to 3799 kHz and 40 m sweeps 7000 to 7200 kHz.
            Assert.Equal(new[] { 3500, 3799 }, Range(3600));
            Assert.Equal(new[] { 7000, 7200 }, Range(7050));
        }

        [Fact]
        public void Rule_MeterScaleFollowsMaxpower()
        {
            // Scale labels for maxpower 0 to 4; the matching full-scale powers follow in the loop.
            // For example, 1 gives 0.1 to 0.4 with a full scale of 400.
            string[][] scales =
            {
                new[] { "25", "50", "75", "100" }, new[] { "0.1", "0.2", "0.3", "0.4" }, new[] { "0.2", "0.4", "0.6", "0.8" },
                new[] { "0.3", "0.6", "0.9", "1.2" }, new[] { "0.4", "0.8", "1.2", "1.6" },
            };
            try
            {
                for (int maxpower = 0; maxpower < scales.Length; maxpower++)
                {
                    Settings.Default.maxpower = maxpower;
                    // The load handler is called again so the scale is rebuilt from the changed
                    // setting.
                    program.Call("Form1_Load", null, EventArgs.Empty);
                    Assert.Equal(scales[maxpower], new[] { "label_25", "label_50", "label_75", "label_100" }.Select(program.Text));
                    Assert.Equal(new[] { 100, 400, 800, 1200, 1600 }[maxpower], Form1.int_max_power);
                }
            }
            finally
            {
                Settings.Default.maxpower = 0;
                // Restores 0 and rebuilds the 25 to 100 scale.
                program.Call("Form1_Load", null, EventArgs.Empty);
            }
        }

        [Fact]
        public void ConnectionSupervision_ShowsTheLossAndReconnectsTheRadio()
        {
            // Stopping the station drops both links, and LOST must show within 25 s.
            station.Stop();
            RunningProgram.WaitUntil(() => Visible("label_error") && program.Text("label_error").StartsWith("LOST"), 25, "LOST shown");
            int mark = station.Mark;
            // The station restarts on the same port. The program must reconnect the radio on its
            // own and follow a new VFO, which Freq holds as kHz text.
            station.Start();
            station.WaitFor("radio client connected", mark, 25);
            station.Operate("vfo 7150000");
            RunningProgram.WaitUntil(() => Form1.Freq == "7150", 10, "the radio followed again");
        }

        [Fact]
        public void Exit_StopsTuningAndSavesTheSweepAndThePosition()
        {
            string folder = Path.Combine(program.Home, "exit");
            // A copy of the built program runs in its own folder, so its files and settings stay
            // apart from the fixture's.
            string build = Path.GetDirectoryName(Station.Built("src", "Controller.exe"));
            Directory.CreateDirectory(folder);
            foreach (string file in Directory.GetFiles(build)) File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            string configFile = Path.Combine(folder, "Controller.exe.config");
            XDocument config = XDocument.Load(configFile);
            // The copied config is edited before launch to turn the IP protocol on and use the
            // station's TCI port.
            foreach (XElement setting in config.Descendants("setting"))
            {
                string name = (string)setting.Attribute("name");
                if (name == "ip_protocol") setting.Element("value").Value = "True";
                if (name == "TCI_port") setting.Element("value").Value = Station.TciPort.ToString();
            }
            config.Save(configFile);

            // The windows open before launch are recorded, so the new one is found as the
            // difference.
            string[] windowsBefore = Windows();
            int mark = station.Mark;
            ProcessStartInfo start = new ProcessStartInfo("mono", "Controller.exe") { WorkingDirectory = folder, UseShellExecute = false };
            // HOME and XDG_DATA_HOME point into the folder, so user.config is written to
            // data/Controller below it.
            start.EnvironmentVariables["HOME"] = folder;
            start.EnvironmentVariables["XDG_DATA_HOME"] = Path.Combine(folder, "data");
            using (Process controller = Process.Start(start))
            {
                try
                {
                    station.WaitFor("tuner client connected", mark, 30);
                    station.WaitFor("radio client connected", mark, 30);
                    string window = null;
                    RunningProgram.WaitUntil(() => (window = Windows().Except(windowsBefore).FirstOrDefault()) != null, 30, "its window");
                    // wmctrl -c closes the window as a user would, so the program's own exit path
                    // runs instead of a kill.
                    Run("wmctrl", "-i -c " + window);
                    Assert.True(controller.WaitForExit(30000));
                }
                finally
                {
                    if (!controller.HasExited) controller.Kill();
                }
            }

            // On exit the radio's tune must be turned off, and data_swr.csv must be written and
            // empty.
            station.WaitFor("radio <- TUNE:0,FALSE;", mark);
            Assert.Equal("", File.ReadAllText(Path.Combine(folder, "data_swr.csv")));
            string[] saved = XDocument.Load(Path.Combine(folder, "data", "Controller", "user.config"))
                .Descendants("setting").Select(s => (string)s.Attribute("name")).ToArray();
            // The window position is among the saved settings.
            Assert.Contains("Top", saved);
            Assert.Contains("Left", saved);
        }

        /// <summary>The ids of the open windows titled as the main window.</summary>
        private static string[] Windows() => Run("wmctrl", "-l").Split('\n')
            .Where(line => line.EndsWith("AT-1500 Controller")).Select(line => line.Split(' ')[0]).ToArray();
    }
}
