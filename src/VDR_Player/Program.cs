/*
 * Entry point that opts the process into DPI awareness on Windows NT 6 or later, turns on visual
 * styles and runs one main form, which stays reachable through a public static field.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace VDR_Player
{
    static class Program
    {
        #region // HighDPI Support
        [DllImport("user32.dll")]
        static extern bool SetProcessDPIAware();
        #endregion

        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
            {
                SetProcessDPIAware();
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            form1 = new Form1();
            // Run is skipped if the form was disposed while it was being constructed.
            if (!form1.IsDisposed)
            {
                Application.Run(form1);
            }
        }

        public static Form1 form1;
    }
}
