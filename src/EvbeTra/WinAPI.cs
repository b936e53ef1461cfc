using System;
using System.Runtime.InteropServices;

namespace EvbeTra
{
    /// <summary>
    /// Windows APIs including:
    /// 1. PostMessage
    /// 2. FindWindow
    /// </summary>
    class WinAPI
    {
        // RegisterWindowMessage gets a unique message ID. Programs looking for this message
        // can be sure we sent it.
        [DllImport("user32.dll")]
        public static extern Boolean PostMessage(IntPtr hwnd, Int32 msg, IntPtr wparam, IntPtr lparam);
        /// <summary>
        /// A PostMessage sent to this handle goes to every top-level window.
        /// </summary>
        public const int HWND_BROADCAST = 0xffff;
        [DllImport("user32.dll")]
        public static extern int RegisterWindowMessage(string message);
        /// <summary>
        /// Registered when the type is first used. Every process registering the same string gets
        /// the same ID, so one instance can signal another.
        /// </summary>
        public static readonly int WM_SHOWFIRSTINSTANCE = RegisterWindowMessage("WM_LNSHOWFIRSTINSTANCE");

        [DllImport("user32.dll")]
        public static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);
        [DllImport("user32.dll")]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        public static void ShowToFront(string windowName)
        {
            IntPtr hWnd = FindWindow(null, windowName); //Gets in this case a window handler by the window namn, you can also replace windowName with IntPtr
            // SW_SHOWNORMAL restores a minimized window before it is brought forward.
            WinAPI.ShowWindow(hWnd, 1);          //1 = SW_SHOWNORMAL           
            WinAPI.SetForegroundWindow(hWnd);   //brings the window into focus
        }

        [DllImport("User32.dll")]
        private static extern bool GetLastInputInfo(ref LASTINPUTINFO plii);

        /// <summary>
        /// Gets the idle time of the system. This is the time in milliseconds elapsed since the
        /// last Keyboard, Mouse input to the application, or since system idle. 
        /// </summary>
        /// <returns></returns>
        public static uint GetIdleTime()
        {
            LASTINPUTINFO lastInPut = new LASTINPUTINFO();
            // cbSize must hold the structure size before the call.
            lastInPut.cbSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(lastInPut);
            GetLastInputInfo(ref lastInPut);

            // Unsigned subtraction keeps the result right across a TickCount wrap. For example, a
            // last input at 4294967000 and a current tick of 200 give 496 ms.
            return ((uint)Environment.TickCount - lastInPut.dwTime);
        }
    }
}
