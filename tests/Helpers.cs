using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// Each test has ptys, a window or the unit's stand-in of its own; one at a time keeps them apart.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AHRSInterface.Tests
{
    /// <summary>
    /// A socat pty pair: the program opens Near, and the test or the unit's stand-in opens Far.
    /// </summary>
    sealed class PtyPair : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        public readonly string Near;
        public readonly string Far;
        private readonly Process socat;

        public PtyPair()
        {
            Directory.CreateDirectory(this.Folder);
            this.Near = Path.Combine(this.Folder, "near");
            this.Far = Path.Combine(this.Folder, "far");
            this.socat = Process.Start(new ProcessStartInfo("socat", "pty,raw,echo=0,link=" + this.Near + " pty,raw,echo=0,link=" + this.Far) { UseShellExecute = false });
            Wait.Until(() => File.Exists(this.Near) && File.Exists(this.Far));
        }

        /// <summary>
        /// Ends socat, which hangs up both ends.
        /// </summary>
        public void HangUp()
        {
            if (!this.socat.HasExited)
                this.socat.Kill();
            this.socat.WaitForExit();
        }

        public void Dispose()
        {
            this.HangUp();
            Directory.Delete(this.Folder, true);
        }
    }

    static class Wait
    {
        /// <summary>
        /// Pumps this thread's window messages until condition holds, and fails after seconds.
        /// </summary>
        public static void Until(Func<bool> condition, double seconds = 5, [CallerFilePath] string file = "", [CallerLineNumber] int line = 0)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(clock.Elapsed.TotalSeconds < seconds, "timed out waiting at " + Path.GetFileName(file) + ":" + line);
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>
        /// Pumps this thread's window messages for seconds.
        /// </summary>
        public static void For(double seconds)
        {
            Stopwatch clock = Stopwatch.StartNew();
            Wait.Until(() => clock.Elapsed.TotalSeconds > seconds, seconds + 1);
        }
    }

    /// <summary>
    /// The window on AHRS as the start joins them, on one end of a pty pair, with the unit's
    /// stand-in (stubs/AHRSUnit) on the other end unless there is to be nothing answering.
    /// </summary>
    sealed class Session : IDisposable
    {
        public readonly PtyPair Pty = new PtyPair();
        public readonly AHRS Sensor = new AHRS();
        public readonly InfoDump Window;
        // What the stand-in printed, a line for each packet it got.
        private readonly List<string> unitLines = new List<string>();
        private Process unit;

        public Session(bool withUnit = true)
        {
            if (withUnit)
                this.StartUnit();
            this.Sensor.connect(this.Pty.Near, 115200);
            if (withUnit)
                Wait.Until(() => this.Sensor.accelZ != 0);
            this.Window = Program.window(this.Sensor);
            this.Window.Show();
            if (withUnit)
                this.WaitForRefresh(1);
        }

        public string Log
        {
            get { return this.Find<RichTextBox>("statusBox").Text; }
        }

        public string[] UnitGot
        {
            get { lock (this.unitLines) return this.unitLines.ToArray(); }
        }

        public int Count(string line)
        {
            return this.Log.Split('\n').Count(text => text.StartsWith(line));
        }

        /// <summary>
        /// Waits until the window has shown the last report of the given refresh.
        /// </summary>
        public void WaitForRefresh(int refresh)
        {
            Wait.Until(() => this.Count("Received EKF_CONFIG_REPORT") >= refresh);
            Wait.For(0.2);
        }

        public void StartUnit()
        {
            string program = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AHRSUnit.exe");
            ProcessStartInfo start = new ProcessStartInfo("mono", program + " " + this.Pty.Far + " " + Path.Combine(this.Pty.Folder, "flash.bin"));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            this.unit = Process.Start(start);
            this.unit.OutputDataReceived += (sender, line) => { lock (this.unitLines) this.unitLines.Add(line.Data); };
            this.unit.BeginOutputReadLine();
        }

        public void StopUnit()
        {
            this.unit.Kill();
            this.unit.WaitForExit();
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)this.Window.Controls.Find(name, true)[0];
        }

        public void SetText(string name, string text)
        {
            this.Find<Control>(name).Text = text;
        }

        /// <summary>
        /// Shows the button's tab, as a hidden button ignores PerformClick, and clicks it.
        /// </summary>
        public void Click(string name)
        {
            Button button = this.Find<Button>(name);
            for (Control parent = button.Parent; parent != null; parent = parent.Parent)
            {
                TabControl tabs = parent.Parent as TabControl;
                if (tabs != null && tabs.SelectedTab != parent)
                {
                    tabs.SelectedTab = (TabPage)parent;
                    Application.DoEvents();
                }
            }
            button.PerformClick();
        }

        public void Dispose()
        {
            this.Sensor.disconnect();
            // The reader thread may be waiting on the window: let it finish before the window goes.
            Wait.For(0.3);
            this.Window.Dispose();
            // The window's graphs leave fonts to the finalizer, and libgdiplus frees fonts unsafely
            // beside another thread that draws: finalize them now, while nothing draws.
            GC.Collect();
            GC.WaitForPendingFinalizers();
            if (this.unit != null && !this.unit.HasExited)
                this.StopUnit();
            this.Pty.Dispose();
        }
    }
}
