/*
 * Shows a rich text box with a flat, solid border of configurable width and colour in place of the
 * standard sunken edge. CreateParams removes the standard edge style. WndProc diverts the two
 * non-client messages. OnNcCalcSize shrinks the client area by BorderWidth on every side, and
 * OnNcPaint fills the strip left outside it with BorderColor. Both property setters use
 * SetWindowPos with SWP_FRAMECHANGED, which makes Windows recalculate and repaint the frame so the
 * new values take effect.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace Nornenia.UI
{
    public class RichTextBoxEx : RichTextBox
    {
        private int _borderWidth = 1;
        private Color _borderColor = Color.Black;

        public RichTextBoxEx() : base() { }

        #region Public Properties

        [Category("Appearance")]
        [DefaultValue(1)]
        public int BorderWidth
        {
            get { return _borderWidth; }
            set
            {
                if (_borderWidth != value)
                {
                    _borderWidth = value;
                    // The zero position and size are ignored because of NOMOVE and NOSIZE; only
                    // FRAMECHANGED matters, which re-sends WM_NCCALCSIZE.
                    User32.SetWindowPos(Handle, IntPtr.Zero, 0, 0, 0, 0, User32.SetWindowPosFlags.SWP_NOSIZE | User32.SetWindowPosFlags.SWP_NOMOVE | User32.SetWindowPosFlags.SWP_NOZORDER | User32.SetWindowPosFlags.SWP_NOACTIVATE | User32.SetWindowPosFlags.SWP_FRAMECHANGED);
                }
            }
        }

        [Category("Appearance")]
        [DefaultValue(typeof(Color), "Black")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set
            {
                if (value != _borderColor)
                {
                    _borderColor = value;
                    User32.SetWindowPos(Handle, IntPtr.Zero, 0, 0, 0, 0, User32.SetWindowPosFlags.SWP_NOSIZE | User32.SetWindowPosFlags.SWP_NOMOVE | User32.SetWindowPosFlags.SWP_NOZORDER | User32.SetWindowPosFlags.SWP_NOACTIVATE | User32.SetWindowPosFlags.SWP_FRAMECHANGED);
                }
            }
        }

        #endregion

        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case User32.WM_NCPAINT:
                    OnNcPaint(ref m);
                    break;
                case User32.WM_NCCALCSIZE:
                    OnNcCalcSize(ref m);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        private void OnNcCalcSize(ref Message m)
        {
            // The base handler runs first, so the rich text box's own frame and scroll-bar
            // adjustments are applied before the border inset.
            base.WndProc(ref m);
            User32.NCCALCSIZE_PARAMS ncp = new User32.NCCALCSIZE_PARAMS();
            User32.RECT rect;
            // When wParam is zero, lParam points to a single RECT. Otherwise it points to an
            // NCCALCSIZE_PARAMS whose first rectangle is the one to become the client area.
            if (m.WParam == IntPtr.Zero)
            {
                rect = (User32.RECT)Marshal.PtrToStructure(m.LParam, typeof(User32.RECT));
            }
            else
            {
                ncp = (User32.NCCALCSIZE_PARAMS)Marshal.PtrToStructure(m.LParam, typeof(User32.NCCALCSIZE_PARAMS));
                rect = ncp.rgrc0;
            }
            User32.RECT newRect = new User32.RECT();
            // Insets every side by BorderWidth. For example, a width of 1 turns (0,0,100,50) into
            // (1,1,99,49).
            newRect.left = rect.left + _borderWidth;
            newRect.top = rect.top + _borderWidth;
            newRect.right = rect.right - _borderWidth;
            newRect.bottom = rect.bottom - _borderWidth;
            if (m.WParam == IntPtr.Zero)
                Marshal.StructureToPtr(newRect, m.LParam, false);
            else
            {
                ncp.rgrc0 = newRect;
                Marshal.StructureToPtr(ncp, m.LParam, false);
            }
            m.Result = IntPtr.Zero;
        }

        private void OnNcPaint(ref Message m)
        {
            base.WndProc(ref m);
            User32.RECT rect = new User32.RECT();
            User32.GetWindowRect(Handle, ref rect);
            // The rectangle is converted from screen coordinates to window-relative coordinates,
            // which is what a window DC uses.
            rect.right -= rect.left;
            rect.bottom -= rect.top;
            rect.top = rect.left = 0;
            IntPtr hdc = User32.GetWindowDC(Handle);
            if (hdc == IntPtr.Zero)
                return;
            User32.RECT rectClip = rect;
            rectClip.left += _borderWidth;
            rectClip.top += _borderWidth;
            rectClip.right -= _borderWidth;
            rectClip.bottom -= _borderWidth;
            // The inner area is excluded from clipping, so the Clear below paints only the border
            // strip and leaves the text untouched.
            Gdi32.ExcludeClipRect(hdc, rectClip.left, rectClip.top, rectClip.right, rectClip.bottom);
            using (Graphics g = Graphics.FromHdc(hdc))
            {
                g.Clear(_borderColor);
            }
            User32.ReleaseDC(Handle, hdc);
            m.Result = IntPtr.Zero;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams CP = base.CreateParams;
                // Clears WS_EX_CLIENTEDGE (0x200), so the sunken 3D edge is not drawn alongside
                // the custom border.
                CP.ExStyle &= ~0x200;
                return CP;
            }
        }
    }
}
