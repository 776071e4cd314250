/*
 * Drives the whole window, InfoDump joined to an AHRS, through a Session helper: tests set boxes
 * and click buttons by control name, then wait on the packet log or on the unit's list of received
 * packets before checking controls. Most settings tests follow one round: type values, click a
 * commit button, wait for the unit's Command Complete lines, then click InvalidateAllButton and
 * check that the refresh shows the values back. One test instead runs Program.Main itself and
 * drives the window from a second thread, to see how an exception thrown by a click handler is
 * handled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace AHRSInterface.Tests
{
    /// <summary>
    /// Each job of the window, through InfoDump and AHRS as the start joins them, against the
    /// unit's stand-in.
    /// </summary>
    public class WindowTests
    {
        /// <summary>
        /// Texts of the named boxes in the order the names are given, ready to compare against an
        /// array.
        /// </summary>
        private static string[] texts(Session session, params string[] names)
        {
            return names.Select(name => session.Find<TextBox>(name).Text).ToArray();
        }

        /// <summary>
        /// Selects the first occurrence of text and reads its colour, so it moves the box's
        /// selection as a side effect.
        /// </summary>
        private static int colourOf(RichTextBox box, string text)
        {
            box.Select(box.Text.IndexOf(text), text.Length);
            return box.SelectionColor.ToArgb();
        }

        [Fact]
        public void StartShowsTheUnitsSettingsOnEveryTab()
        {
            using (Session session = new Session())
            {
                // These are the unit's starting values, read during start; the magnetic reference
                // of 1000 is also what resetToFactoryButton brings back in the last test.
                Assert.Equal(new[] { "1000", "0", "0" }, texts(session, "magXRef", "magYRef", "magZRef"));
                Assert.Equal(new[] { "1", "0.1" }, texts(session, "gyroYScale", "processVariance"));
                Assert.Equal(20, session.Find<NumericUpDown>("broadcastFrequencyBox").Value);
                Assert.True(session.Find<CheckBox>("activeZGyro").Checked);
                Assert.True(session.Find<CheckBox>("magUpdateEnabled").Checked);
                Assert.True(session.Find<RadioButton>("broadcastModeEnabled").Checked);
            }
        }

        [Fact]
        public void GraphsGainPointsCarryingTheUnitsValues()
        {
            using (Session session = new Session())
            {
                string[] graphs = { "angleGraph", "angularRateGraph", "magGraph", "accelGraph", "gyroGraph" };
                // Waits until every curve on all five graphs has more than 20 points, so the last
                // point is a live reading.
                Wait.Until(() => graphs.All(name => session.Find<ZedGraphControl>(name).GraphPane.CurveList.All(curve => curve.Points.Count > 20)));
                IPointList accelZ = session.Find<ZedGraphControl>("accelGraph").GraphPane.CurveList[2].Points;
                IPointList magX = session.Find<ZedGraphControl>("magGraph").GraphPane.CurveList[0].Points;
                IPointList yaw = session.Find<ZedGraphControl>("angleGraph").GraphPane.CurveList[0].Points;
                IPointList rollRate = session.Find<ZedGraphControl>("angularRateGraph").GraphPane.CurveList[2].Points;
                IPointList gyroX = session.Find<ZedGraphControl>("gyroGraph").GraphPane.CurveList[0].Points;
                // The last points carry the unit's values: its raw accel Z of 1000 shows as 1.0,
                // to three places, and mag X as its raw 1200.
                Assert.Equal(1.0, accelZ[accelZ.Count - 1].Y, 3);
                Assert.Equal(1200, magX[magX.Count - 1].Y);
                // Yaw must have moved between the first and last points but stay within ±40.
                Assert.NotEqual(yaw[0].Y, yaw[yaw.Count - 1].Y);
                Assert.InRange(yaw[yaw.Count - 1].Y, -40, 40);
                // Gyro X is the roll rate plus the unit's fixed offset of 2.5 degrees/s.
                Assert.InRange(gyroX[gyroX.Count - 1].Y - rollRate[rollRate.Count - 1].Y, 2.2, 2.8);
            }
        }

        [Fact]
        public void PacketLogShowsSentReceivedAndCompleteLinesInTheirColours()
        {
            using (Session session = new Session())
            {
                session.Click("selfTestButton");
                Wait.Until(() => session.Log.Contains("Command Complete: SELF_TEST"));
                RichTextBox log = session.Find<RichTextBox>("statusBox");
                // Sent lines are blue; received and Command Complete lines are green.
                Assert.Equal(Color.Blue.ToArgb(), colourOf(log, "Sent SELF_TEST packet"));
                Assert.Equal(Color.Green.ToArgb(), colourOf(log, "Received MAG_CAL_REPORT packet"));
                Assert.Equal(Color.Green.ToArgb(), colourOf(log, "Command Complete: SELF_TEST"));
            }
        }

        [Fact]
        public void PacketLogShowsATimeoutWhenNothingAnswers()
        {
            // With no unit on the line nothing answers, so the GET for MAG_REF_VECTOR times out
            // and the log shows it in red.
            using (Session session = new Session(withUnit: false))
            {
                Wait.Until(() => session.Log.Contains("Timeout: MAG_REF_VECTOR"), 3);
                Assert.Equal(Color.Red.ToArgb(), colourOf(session.Find<RichTextBox>("statusBox"), "Timeout: MAG_REF_VECTOR"));
            }
        }

        [Fact]
        public void SynchSendsOnlyWhatChangedAndRefreshReadsEveryItem()
        {
            using (Session session = new Session())
            {
                // UnitGot holds one "got" entry per packet the unit received; before marks where
                // this test's packets start.
                int before = session.UnitGot.Length;
                session.Sensor.x_mag_bias = 9;
                session.Click("SynchButton");
                Wait.Until(() => session.Log.Contains("Command Complete: SET_MAG_BIAS") && session.UnitGot.Length > before);
                // Synch sends only the one changed item.
                Assert.Equal(new[] { "got SET_MAG_BIAS" }, session.UnitGot.Skip(before));

                // The Calibrate tab has not been shown, yet its boxes are filled on the window's thread.
                List<int> threads = new List<int>();
                session.Find<TextBox>("magXBias").TextChanged += delegate { threads.Add(Thread.CurrentThread.ManagedThreadId); };
                session.Click("InvalidateAllButton");
                session.WaitForRefresh(2);
                // Seventeen new packets: the SET above and then the refresh's sixteen GETs, in
                // code order.
                Wait.Until(() => session.UnitGot.Length >= before + 17);
                Assert.Equal(Enumerable.Range(AHRS.GET, 16).Select(code => "got " + (PName)code), session.UnitGot.Skip(before + 1));
                // The box was never edited here; it shows 9 because the refresh read the value
                // back from the unit.
                Assert.Equal("9", session.Find<TextBox>("magXBias").Text);
                // Exactly one TextChanged, raised on the test's own thread, which is the window's
                // thread in a Session.
                Assert.Equal(new[] { Thread.CurrentThread.ManagedThreadId }, threads);
            }
        }

        [Fact]
        public void MatrixCommitsReachTheUnitAndRefreshShowsThemBack()
        {
            using (Session session = new Session())
            {
                session.SetText("gyroAlignment01", "0.5");
                session.SetText("accelAlignment10", "2");
                session.SetText("magAlignment22", "1.5");
                session.Click("gyroAlignmentCommitButton");
                session.Click("accelAlignmentCommitButton");
                session.Click("magAlignmentCommitButton");
                Wait.Until(() => session.Count("Command Complete: SET_") >= 3);

                foreach (string name in new[] { "gyroAlignment01", "accelAlignment10", "magAlignment22" })
                    session.SetText(name, "");
                session.Click("InvalidateAllButton");
                session.WaitForRefresh(2);
                // magAlignment00 was not touched and shows the unit's own value, 1.
                Assert.Equal(new[] { "0.5", "2", "1.5", "1" }, texts(session, "gyroAlignment01", "accelAlignment10", "magAlignment22", "magAlignment00"));
            }
        }

        [Fact]
        public void GyroBiasScaleAndZeroGyros()
        {
            using (Session session = new Session())
            {
                session.Find<CheckBox>("gyroStartupCalEnabled").Checked = true;
                session.SetText("gyroXBias", "5");
                session.SetText("gyroYBias", "-6");
                session.SetText("gyroZBias", "7");
                session.Click("gyroBiasCommitButton");
                session.SetText("gyroYScale", "1.5");
                session.Click("gyroScaleCommitButton");
                Wait.Until(() => session.Count("Command Complete: SET_") >= 3);

                session.Click("InvalidateAllButton");
                session.WaitForRefresh(2);
                Assert.Equal(new[] { "5", "-6", "7", "1.5" }, texts(session, "gyroXBias", "gyroYBias", "gyroZBias", "gyroYScale"));
                // The checkbox was ticked with no commit of its own, yet it still shows ticked
                // after the refresh.
                Assert.True(session.Find<CheckBox>("gyroStartupCalEnabled").Checked);

                // The unit answers ZERO_RATE_GYROS with new biases; after three GYRO_BIAS_REPORT
                // lines and a short pause, the boxes must show -25, 15, -10.
                session.Click("zeroGyrosButton");
                Wait.Until(() => session.Count("Received GYRO_BIAS_REPORT") >= 3);
                Wait.For(0.2);
                Assert.Equal(new[] { "-25", "15", "-10" }, texts(session, "gyroXBias", "gyroYBias", "gyroZBias"));
                Assert.Contains("Command Complete: ZERO_RATE_GYROS", session.Log);
            }
        }

        /// <summary>
        /// Posts to the control with this handle the mouse messages of a real click, so that what
        /// its Click handler throws takes the message loop's way.
        /// </summary>
        private static void postClick(IntPtr handle)
        {
            // XplatUI and Msg are internal to the Windows Forms assembly, so both are found by
            // name and PostMessage is called through reflection.
            Type xplatUI = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUI");
            Type msg = typeof(Control).Assembly.GetType("System.Windows.Forms.Msg");
            MethodInfo post = xplatUI.GetMethod("PostMessage", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(IntPtr), msg, typeof(IntPtr), typeof(IntPtr) }, null);
            // lParam packs y into the high 16 bits and x into the low 16, so the click lands at
            // (5, 5) inside the button.
            IntPtr at = (IntPtr)(5 << 16 | 5);
            // 0x201 and 0x202 are WM_LBUTTONDOWN and WM_LBUTTONUP; wParam 1 on the down message is
            // MK_LBUTTON, meaning the left button is held.
            post.Invoke(null, new object[] { handle, Enum.ToObject(msg, 0x201), (IntPtr)1, at });
            post.Invoke(null, new object[] { handle, Enum.ToObject(msg, 0x202), IntPtr.Zero, at });
        }

        [Fact]
        public void AMistypedNumberIsShownAndTheProgramGoesOn()
        {
            // Program.Main runs on the test thread with the pty's near end as its argument, so the
            // user thread plays the user and reaches every control through Invoke on the window's
            // thread.
            using (PtyPair pty = new PtyPair())
            {
                string shown = null;
                string log = null;
                Exception failed = null;
                Thread user = new Thread(() =>
                {
                    InfoDump window = null;
                    try
                    {
                        Wait.Until(() => (window = Application.OpenForms.OfType<InfoDump>().FirstOrDefault()) != null);
                        Button commit = null;
                        TextBox y = null;
                        IntPtr handle = IntPtr.Zero;
                        window.Invoke((MethodInvoker)delegate
                        {
                            commit = (Button)window.Controls.Find("gyroBiasCommitButton", true)[0];
                            y = (TextBox)window.Controls.Find("gyroYBias", true)[0];
                            // Selects the Calibrate tab, the button's grandparent, before the
                            // button's handle is taken.
                            TabPage calibrate = (TabPage)commit.Parent.Parent;
                            ((TabControl)calibrate.Parent).SelectedTab = calibrate;
                            y.Text = "abc";
                            // Reading Handle inside Invoke creates the button's handle on the
                            // window's thread if it does not exist yet.
                            handle = commit.Handle;
                        });
                        postClick(handle);
                        ThreadExceptionDialog dialog = null;
                        // The FormatException from parsing "abc" reaches the message loop, which
                        // shows a ThreadExceptionDialog instead of ending the program.
                        Wait.Until(() => (dialog = Application.OpenForms.OfType<ThreadExceptionDialog>().FirstOrDefault()) != null);
                        dialog.Invoke((MethodInvoker)delegate
                        {
                            // The dialog's control texts are joined so the message can be
                            // searched, then Ignore lets the program go on.
                            shown = string.Join("|", dialog.Controls.Cast<Control>().Select(control => control.Text));
                            ((Button)dialog.Controls.Find("buttonIgnore", true)[0]).PerformClick();
                        });
                        window.Invoke((MethodInvoker)delegate
                        {
                            // A valid value now commits, which shows the window still works after
                            // the error.
                            y.Text = "6";
                            commit.PerformClick();
                            log = window.Controls.Find("statusBox", true)[0].Text;
                        });
                    }
                    catch (Exception e)
                    {
                        // Kept and asserted after Main returns, because an exception on this
                        // thread would not fail the test.
                        failed = e;
                    }
                    // The window is closed even after a failure, so that Main can return and
                    // user.Join does not hang.
                    if (window != null && !window.IsDisposed)
                        window.BeginInvoke((MethodInvoker)window.Close);
                });
                user.Start();
                // Main is private and static, so it is called through reflection.
                typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new[] { pty.Near } });
                user.Join();
                Assert.Null(failed);
                Assert.Contains("Input string was not in a correct format.", shown);
                Assert.Contains("Sent SET_GYRO_BIAS packet", log);
            }
        }

        [Fact]
        public void BiasesAndReferencesAndTheirAutoSet()
        {
            using (Session session = new Session())
            {
                string[] boxes = { "accelXBias", "accelYBias", "accelZBias", "magXBias", "magYBias", "magZBias", "magXRef", "magYRef", "magZRef", "accelXRef", "accelYRef", "accelZRef" };
                // Boxes get 10, 20, ... 120 in list order, so accelXBias is 10, magXBias 40 and
                // accelZRef 120.
                for (int i = 0; i < boxes.Length; i++)
                    session.SetText(boxes[i], (10 * (i + 1)).ToString());
                session.Click("accelBiasCommitButton");
                session.Click("magBiasCommitButton");
                session.Click("magRefCommitButton");
                session.Click("accelReferenceCommitButton");
                Wait.Until(() => session.Count("Command Complete: SET_") >= 4);

                session.Click("InvalidateAllButton");
                session.WaitForRefresh(2);
                Assert.Equal(boxes.Select((name, i) => (10 * (i + 1)).ToString()), texts(session, boxes));

                // The unit's readings carry its biases: mag (1200, -300, 450), accel (0, 0, 1000).
                session.Click("zeroYawButton");
                // Both buttons take the current readings with the committed biases in them: mag
                // 1200 + 40 = 1240, -300 + 50 = -250, 450 + 60 = 510, and accel 0 + 10, 0 + 20,
                // 1000 + 30 = 1030.
                session.Click("setAccelReferenceButton");
                Wait.Until(() => session.Count("Received ACCEL_REF_VECTOR_REPORT") >= 3);
                Wait.For(0.2);
                Assert.Equal(new[] { "1240", "-250", "510", "10", "20", "1030" }, texts(session, "magXRef", "magYRef", "magZRef", "accelXRef", "accelYRef", "accelZRef"));
            }
        }

        [Fact]
        public void EKFSettingsResetAndStateCovariance()
        {
            using (Session session = new Session())
            {
                session.SetText("accelVariance", "0.5");
                session.SetText("magVariance", "2");
                session.SetText("processVariance", "3");
                session.Find<CheckBox>("accelUpdateEnabled").Checked = false;
                session.Click("EKFCommitButton");
                // The single EKF commit is awaited as four completed SETs.
                Wait.Until(() => session.Count("Command Complete: SET_") >= 4);

                session.Click("InvalidateAllButton");
                session.WaitForRefresh(2);
                Assert.Equal(new[] { "0.5", "2", "3" }, texts(session, "accelVariance", "magVariance", "processVariance"));
                Assert.False(session.Find<CheckBox>("accelUpdateEnabled").Checked);
                // Only accel updates were turned off; mag updates stay on after the refresh.
                Assert.True(session.Find<CheckBox>("magUpdateEnabled").Checked);

                session.Click("getStateCovarianceButton");
                Wait.Until(() => session.Find<TextBox>("stateCov00").Text != "");
                // The value the filter's covariance has grown to since start; the value after the
                // reset must stay below half of it.
                double grown = double.Parse(session.Find<TextBox>("stateCov00").Text);
                session.Click("EKFResetButton");
                session.Click("getStateCovarianceButton");
                Wait.Until(() => session.Count("Received STATE_COVARIANCE_REPORT") >= 2);
                Wait.For(0.2);
                Assert.Contains("Command Complete: EKF_RESET", session.Log);
                // After EKF_RESET, stateCov11 must be at most half that earlier value, and the
                // off-diagonal stateCov12 exactly 0.
                Assert.InRange(double.Parse(session.Find<TextBox>("stateCov11").Text), 0, grown / 2);
                Assert.Equal("0", session.Find<TextBox>("stateCov12").Text);
            }
        }

        [Fact]
        public void ActiveChannelsAndBroadcastModeSteerTheData()
        {
            using (Session session = new Session())
            {
                int packets = 0;
                session.Sensor.DataReceivedEvent += (mask) => packets++;
                session.Find<CheckBox>("activeYaw").Checked = false;
                session.Click("activeChannelsCommitButton");
                session.Find<NumericUpDown>("broadcastFrequencyBox").Value = 5;
                session.Click("comCommitButton");
                Wait.Until(() => session.Count("Command Complete: SET_") >= 2);
                double yaw = session.Sensor.yawAngle;
                double pitch = session.Sensor.pitchAngle;
                packets = 0;
                Stopwatch clock = Stopwatch.StartNew();
                Wait.For(2);
                // With yaw inactive its value freezes while pitch keeps changing; at 5 broadcasts
                // per second the measured rate must fall between 3.5 and 6.5 packets a second.
                Assert.Equal(yaw, session.Sensor.yawAngle);
                Assert.NotEqual(pitch, session.Sensor.pitchAngle);
                Assert.InRange(packets / clock.Elapsed.TotalSeconds, 3.5, 6.5);

                session.Find<RadioButton>("listenModeEnabled").Checked = true;
                session.Click("comCommitButton");
                Wait.Until(() => session.Count("Command Complete: SET_") >= 3);
                // The pause lets packets already under way arrive before the count restarts from
                // zero.
                Wait.For(0.3);
                packets = 0;
                Wait.For(1);
                // In listen mode the unit sends no data of its own.
                Assert.Equal(0, packets);
            }
        }

        [Fact]
        public void FlashCommitSurvivesARestartAndResetToFactoryUndoesIt()
        {
            using (Session session = new Session())
            {
                session.SetText("magXRef", "123");
                session.Click("magRefCommitButton");
                Wait.Until(() => session.Log.Contains("Command Complete: SET_MAG_REF_VECTOR"));
                session.Click("flashCommitButton");
                Wait.Until(() => session.Log.Contains("Command Complete: WRITE_TO_FLASH"));

                session.StopUnit();
                Wait.For(0.2);
                int packets = 0;
                session.Sensor.DataReceivedEvent += (mask) => packets++;
                // Waiting for the first data after the restart makes sure the unit is back before
                // the refresh asks it for values.
                session.StartUnit();
                Wait.Until(() => packets > 0);
                session.SetText("magXRef", "");
                session.Click("InvalidateAllButton");
                session.WaitForRefresh(2);
                // The value 123 comes back from the restarted unit, so the flash commit kept it.
                Assert.Equal("123", session.Find<TextBox>("magXRef").Text);

                session.Click("resetToFactoryButton");
                // Reset to factory brings back the starting reference of 1000.
                Wait.Until(() => session.Find<TextBox>("magXRef").Text == "1000");
                Assert.Contains("Command Complete: RESET_TO_FACTORY", session.Log);
            }
        }
    }
}
