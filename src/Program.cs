using System;
using System.Threading;
using System.Windows.Forms;

namespace AHRSInterface
{
    public static class Program
    {
        /// <summary>
        /// AHRSInterface.exe PORT [BAUD]: opens PORT (at 115200 baud when none is given) and runs
        /// the property editor on it until the window is closed.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            AHRS sensor = new AHRS();
            sensor.connect(args[0], args.Length > 1 ? Convert.ToInt32(args[1]) : 115200);
            // An exception that a handler leaves, such as a RAM Commit's on a box that holds no
            // number, is shown and the window goes on. Without this Mono prints it and ends the
            // program.
            Application.ThreadException += delegate(object sender, ThreadExceptionEventArgs e) { new ThreadExceptionDialog(e.Exception).ShowDialog(); };
            Application.Run(Program.window(sensor));
            sensor.disconnect();
        }

        /// <summary>
        /// The property editor on sensor. Once it is shown it asks the unit for every setting, and
        /// the settings fill the window as their reports arrive. (Under Mono a form reports
        /// InvokeRequired false to other threads until it is shown, so a report that came back
        /// during Load would not be marshalled to the window's thread.)
        /// </summary>
        public static InfoDump window(AHRS sensor)
        {
            InfoDump window = new InfoDump(sensor);
            window.Shown += delegate { sensor.synch(); };
            return window;
        }
    }
}
