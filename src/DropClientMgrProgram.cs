/*
 * Starts the drop client manager as one instance per product name and version. Main sets up
 * tracing, moves the working directory to the executable's folder, then asks onlyOneinstance
 * whether this process holds a named mutex. If it does not, Main broadcasts a registered window
 * message carrying two fixed values and returns. Otherwise it runs Form1, hidden when started with
 * "-startup", and the mutex stays in s_Mutex so the name remains held.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using System.IO;
using System.Reflection;

using Raldator.ClientLibUtils;
using Raldator.LibUtils;
using Raldator.ProductSettings;
using System.Runtime.InteropServices;


namespace DropClientManager
{
    static class DropClientMgrProgram
    {
        /// <summary>
        /// Posting to this handle delivers the message to all top-level windows.
        /// </summary>
        private const int HWND_BROADCAST = 0xffff;
        /// <summary>
        /// Registering by name yields the same message id in every process that registers that
        /// string, so the running instance can recognise the broadcast.
        /// </summary>
        public static readonly int WM_DROPCLIENTACTIVATE = RegisterWindowMessage("WM_DROPCLIENTACTIVATE");
        public static int wParam = 0x1906;      // magic number# 1 = activate DropClient panel
        public static int lParam = 0x9300;      // magic number# 2 = activate DropClient panel
        private static Mutex s_Mutex;
        [DllImport("user32")]
        private static extern bool PostMessage(IntPtr hwnd, int msg, IntPtr wparam, IntPtr lparam);
        [DllImport("user32")]
        private static extern int RegisterWindowMessage(string message);
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            FenveviaConfigSettings cfgSettings = ClientUtils.OpenClientConfigSettings(Feature.cli__DropClientManager, false);
            FenveviaTracer.Init(cfgSettings["TraceFile-Manager"], false);
            FenveviaTracer.Info("()");

            /* Set current directory to executable location. */
            Environment.CurrentDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
            /* Make sure there is not a previous instance running. */
            FenveviaTracer.Info("() - CWD='{0}'", Environment.CurrentDirectory);
            if (!onlyOneinstance())
            {
                FenveviaTracer.Info("() - another instance is running - exiting.");
                /* Send activate message to other instance.  It will be sent as
                 * a user Windows message. */
                PostMessage((IntPtr)HWND_BROADCAST, WM_DROPCLIENTACTIVATE, new IntPtr(wParam), new IntPtr(lParam));
                return;
            }
            GC.KeepAlive(s_Mutex);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Boolean bAutoStartHideForm = false;
            // Only the first argument is examined; any further arguments are ignored.
            if ((args.Length > 0) && (args[0].Is("-startup")))
                bAutoStartHideForm = true;
            Application.Run(new Form1(bAutoStartHideForm));
        }

        private static Boolean onlyOneinstance()
        {
            // Closing an earlier handle first means a repeat call replaces it instead of leaving
            // it open.
            if (s_Mutex != null)
                s_Mutex.Close();

            // A version such as "1.2.3" becomes "1_2_3" here, so different versions use different
            // mutex names and can run side by side.
            s_Mutex = new Mutex(true, ProductSettings.ProductNameNoSpaces + "DropClient" + 
                ClientUtils.VERSION_NUMBER.Replace(".","_"));
            // With a zero timeout this check returns at once: true when this process owns the
            // mutex, and false while another process holds it.
            return s_Mutex.WaitOne(0, false);
        }

    }
}
