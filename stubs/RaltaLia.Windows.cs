// Stand-in for the maker's RaltaLia.Windows library, which cannot be had. Its SetWindowPos calls
// user32, which does not exist under Mono: this one applies the z-order to the Form of the handle.
using System;
using System.Windows.Forms;

namespace RaltaLia.Windows
{
    public class Win32
    {
        private const int HWND_TOPMOST = -1;
        private const int HWND_NOTOPMOST = -2;

        /// <summary>
        /// Puts the window above (HWND_TOPMOST) or among (HWND_NOTOPMOST) the other windows.
        /// Position, size and flags are not applied: the form passes SWP_NOSIZE|SWP_NOMOVE.
        /// </summary>
        /// <returns>false when the handle is no Form of this program</returns>
        public static bool SetWindowPos(uint hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, uint flags)
        {
            Form form = Control.FromHandle(new IntPtr(hWnd)) as Form;
            if (form == null)
            {
                return false;
            }
            if (hWndInsertAfter == HWND_TOPMOST || hWndInsertAfter == HWND_NOTOPMOST)
            {
                form.TopMost = hWndInsertAfter == HWND_TOPMOST;
            }
            return true;
        }
    }
}
