/*
 * Runs the frmBridge form only when this process gets the named mutex; otherwise it shows an error
 * dialog and returns.
 */
namespace ZCJS
{
    using System;
    using System.Windows.Forms;
    using System.Threading;
    
    static class Program
    {
        public static Mutex mutex;

        [STAThread]
        static void Main()
        {
            mutex = new Mutex(false, "ThisShouldOnlyRunOnce_ZCJS_RDS ");

            // A zero timeout tests without blocking; true means this process now owns the mutex.
            if (mutex.WaitOne(0, false))
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Application.Run(new frmBridge());
            }
            else
            {
                Common.Common.MsgBoxError("应用程序已经启动！");
            }
        }
    }
}
