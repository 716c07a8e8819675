using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace CPLink3Config
{
    static class Program
    {
        public const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// Win32 COPYDATASTRUCT carrying the path of a .cplink3 file to the running instance
        /// (read by CPLink3Config.WndProc).
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string stringBuffer;
        }

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        private static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

        /// <summary>
        /// Only one instance runs: a second start hands its .cplink3 file to the running window
        /// and exits. Where that cannot be done, the program starts as usual.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string strConfigFile = (args.Length > 0) ? Path.GetFullPath(args[0]) : null;

            bool bFirstInstance;
            using (Mutex mutex = new Mutex(true, "CPLink3Config_SingleInstance", out bFirstInstance))
            {
                if (!bFirstInstance && HandOverToRunningInstance(strConfigFile))
                    return;

                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new CPLink3Config(strConfigFile));
            }
        }

        private static bool HandOverToRunningInstance(string strConfigFile)
        {
            try
            {
                Process current = Process.GetCurrentProcess();
                foreach (Process process in Process.GetProcessesByName(current.ProcessName))
                {
                    if (process.Id != current.Id && process.MainWindowHandle != IntPtr.Zero)
                    {
                        if (strConfigFile != null)
                        {
                            COPYDATASTRUCT cds = new COPYDATASTRUCT();
                            cds.stringBuffer = strConfigFile;
                            cds.cbData = (strConfigFile.Length + 1) * 2;
                            SendMessage(process.MainWindowHandle, WM_COPYDATA, IntPtr.Zero, ref cds);
                        }
                        return true;
                    }
                }
            }
            catch
            {
                // no user32 (e.g. Mono on Linux): start as usual
            }
            return false;
        }
    }
}
