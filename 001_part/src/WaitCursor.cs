/*
 * Toggles the application-wide wait cursor and makes the active form update its cursor at once;
 * the empty catch means callers never see an exception.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

public static class WaitCursor
{
    public static bool GetWaitCursor()
    {
        return Application.UseWaitCursor;
    }

    public static void SetWaitCursor(bool value)
    {
        try
        {
            if (value == Application.UseWaitCursor)
                return;

            Application.UseWaitCursor = value;

            Form frm = Form.ActiveForm;
            if (frm != null)
            {
                const int WM_SETCURSOR = 0x0020;
                // WM_SETCURSOR with lParam 1 (HTCLIENT in the low word) asks the form to set its
                // client-area cursor now instead of on the next mouse move.
                NativeMethods.SendMessage(frm.Handle, WM_SETCURSOR, frm.Handle, (IntPtr)1);
            }
        }
        catch { }
    }

    internal static class NativeMethods
    {
        [DllImport("user32.dll", EntryPoint = "SendMessage")]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);
    }
}
