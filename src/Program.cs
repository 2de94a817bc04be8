/*
 * Starts the Muukebox form, first posting a message to any open window titled "Muukebox" so that
 * the earlier copy is asked to close.
 */
using System;
using System.Windows.Forms;

namespace Muukebox
{
    internal static class Program
    {

        [System.Runtime.InteropServices.DllImport("User32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        static extern IntPtr FindWindow(String lpszClass, String lpszWindow);

        [System.Runtime.InteropServices.DllImport("user32.dll", SetLastError = true)]
        private static extern int PostMessage(IntPtr hWnd, uint msg, IntPtr wParam, IntPtr lParam);

        [System.STAThread]
        private static void Main()
        {
            // A null class name matches any top-level window whose title is exactly "Muukebox";
            // the result is zero if there is none.
            IntPtr hWnd = FindWindow(null, "Muukebox");
            if (hWnd != IntPtr.Zero)
            {
                // post message to myself close..
                PostMessage(hWnd, 0x10, IntPtr.Zero, IntPtr.Zero);
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Blocks on the message loop until this form closes.
            Application.Run(new Muukebox());
        }
    }
}
