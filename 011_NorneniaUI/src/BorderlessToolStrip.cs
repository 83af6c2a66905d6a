/*
 * Gives a ToolStrip a one-pixel frame filled with its BackColor by handling two nonclient window
 * messages itself. WndProc sends WM_NCCALCSIZE and WM_NCPAINT to two overridable handlers, and
 * calls base.WndProc only if the handler leaves a nonzero Result. OnNcCalcSize shrinks the client
 * area by one pixel on each side. OnNcPaint then fills exactly that ring. It paints in an
 * off-screen bitmap seeded with the window's current pixels, so the interior is copied back
 * unchanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nornenia.UI
{
    public class BorderlessToolStrip : ToolStrip
    {
        /// <summary>
        /// Standard Win32 message numbers for computing the client area and painting the nonclient
        /// area.
        /// </summary>
        private const int WM_NCCALCSIZE = 0x83;
        private const int WM_NCPAINT = 0x85;

        public BorderlessToolStrip() : base() { }

        public BorderlessToolStrip(params ToolStripItem[] items) : base(items) { }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == WM_NCCALCSIZE)
            {
                OnNcCalcSize(ref m);
                // A zero Result means the message was fully handled, so the default ToolStrip
                // processing is skipped.
                if (m.Result == IntPtr.Zero)
                {
                    return;
                }
            }

            if (m.Msg == WM_NCPAINT)
            {
                OnNcPaint(ref m);
                if (m.Result == IntPtr.Zero)
                {
                    return;
                }
            }
            base.WndProc(ref m);
        }

        protected virtual void OnNcCalcSize(ref Message m)
        {
            // A FALSE WParam means LParam points at one RECT. Insetting it by one pixel per side
            // turns a 100x25 window into a 98x23 client area.
            if (m.WParam == User32.FALSE)
            {
                var clientRect = (User32.RECT)m.GetLParam(typeof(User32.RECT));
                clientRect.left += 1;
                clientRect.top += 1;
                clientRect.right -= 1;
                clientRect.bottom -= 1;
                // Writes the changed struct back into the system-owned buffer, because GetLParam
                // returned a copy.
                System.Runtime.InteropServices.Marshal.StructureToPtr(clientRect, m.LParam, true);
            }
            else if (m.WParam == User32.TRUE)
            {
                // A TRUE WParam means LParam holds NCCALCSIZE_PARAMS, whose first rectangle is the
                // proposed client area. It gets the same one-pixel inset.
                var nccsp = (User32.NCCALCSIZE_PARAMS)m.GetLParam(typeof(User32.NCCALCSIZE_PARAMS));

                nccsp.rgrc0.left += 1;
                nccsp.rgrc0.top += 1;
                nccsp.rgrc0.right -= 1;
                nccsp.rgrc0.bottom -= 1;

                System.Runtime.InteropServices.Marshal.StructureToPtr(nccsp, m.LParam, true);
            }
            // Setting zero here makes WndProc return without calling the base handler for this
            // message.
            m.Result = IntPtr.Zero;
        }

        protected virtual void OnNcPaint(ref Message m)
        {
            var hwnd = m.HWnd;
            var hrgn = m.WParam;

            User32.RECT windowRect = default(User32.RECT);
            if (!User32.GetWindowRect(hwnd, ref windowRect))
            {
                return;
            }

            // Bounds start at 0,0 because GetWindowDC coordinates are relative to the window's
            // top-left corner.
            var bounds = new Rectangle(0, 0, windowRect.right - windowRect.left, windowRect.bottom - windowRect.top);
            // A zero-sized window has nothing to paint, and a zero-sized compatible bitmap would
            // be useless.
            if (bounds.Width == 0 || bounds.Height == 0)
            {
                return;
            }

            Region region = null;
            var hDC = User32.GetWindowDC(Handle);
            if (hDC == IntPtr.Zero)
            {
                return;
            }

            try
            {
                if (hrgn != new IntPtr(1))
                {
                    region = Region.FromHrgn(hrgn);
                }

                var compatHDC = Gdi32.CreateCompatibleDC(hDC);
                var compatBitmap = Gdi32.CreateCompatibleBitmap(hDC, bounds.Width, bounds.Height);
                IntPtr oldBitmap = IntPtr.Zero;
                try
                {
                    oldBitmap = Gdi32.SelectObject(compatHDC, compatBitmap);
                    // Seeds the memory bitmap with the window's current pixels, so the copy back
                    // alters only the clipped frame.
                    Gdi32.BitBlt(compatHDC, 0, 0, bounds.Width, bounds.Height, hDC, 0, 0, Gdi32.BitBltRop.SRCCOPY);

                    using (var g = Graphics.FromHdc(compatHDC))
                    {
                        using (var noPaint = new Region(bounds))
                        {
                            // This must match the OnNcCalcSize inset. For a 100x25 window the
                            // inner rectangle is 98x23 at (1,1), leaving a one-pixel ring to
                            // clear.
                            var inBounds = new Rectangle(bounds.X + 1, bounds.Y + 1, bounds.Width - 2, bounds.Height - 2);
                            noPaint.Exclude(inBounds);
                            g.Clip = noPaint;
                            g.Clear(this.BackColor);
                        }
                    }

                    // A single blit back to the window keeps the frame update from flickering.
                    Gdi32.BitBlt(hDC, 0, 0, bounds.Width, bounds.Height, compatHDC, 0, 0, Gdi32.BitBltRop.SRCCOPY);
                }
                finally
                {
                    // The original bitmap is selected back before the memory bitmap and DC are
                    // deleted.
                    if (oldBitmap != IntPtr.Zero)
                        Gdi32.SelectObject(compatHDC, oldBitmap);
                    Gdi32.DeleteObject(compatBitmap);
                    Gdi32.DeleteDC(compatHDC);
                }
            }
            finally
            {
                // Result is zeroed on every path through the try block, and the window DC is
                // released to pair with GetWindowDC.
                m.Result = IntPtr.Zero;
                if (hDC != IntPtr.Zero)
                    User32.ReleaseDC(hwnd, hDC);
                if (region != null)
                    region.Dispose();
            }
        }
    }
}
