/*
 * Runs the Windows Forms app as a single instance, keyed on a mutex named after the product name.
 * If that mutex already exists, the code drops its handle, waits five seconds and tries once more.
 * If it still exists, the code shows a message and exits; otherwise the main form runs until
 * closed.
 */
using System;
using System.Windows.Forms;

namespace NLISConnect
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            bool createdNew;
            System.Threading.Mutex mutex = new System.Threading.Mutex(true, System.Windows.Forms.Application.ProductName, out createdNew);
            if (!createdNew)
            {
                // wait for 5 seconds before trying again, letting go of this handle meanwhile
                mutex.Close();
                System.Threading.Thread.Sleep(5000);
                mutex = new System.Threading.Mutex(true, System.Windows.Forms.Application.ProductName, out createdNew);
            }
            if (!createdNew)
            {
                string msg = "There is already a copy of " + System.Windows.Forms.Application.ProductName + " running. ";
                System.Windows.Forms.MessageBox.Show(msg, "NLIS Connect Already Running");
                System.Environment.Exit(0);
                return;
            }
            Application.Run(new MainForm());
            // Keeps the mutex reachable until the form closes, so collection cannot free the name
            // while the app still runs.
            GC.KeepAlive(mutex);
        }
    }
}
