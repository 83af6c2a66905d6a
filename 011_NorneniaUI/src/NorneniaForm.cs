/*
 * Replaces the standard window frame of a WinForms form with a painted one: a window region with
 * rounded top corners, a gradient caption with the title, an optional icon and four caption
 * buttons. WndProc handles the non-client messages itself. WM_NCCALCSIZE shrinks the client area
 * by the border width and caption height, WM_NCHITTEST maps points to resize edges, corners and
 * the caption, and WM_NCPAINT paints the frame through an off-screen bitmap. Mouse messages move
 * the caption buttons between Normal, Hover and Active, and releasing over the pressed button
 * sends its WM_SYSCOMMAND back through WndProc. The size before minimize or maximize is kept in
 * _currentSize and reapplied on restore, and a system-menu item switches the custom frame off and
 * on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;

namespace Nornenia.UI
{
	public class NorneniaForm : Form
	{
		/// <summary>
		/// ShowSystemMenu passes this message to WndProc with a screen point packed into LParam so
		/// the system menu pops up at that point.
		/// </summary>
		const int WM_POPUPSYSTEMMENU = 0x313;

		/// <summary>
		/// Image supplied through the Image property; it is drawn in the caption when PaintImage is
		/// set, and is also turned into the form's Icon when assigned.
		/// </summary>
		Image _image;
		bool _paintImage;
		/// <summary>
		/// Indexed by role: 0 Close, 1 Maximize, 2 Restore Down, 3 Minimize. PaintNonClientArea
		/// lays visible buttons out from the right edge in index order, so Close is rightmost.
		/// OnResize swaps the visibility of slots 1 and 2.
		/// </summary>
		CaptionButton[] _buttons;
		/// <summary>
		/// Twice the font height, set by UpdateCaptionHeight. It is the top inset of the client
		/// area, the caption band for hit testing and the radius of the caption arcs.
		/// </summary>
		int _captionHeight;
		/// <summary>
		/// Mirrors activation so the frame is repainted only when the state really changes.
		/// </summary>
		bool _active;
		/// <summary>
		/// Set once TrackMouseEvent has been requested, so repeated mouse moves do not request it
		/// again until UnhookMouseEvent clears the flag.
		/// </summary>
		bool _trackingMouse;
		User32.TRACKMOUSEEVENT _tme;
		/// <summary>
		/// Button pressed by the last left button down in the caption. Its command fires on button
		/// up only if the pointer is still over it, and it is cleared on button up or when the
		/// mouse leaves the frame.
		/// </summary>
		CaptionButton _activatedCaptionButton;
		bool _customBorder = true;
		int _borderWidth = 3;
		/// <summary>
		/// Radius of the two rounded top corners. Half of it is the width of the resize grips and
		/// the left inset of the icon and title.
		/// </summary>
		int _cornerRadius = 16;
		Color _activeCaptionColor = Color.SlateGray;
		Color _inactiveCaptionColor = Color.LightGray;
		/// <summary>
		/// Last size seen in the normal state. SC_RESTORE assigns it back to Size before the base
		/// window handles the restore.
		/// </summary>
		Size _currentSize = Size.Empty;

		/// <summary>
		/// Turns on owner painting, computes the caption height from the current font, and builds
		/// the four caption buttons from embedded PNG resources with one image per state.
		/// GetManifestResourceStream returns null for a missing name, and Image.FromStream then
		/// throws, so a renamed resource makes construction fail.
		/// </summary>
		public NorneniaForm()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
			UpdateCaptionHeight();

			Assembly asm = typeof(NorneniaForm).Assembly;
			asm.GetManifestResourceNames();

			_buttons = new CaptionButton[4];

			// Minimize
			_buttons[3] = new CaptionButton(User32.SysCommand.SC_MINIMIZE);
			CaptionButtonAppearance appearance = new CaptionButtonAppearance();
			appearance.ImageNormal = Image.FromStream(asm.GetManifestResourceStream("Nornenia.UI.NorneniaForm.Images.Minimize.png"));
			appearance.ImageHover = Image.FromStream(asm.GetManifestResourceStream("Nornenia.UI.NorneniaForm.Images.MinimizeHot.png"));
			appearance.ImageActive = Image.FromStream(asm.GetManifestResourceStream("Nornenia.UI.NorneniaForm.Images.MinimizePressed.png"));
			appearance.ImageDisabled = Image.FromStream(asm.GetManifestResourceStream("Nornenia.UI.NorneniaForm.Images.MinimizeDisabled.png"));
			_buttons[3].Appearance = appearance;
			_buttons[3].Text = "Minimize";

			// Restore Down
			_buttons[2] = new CaptionButton(User32.SysCommand.SC_RESTORE);
			// Restore Down starts hidden because the window starts unmaximized; OnResize shows it
			// in place of Maximize once the window is maximized.
			_buttons[2].Visible = false;
			appearance = new CaptionButtonAppearance();
			appearance.ImageNormal = Image.FromStream(asm.GetManifestResourceStream("Nornenia.UI.NorneniaForm.Images.Restore.png"));
			appearance.ImageHover = Image.FromStream(asm.GetManifestResourceStream("Nornenia.UI.NorneniaForm.Images.RestoreHot.png"));
			appearance.ImageActive = Image.FromStream(asm.GetManifestResourceStream("Nornenia.UI.NorneniaForm.Images.RestorePressed.png"));
			appearance.ImageDisabled = Image.FromStream(asm.GetManifestResourceStream("Nornenia.UI.NorneniaForm.Images.RestoreDisabled.png"));
			_buttons[2].Appearance = appearance;
			_buttons[2].Text = "Restore Down";

			// Maximize
			_buttons[1] = new CaptionButton(User32.SysCommand.SC_MAXIMIZE);
			appearance = new CaptionButtonAppearance();
			appearance.ImageNormal = Image.FromStream(asm.GetManifestResourceStream("Nornenia.UI.NorneniaForm.Images.Maximize.png"));
			appearance.ImageHover = Image.FromStream(asm.GetManifestResourceStream("Nornenia.UI.NorneniaForm.Images.MaximizeHot.png"));
			appearance.ImageActive = Image.FromStream(asm.GetManifestResourceStream("Nornenia.UI.NorneniaForm.Images.MaximizePressed.png"));
			appearance.ImageDisabled = Image.FromStream(asm.GetManifestResourceStream("Nornenia.UI.NorneniaForm.Images.MaximizeDisabled.png"));
			_buttons[1].Appearance = appearance;
			_buttons[1].Text = "Maximize";

			// Close
			_buttons[0] = new CaptionButton(User32.SysCommand.SC_CLOSE);
			appearance = new CaptionButtonAppearance();
			appearance.ImageNormal = Image.FromStream(asm.GetManifestResourceStream("Nornenia.UI.NorneniaForm.Images.Close.png"));
			appearance.ImageHover = Image.FromStream(asm.GetManifestResourceStream("Nornenia.UI.NorneniaForm.Images.CloseHot.png"));
			appearance.ImageActive = Image.FromStream(asm.GetManifestResourceStream("Nornenia.UI.NorneniaForm.Images.ClosePressed.png"));
			appearance.ImageDisabled = Image.FromStream(asm.GetManifestResourceStream("Nornenia.UI.NorneniaForm.Images.CloseDisabled.png"));
			_buttons[0].Appearance = appearance;
			_buttons[0].Text = "Close";
		}

		/// <summary>
		/// The base class releases the window first. The caption image belongs to the caller and
		/// is only dropped after that.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (_image != null)
			{
				_image = null;
			}
		}

		protected override CreateParams CreateParams
		{
			get
			{
				// The CustomBorder setter calls UpdateStyles, which reads this property again, so
				// toggling the flag switches between these adjusted styles and the base ones.
				CreateParams cp = base.CreateParams;

				if (_customBorder)
				{
					// strip off the existing border
					cp.Style &= ~(int)(User32.WindowStyles.WS_BORDER | User32.WindowStyles.WS_DLGFRAME);

					// ensure the size box is present
					cp.Style |= (int)User32.WindowStyles.WS_THICKFRAME;
				}

				return cp;
			}
		}

		/// <summary>
		/// The setter does nothing while the window is maximized, because then slot 1 is hidden and
		/// Restore Down is shown; making Maximize visible there would show both buttons side by
		/// side.
		/// </summary>
		public new bool MaximizeBox
		{
			get { return base.MaximizeBox; }
			set
			{
				if (WindowState != FormWindowState.Maximized)
				{
					_buttons[1].Visible = value;
					base.MaximizeBox = value;
				}
			}
		}

		/// <summary>
		/// Keeps the Minimize caption button (slot 3) in step with the base flag.
		/// </summary>
		public new bool MinimizeBox
		{
			get { return base.MinimizeBox; }
			set
			{
				_buttons[3].Visible = value;
				base.MinimizeBox = value;
			}
		}

		/// <summary>
		/// Keeps the Close caption button (slot 0) in step with the base flag.
		/// </summary>
		public new bool ControlBox
		{
			get { return base.ControlBox; }
			set
			{
				_buttons[0].Visible = value;
				base.ControlBox = value;
			}
		}

		[
			Category("Appearance"),
			DefaultValue((string)null)
		]
		public Image Image
		{
			get { return _image; }
			set
			{
				if (_image != value)
				{
					_image = value;

					if (_image != null)
					{
						using (Bitmap bmp = new Bitmap(_image))
						{
							this.Icon = Icon.FromHandle(bmp.GetHicon());
						}
					}

					NcInvalidate();
				}
			}
		}

		[
			Category("Appearance"),
			DefaultValue(false)
		]
		public bool PaintImage
		{
			get { return _paintImage; }
			set
			{
				if (value != _paintImage)
				{
					_paintImage = value;
					NcInvalidate();
				}
			}
		}

		[
			Category("Appearance"),
			DefaultValue(true)
		]
		public bool CustomBorder
		{
			get { return _customBorder; }
			set
			{
				if (value != _customBorder)
				{
					_customBorder = value;
					Region = null;
					UpdateStyles();
				}
			}
		}

		[
			Category("Appearance"),
			DefaultValue(16)
		]
		public int CornerRadius
		{
			get { return _cornerRadius; }
			set
			{
				if (value != _cornerRadius)
				{
					_cornerRadius = value;

					RecreateBounds();
					NcInvalidate();
				}
			}
		}

		[
			Category("Appearance"),
			DefaultValue(3)
		]
		public int BorderWidth
		{
			get { return _borderWidth; }
			set
			{
				if (value != _borderWidth)
				{
					_borderWidth = value;
					NcInvalidate();
				}
			}
		}

		[
			Category("Appearance"),
			DefaultValue(typeof(Color), "SlateGray")
		]
		public Color ActiveCaptionColor
		{
			get { return _activeCaptionColor; }
			set
			{
				if (value != _activeCaptionColor)
				{
					_activeCaptionColor = value;
					NcInvalidate();
				}
			}
		}

		[
			Category("Appearance"),
			DefaultValue(typeof(Color), "LightGray")
		]
		public Color InactiveCaptionColor
		{
			get { return _inactiveCaptionColor; }
			set
			{
				if (value != _inactiveCaptionColor)
				{
					_inactiveCaptionColor = value;
					NcInvalidate();
				}
			}
		}

		/// <summary>
		/// Asks Windows for hover and leave notifications in the non-client area, so
		/// WM_NCMOUSELEAVE arrives and OnNcMouseLeave can reset the highlighted buttons. The
		/// TRACKMOUSEEVENT structure is built once with the current Handle and reused.
		/// </summary>
		void HookMouseEvent()
		{
			if (!_trackingMouse)
			{
				_trackingMouse = true;

				if (_tme == null)
				{
					_tme = new User32.TRACKMOUSEEVENT(Handle, User32.TME_HOVER | User32.TME_LEAVE | User32.TME_NONCLIENT);
				}
				User32.TrackMouseEvent(_tme);
			}
		}

		/// <summary>
		/// Only clears the flag; the next hover over a different button calls HookMouseEvent and
		/// requests tracking again.
		/// </summary>
		void UnhookMouseEvent()
		{
			_trackingMouse = false;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Seeds the restore size so an SC_RESTORE before any move, minimize or maximize still
			// has a real size to apply.
			_currentSize = Size;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			if (_customBorder)
			{
				NcInvalidate();
			}
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			if (_customBorder)
			{
				// Grows the window by the change in caption height so the client area keeps its
				// height. Example: font height 13 gives a caption of 26; a new font of height 16
				// gives 32, so Height grows by 6.
				int heightDiff = _captionHeight;
				UpdateCaptionHeight();
				heightDiff = _captionHeight - heightDiff;

				Height += heightDiff;
				NcInvalidate();
			}
		}

		protected override void OnActivated(EventArgs e)
		{
			base.OnActivated(e);
			if (_customBorder)
			{
				// Repaints only on a real change; the caption color and text style in
				// PaintNonClientArea depend on _active.
				if (!_active)
				{
					_active = true;
					NcInvalidate();
				}
			}
		}

		protected override void OnDeactivate(EventArgs e)
		{
			base.OnDeactivate(e);
			if (_customBorder)
			{
				if (_active)
				{
					_active = false;
					NcInvalidate();
				}
			}
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			if (!_customBorder)
			{
				return;
			}

			// The region is built from Bounds, so it has to follow every size change.
			RecreateBounds();

			if (WindowState == FormWindowState.Maximized)
			{
				// When maximized, the taskbar window is shown and this window is moved to the
				// working area of its screen. A false result from ShowWindow or MoveWindow ends
				// the method before the buttons are swapped.
				IntPtr taskbarHandle = User32.FindWindow("Shell_TrayWnd", null);
				if (taskbarHandle != IntPtr.Zero && User32.IsWindow(taskbarHandle))
				{
					if (!User32.ShowWindow(taskbarHandle, User32.ShowWindowCommand.SW_SHOW))
					{
						return;
					}

					Rectangle workingArea = Screen.FromHandle(Handle).WorkingArea;
					if (!User32.MoveWindow(Handle, workingArea.X, workingArea.Y, workingArea.Width, workingArea.Height, true))
					{
						return;
					}
				}

				// swap the maximize button for the restore button
				if (_buttons != null && _buttons[1].Visible && !_buttons[2].Visible)
				{
					_buttons[1].Visible = false;
					_buttons[2].Visible = true;
					NcInvalidate();
				}
			}
			else
			{
				// Reverse swap once the window leaves the maximized state.
				if (_buttons != null && !_buttons[1].Visible && _buttons[2].Visible)
				{
					_buttons[1].Visible = true;
					_buttons[2].Visible = false;
					NcInvalidate();
				}
			}
		}

		/// <summary>
		/// Builds a window-relative outline with arcs at the two top corners and square bottom
		/// corners, then uses it as the window Region. The arcs start one pixel outside the window.
		/// Example: radius 16 and width 300 give d = 32, the left arc box at (-1,-1,32,32) and the
		/// right one at (269,-1,32,32).
		/// </summary>
		void RecreateBounds()
		{
			using (GraphicsPath path = new GraphicsPath())
			{
				int w = Bounds.Width;
				int h = Bounds.Height;
				int d = _cornerRadius << 1;

				path.AddArc(-1, -1, d, d, 180, 90);
				path.AddLine(_cornerRadius, 0, w, 0);
				path.AddArc(w - d + 1, -1, d, d, 270, 90);
				path.AddLine(w, _cornerRadius, w, h);
				path.AddLine(w, h, 0, h);
				path.AddLine(0, h, 0, _cornerRadius);
				path.CloseFigure();

				Region = new Region(path);
			}
		}

		/// <summary>
		/// Repaints one button straight onto the window DC outside WM_NCPAINT, for hover and press
		/// feedback. The DC is released in finally even if drawing throws.
		/// </summary>
		void DrawCaptionButton(CaptionButton button)
		{
			IntPtr hdc = IntPtr.Zero;
			try
			{
				hdc = User32.GetWindowDC(Handle);
				if (hdc != IntPtr.Zero)
				{
					using (Graphics graphics = Graphics.FromHdc(hdc))
					{
						CaptionButton.Draw(graphics, button);
					}
				}
			}
			finally
			{
				if (hdc != IntPtr.Zero)
				{
					User32.ReleaseDC(Handle, hdc);
				}
			}
		}

		/// <summary>
		/// Square of the system small-icon size, inset by half the corner radius and centred in the
		/// caption. Example: 16x16 icons, radius 16 and caption 26 give (8, 5, 16, 16). It is used
		/// both for painting and for the left click that opens the system menu.
		/// </summary>
		Rectangle IconBounds
		{
			get
			{
				int width = SystemInformation.SmallIconSize.Width;
				int height = SystemInformation.SmallIconSize.Height;
				return new Rectangle(_cornerRadius >> 1, (_captionHeight - height) >> 1, width, height);
			}
		}

		void UpdateCaptionHeight()
		{
			_captionHeight = Font.Height << 1;
		}

		void NcInvalidate()
		{
			if (Handle != IntPtr.Zero)
			{
				// RDW_FRAME makes the non-client area part of the invalidation and RDW_UPDATENOW
				// paints it at once, so changes show through OnNcPaint without waiting.
				User32.RedrawWindow(Handle, IntPtr.Zero, IntPtr.Zero, User32.RedrawWindowFlags.RDW_INVALIDATE | User32.RedrawWindowFlags.RDW_UPDATENOW | User32.RedrawWindowFlags.RDW_FRAME);
			}
		}

		void ShowSystemMenu(Point pt)
		{
			// X is masked to 16 bits so a negative X on a monitor left of the primary one does not
			// borrow from Y. Example: (100, 50) packs to 50 * 65536 + 100 = 3276900. The message
			// goes through this form's WndProc and falls to its default branch.
			Message m = Message.Create(Handle, WM_POPUPSYSTEMMENU, IntPtr.Zero, new IntPtr((pt.Y << 16) + (pt.X & 0xFFFF)));
			WndProc(ref m);
		}

		/// <summary>
		/// The point is window-relative and is tested against the Bounds each button received
		/// during the last PaintNonClientArea. Hidden buttons are skipped, and the first match in
		/// index order wins.
		/// </summary>
		CaptionButton GetCaptionButtonAt(Point pt)
		{
			int wmX = pt.X;
			int wmY = pt.Y;

			for (int i = 0; i < _buttons.Length; i++)
			{
				if (_buttons[i].Visible)
				{
					if (_buttons[i].Bounds.Contains(wmX, wmY))
					{
						return _buttons[i];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The outer loop runs over the buttons, so array order decides the result, not the order
		/// of the states passed. Hidden buttons are checked too.
		/// </summary>
		CaptionButton GetCaptionButtonByState(params CaptionButtonState[] state)
		{
			for (int i = 0; i < _buttons.Length; i++)
			{
				for (int j = 0; j < state.Length; j++)
				{
					if (_buttons[i].State == state[j])
					{
						return _buttons[i];
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Point(int) takes X from the low 16 bits and Y from the high 16 bits, both signed, and
		/// subtracting the window position turns the screen point into a window-relative one.
		/// Example: screen (520, 310) with the window at (500, 300) gives (20, 10).
		/// </summary>
		Point PointToWindow(int dw)
		{
			Point pt = new Point(dw);
			pt.Offset(-Bounds.X, -Bounds.Y);
			return pt;
		}

		/// <summary>
		/// Tests run in order: corners, then edges, then caption, so corners win where the bands
		/// overlap. The top corners span the whole caption height; the bottom corners and all edges
		/// are half the corner radius wide. Example with radius 16, caption 26 and width 300:
		/// (4,20) is HTTOPLEFT, (150,4) is HTTOP, (150,20) is HTCAPTION and (150,100) is HTCLIENT.
		/// The caption buttons lie in the caption band, so they report HTCAPTION too.
		/// </summary>
		User32.NCHITTEST TestNonClientArea(Point pt)
		{
			int wmX = pt.X;
			int wmY = pt.Y;
			int width = Bounds.Width;
			int height = Bounds.Height;
			int ellipseInset = _cornerRadius >> 1;

			if (wmX < ellipseInset && wmY < _captionHeight)
			{
				return User32.NCHITTEST.HTTOPLEFT;
			}

			if (wmX > width - ellipseInset && wmY < _captionHeight)
			{
				return User32.NCHITTEST.HTTOPRIGHT;
			}

			if (wmX > width - ellipseInset && wmY > height - ellipseInset)
			{
				return User32.NCHITTEST.HTBOTTOMRIGHT;
			}

			if (wmX < ellipseInset && wmY > height - ellipseInset)
			{
				return User32.NCHITTEST.HTBOTTOMLEFT;
			}

			if (wmY < ellipseInset)
			{
				return User32.NCHITTEST.HTTOP;
			}

			if (wmX > width - ellipseInset)
			{
				return User32.NCHITTEST.HTRIGHT;
			}

			if (wmY > height - ellipseInset)
			{
				return User32.NCHITTEST.HTBOTTOM;
			}

			if (wmX < ellipseInset)
			{
				return User32.NCHITTEST.HTLEFT;
			}

			if (wmY < _captionHeight)
			{
				return User32.NCHITTEST.HTCAPTION;
			}

			return User32.NCHITTEST.HTCLIENT;
		}

		bool IsSizable
		{
			get
			{
				return FormBorderStyle == FormBorderStyle.Sizable || FormBorderStyle == FormBorderStyle.SizableToolWindow;
			}
		}

		/// <summary>
		/// Goes through the property so the styles and region are updated, then sets the check mark
		/// from the new state.
		/// </summary>
		void ToggleCustomBorder()
		{
			CustomBorder = !_customBorder;

			// the Classic View menu item is checked while the custom border is off
			IntPtr hContextSysMenu = User32.GetSystemMenu(Handle, false);
			User32.CheckMenuItem(hContextSysMenu, (int)User32.SysCommand.SC_CLASSICVIEW, _customBorder ? User32.MenuFlags.MF_UNCHECKED : User32.MenuFlags.MF_CHECKED);
		}

		/// <summary>
		/// Returns every highlighted or pressed button to Normal and redraws it, then clears the
		/// tracking flag and the pressed button, so a release after leaving the frame runs no
		/// command.
		/// </summary>
		protected virtual void OnNcMouseLeave(ref Message m)
		{
			for (int i = 0; i < _buttons.Length; i++)
			{
				if (_buttons[i].State != CaptionButtonState.Normal)
				{
					_buttons[i].State = CaptionButtonState.Normal;
					DrawCaptionButton(_buttons[i]);
				}
			}
			UnhookMouseEvent();
			_activatedCaptionButton = null;
			m.Result = IntPtr.Zero;
		}

		/// <summary>
		/// Paints the frame through a memory bitmap: the current window image is copied in, the
		/// frame is painted with a clip that leaves out the client rectangle, and the whole bitmap
		/// is copied back, so client contents are left as they were. Example: a 300x200 window with
		/// border 3 and caption 26 excludes (3, 26, 294, 171) from the clip. The early returns
		/// before the outer try leave m.Result as it was.
		/// </summary>
		protected virtual void OnNcPaint(ref Message m)
		{
			IntPtr hWnd = m.HWnd;
			IntPtr hRgn = m.WParam;

			// a region handle of 1 means the whole window is painted
			User32.RECT rect = new User32.RECT();
			if (!User32.GetWindowRect(hWnd, ref rect))
			{
				return;
			}

			// translate the non-client area
			Rectangle windowRect = new Rectangle(0, 0, rect.right - rect.left, rect.bottom - rect.top);
			if (windowRect.Width == 0 || windowRect.Height == 0)
			{
				return;
			}

			// dispose the region if it is not null
			Region region = null;
			IntPtr hDC = IntPtr.Zero;
			try
			{
				if (hRgn != new IntPtr(1))
				{
					region = Region.FromHrgn(hRgn);
				}

				hDC = User32.GetWindowDC(Handle);
				if (hDC == IntPtr.Zero)
				{
					return;
				}

				// Compatible DC
				IntPtr dcMemory = Gdi32.CreateCompatibleDC(hDC);

				// Compatible bitmap
				IntPtr bmpMemory = Gdi32.CreateCompatibleBitmap(hDC, windowRect.Width, windowRect.Height);

				try
				{
					// Select the compatible bmp to the compatible dc
					Gdi32.SelectObject(dcMemory, bmpMemory);

					// paint into this bitmap
					Gdi32.BitBlt(dcMemory, 0, 0, windowRect.Width, windowRect.Height, hDC, 0, 0, Gdi32.BitBltRop.SRCCOPY);

					// Paint the non-client area
					using (Graphics g = Graphics.FromHdc(dcMemory))
					{
						using (Region clip = new Region(windowRect))
						{
							Rectangle nonClientWindowRect = new Rectangle(windowRect.X + _borderWidth, windowRect.Y + _captionHeight, windowRect.Width - (_borderWidth << 1), windowRect.Height - _borderWidth - _captionHeight);
							clip.Exclude(nonClientWindowRect);

							g.Clip = clip;
							PaintNonClientArea(g);
						}
					}

					// BitBlt the bitmap into the screen
					Gdi32.BitBlt(hDC, 0, 0, windowRect.Width, windowRect.Height, dcMemory, 0, 0, Gdi32.BitBltRop.SRCCOPY);
				}
				finally
				{
					// Clean up
					Gdi32.DeleteDC(dcMemory);
					Gdi32.DeleteObject(bmpMemory);
				}
			}
			finally
			{
				m.Result = IntPtr.Zero;

				if (hDC != IntPtr.Zero)
				{
					User32.ReleaseDC(hWnd, hDC);
				}

				if (region != null)
				{
					region.Dispose();
				}
			}
		}

		/// <summary>
		/// Shrinks the proposed window rectangle by the border on the left, right and bottom and by
		/// the caption on top, which makes the painted frame non-client. Example: (100,100,400,300)
		/// with border 3 and caption 26 becomes (103,126,397,297). With WParam TRUE only the first
		/// rectangle is changed.
		/// </summary>
		protected virtual void OnNcCalcSize(ref Message m)
		{
			if (m.WParam == User32.FALSE)
			{
				// WParam == 0
				User32.RECT rect = (User32.RECT)m.GetLParam(typeof(User32.RECT));
				rect.left += _borderWidth;
				rect.top += _captionHeight;
				rect.right -= _borderWidth;
				rect.bottom -= _borderWidth;
				Marshal.StructureToPtr(rect, m.LParam, false);
			}
			else if (m.WParam == User32.TRUE)
			{
				// WParam == 1
				User32.NCCALCSIZE_PARAMS csp = (User32.NCCALCSIZE_PARAMS)m.GetLParam(typeof(User32.NCCALCSIZE_PARAMS));
				csp.rgrc0.left += _borderWidth;
				csp.rgrc0.top += _captionHeight;
				csp.rgrc0.right -= _borderWidth;
				csp.rgrc0.bottom -= _borderWidth;
				Marshal.StructureToPtr(csp, m.LParam, false);
			}

			m.Result = IntPtr.Zero;
		}

		/// <summary>
		/// Records the normal size before moves, minimizes and maximizes so that SC_RESTORE can put
		/// it back before the base handles the restore. SC_CLASSICVIEW is handled here alone and
		/// never reaches the base.
		/// </summary>
		protected virtual void OnSysCommand(ref Message m)
		{
			User32.SysCommand sc = (User32.SysCommand)m.WParam.ToInt32();

			switch (sc)
			{
				case User32.SysCommand.SC_MOVE:
					_currentSize = Size;
					base.WndProc(ref m);
					break;

				case User32.SysCommand.SC_CLASSICVIEW:
					ToggleCustomBorder();
					m.Result = IntPtr.Zero;
					break;

				// remember the size before minimizing or maximizing so that
				// a later restore can bring it back

				case User32.SysCommand.SC_MINIMIZE:
				case User32.SysCommand.SC_MAXIMIZE:
					if (WindowState == FormWindowState.Normal)
					{
						_currentSize = Size;
					}
					base.WndProc(ref m);
					break;

				case User32.SysCommand.SC_RESTORE:
					Size = _currentSize;
					base.WndProc(ref m);
					break;

				default:
					base.WndProc(ref m);
					break;
			}
		}

		/// <summary>
		/// Three cases. Back over the pressed button, it shows Active again. Over a button other
		/// than the highlighted one, that button gets Hover, the old one returns to Normal, and
		/// leave tracking is requested. Off every button, the highlighted one returns to Normal.
		/// Moving within the already highlighted button changes nothing, and leaving the pressed
		/// button does not clear _activatedCaptionButton.
		/// </summary>
		protected virtual void OnNcMouseMove(ref Message m)
		{
			Point pt = PointToWindow((int)m.LParam);
			CaptionButton button = GetCaptionButtonAt(pt);
			CaptionButton previous = GetCaptionButtonByState(CaptionButtonState.Hover, CaptionButtonState.Active);

			if (button != null)
			{
				if (ReferenceEquals(button, _activatedCaptionButton))
				{
					_activatedCaptionButton.State = CaptionButtonState.Active;
					DrawCaptionButton(_activatedCaptionButton);
				}
				else if (!ReferenceEquals(button, previous))
				{
					if (button != null)
					{
						button.State = CaptionButtonState.Hover;
						DrawCaptionButton(button);
					}

					if (previous != null)
					{
						previous.State = CaptionButtonState.Normal;
						DrawCaptionButton(previous);
					}

					HookMouseEvent();
				}
			}
			else
			{
				if (previous != null)
				{
					previous.State = CaptionButtonState.Normal;
					DrawCaptionButton(previous);
					UnhookMouseEvent();
				}
			}
			m.Result = IntPtr.Zero;
		}

		protected virtual void OnNcHitTest(ref Message m)
		{
			// The NCHITTEST code from TestNonClientArea goes back to Windows as the message
			// result.
			Point pt = PointToWindow(m.LParam.ToInt32());
			m.Result = new IntPtr((int)TestNonClientArea(pt));
		}

		/// <summary>
		/// On sizable forms a caption double click is turned into SC_MAXIMIZE or SC_RESTORE and
		/// sent through WndProc, so OnSysCommand stores or reapplies the size. Double clicks
		/// elsewhere are swallowed, and non-sizable forms get the base behavior.
		/// </summary>
		protected virtual void OnNcLeftButtonDoubleClick(ref Message m)
		{
			if (IsSizable)
			{
				Point pt = PointToWindow(m.LParam.ToInt32());
				if (TestNonClientArea(pt) == User32.NCHITTEST.HTCAPTION)
				{
					Message wm = Message.Create(m.HWnd, User32.WM_SYSCOMMAND, new IntPtr(WindowState == FormWindowState.Maximized ? (int)User32.SysCommand.SC_RESTORE : (int)User32.SysCommand.SC_MAXIMIZE), IntPtr.Zero);
					WndProc(ref wm);
				}

				m.Result = IntPtr.Zero;
			}
			else
			{
				base.WndProc(ref m);
			}
		}

		protected virtual void OnNcRightButtonDown(ref Message m)
		{
			// The system menu opens at the cursor only on the caption band and when no button is
			// hovered or pressed. LParam is already in screen coordinates, so it is passed on
			// unchanged.
			if (TestNonClientArea(PointToWindow(m.LParam.ToInt32())) == User32.NCHITTEST.HTCAPTION)
			{
				if (GetCaptionButtonByState(CaptionButtonState.Hover) == null)
				{
					if (GetCaptionButtonByState(CaptionButtonState.Active) == null)
					{
						ShowSystemMenu(new Point(m.LParam.ToInt32()));
						m.Result = IntPtr.Zero;
						return;
					}
				}
			}

			base.WndProc(ref m);
		}

		protected virtual void OnNcLeftButtonDown(ref Message m)
		{
			Rectangle iconBounds = IconBounds;
			Point pt = PointToWindow(m.LParam.ToInt32());

			// A click on the icon area opens the system menu just below the caption at the left
			// inner border, converted to screen coordinates.
			if (iconBounds.Contains(pt))
			{
				ShowSystemMenu(new Point(_borderWidth + Bounds.X, _captionHeight + Bounds.Y));
				m.Result = IntPtr.Zero;
				return;
			}

			// Pressing over a hovered button makes it Active and swallows the message, so the base
			// does not start dragging the caption; any other press goes to the base for moving and
			// sizing.
			_activatedCaptionButton = GetCaptionButtonByState(CaptionButtonState.Hover);
			if (_activatedCaptionButton != null)
			{
				_activatedCaptionButton.State = CaptionButtonState.Active;
				DrawCaptionButton(_activatedCaptionButton);
				m.Result = IntPtr.Zero;
			}
			else
			{
				base.WndProc(ref m);
			}
		}

		protected virtual void OnNcLeftButtonUp(ref Message m)
		{
			// The button's command runs only if the release is over the same button. It is sent
			// through WndProc, so OnSysCommand also sees clicks on the caption buttons.
			if (_activatedCaptionButton != null)
			{
				_activatedCaptionButton.State = CaptionButtonState.Normal;
				DrawCaptionButton(_activatedCaptionButton);

				if (ReferenceEquals(GetCaptionButtonAt(PointToWindow(m.LParam.ToInt32())), _activatedCaptionButton))
				{
					Message wm = Message.Create(m.HWnd, User32.WM_SYSCOMMAND, new IntPtr((int)_activatedCaptionButton.SysCommand), IntPtr.Zero);
					WndProc(ref wm);
				}

				m.Result = IntPtr.Zero;
				_activatedCaptionButton = null;

			}
			else
			{
				base.WndProc(ref m);
			}
		}

		protected override void WndProc(ref Message m)
		{
			// With the custom frame off, only the Classic View command is intercepted, and even
			// that message then also goes to the base.
			if (!_customBorder)
			{
				// allow standard form behavior in this case
				if (m.Msg == User32.WM_SYSCOMMAND)
				{
					if (m.WParam.ToInt32() == (int)User32.SysCommand.SC_CLASSICVIEW)
					{
						ToggleCustomBorder();
					}
				}
				base.WndProc(ref m);
				return;
			}

			switch (m.Msg)
			{
				// WM_SYSCOMMAND:
				case User32.WM_SYSCOMMAND:
					OnSysCommand(ref m);
					break;

				// WM_NCCALCSIZE:
				case User32.WM_NCCALCSIZE:
					OnNcCalcSize(ref m);
					break;

				// WM_NCPAINT:
				case User32.WM_NCPAINT:
					OnNcPaint(ref m);
					break;

				// WM_NCMOUSEMOVE:
				case User32.WM_NCMOUSEMOVE:
					OnNcMouseMove(ref m);
					break;

				// WM_NCHITTEST:
				case User32.WM_NCHITTEST:
					OnNcHitTest(ref m);
					break;

				// WM_NCLBUTTONDBLCLK:
				case User32.WM_NCLBUTTONDBLCLK:
					OnNcLeftButtonDoubleClick(ref m);
					break;

				// WM_NCRBUTTONDOWN:
				case User32.WM_NCRBUTTONDOWN:
					OnNcRightButtonDown(ref m);
					break;

				// WM_NCLBUTTONDOWN:
				case User32.WM_NCLBUTTONDOWN:
					OnNcLeftButtonDown(ref m);
					break;

				// WM_NCLBUTTONUP:
				case User32.WM_NCLBUTTONUP:
					OnNcLeftButtonUp(ref m);
					break;

				// WM_NCMOUSELEAVE:
				case User32.WM_NCMOUSELEAVE:
					OnNcMouseLeave(ref m);
					break;

				default:
					base.WndProc(ref m);
					break;
			}
		}

		/// <summary>
		/// Paints the whole frame in window coordinates: background, caption gradient, button
		/// layout, a tab-shaped title area, icon, title, buttons and border. Layout example for
		/// width 300, radius 16 and buttons 25 wide with Restore hidden: x = 8, Close goes at 267,
		/// Maximize at 239, Minimize at 211, and the title may use 8 to 208.
		/// </summary>
		void PaintNonClientArea(Graphics g)
		{
			// The inactive caption is darkened by 20 before use; the active color is used as it
			// is.
			Color captionColor = _active ? _activeCaptionColor : Utils.AdjustColor(_inactiveCaptionColor, -20);
			g.Clear(captionColor);

			Rectangle captionRect = new Rectangle(0, 0, Bounds.Width, _captionHeight);
			using (LinearGradientBrush fillBrush = new LinearGradientBrush(captionRect, Color.Empty, Color.Empty, LinearGradientMode.Vertical))
			{
				ColorBlend captionBlend = new ColorBlend();
				captionBlend.Positions = new float[] { 0.0f, 0.25f, 1.0f };

				Color midColor = Utils.AdjustColor(captionColor, 40);
				captionBlend.Colors = new Color[] { midColor, Utils.AdjustColor(midColor, 40), Utils.AdjustColor(midColor, -40) };
				fillBrush.InterpolationColors = captionBlend;

				g.FillRectangle(fillBrush, captionRect);
			}

			int x = _cornerRadius >> 1;
			int x2 = Bounds.Width - (_cornerRadius >> 1);

			// lay out the buttons at the right corner of the form
			for (int i = 0; i < _buttons.Length; i++)
			{
				CaptionButton button = _buttons[i];

				if (button.Visible)
				{
					CaptionButtonAppearance appearance = button.Appearance;
					int width = appearance.ImageNormal.Width;
					x2 -= width;

					int height = appearance.ImageNormal.Height;
					// Centres each button in the caption, one pixel lower. Example: caption 26 and
					// image height 18 give y = 1 + 4 = 5.
					int y = 1 + ((_captionHeight - height) >> 1);

					button.Bounds = new Rectangle(x2, y, width, height);

					// move further to the left
					x2 -= 3;
				}
			}

			// adjust the text width
			using (Font boldFont = new Font(Font, FontStyle.Bold))
			{
				using (StringFormat format = new StringFormat(StringFormat.GenericDefault))
				{
					format.LineAlignment = StringAlignment.Center;
					format.Trimming = StringTrimming.EllipsisCharacter;
					format.FormatFlags = StringFormatFlags.NoWrap;
					String text = Text;

					// adjust caption width
					int width = Utils.MeasureTextWidth(g, boldFont, text, x2 - x) + _captionHeight + (_captionHeight >> 2);

					using (GraphicsPath path = new GraphicsPath())
					{
						path.AddLine(width, _captionHeight, 1, _captionHeight);
						path.AddLine(0, _captionHeight, 1, 1);
						path.AddLine(1, 1, width, 1);
						path.AddArc(width - _captionHeight, 0, _captionHeight * 2, _captionHeight * 2, -90f, 90f);
						path.CloseFigure();

						using (LinearGradientBrush pathBrush = new LinearGradientBrush(captionRect, Color.Empty, Color.Empty, LinearGradientMode.Vertical))
						{
							ColorBlend pathBlend = new ColorBlend();
							pathBlend.Positions = new float[] { 0.0f, 0.25f, 1.0f };
							pathBlend.Colors = new Color[] { captionColor, Utils.AdjustColor(captionColor, 40), Utils.AdjustColor(captionColor, -40) };
							pathBrush.InterpolationColors = pathBlend;

							g.FillPath(pathBrush, path);

							// Reuses the path for the part of the caption right of the title,
							// closed by an arc of caption-height radius ending at x2.
							path.Reset();
							path.AddLine(Bounds.Width, 0, Bounds.Width, _captionHeight);
							path.AddArc(x2 - _captionHeight, -_captionHeight, _captionHeight * 2, _captionHeight * 2, 90f, 90f);
							path.CloseFigure();

							// paint the remaining part of the caption
							g.FillPath(pathBrush, path);

							g.SmoothingMode = SmoothingMode.HighQuality;
							using (Pen pen = new Pen(captionColor, 1.0f))
							{
								// smooth the edges of both arcs
								g.DrawArc(pen, width - _captionHeight, 0, _captionHeight * 2, _captionHeight * 2, -90, 90);
								g.DrawArc(pen, x2 - _captionHeight, -_captionHeight, _captionHeight * 2, _captionHeight * 2, 90, 90);

								// draw a darker outline at the barrier
								pen.Color = Utils.AdjustColor(captionColor, -10);
								g.DrawArc(pen, width - _captionHeight, 0, _captionHeight * 2, _captionHeight * 2, -90, 90);

								// draw the intersecting arc extending to the right
								pen.Color = captionColor;
								g.DrawArc(pen, (x2 - _captionHeight - 1), -_captionHeight, _captionHeight * 2, _captionHeight * 2, 90, 90);
							}
							g.SmoothingMode = SmoothingMode.Default;
						}
					}

					// paint icon
					if (_paintImage)
					{
						Rectangle iconBounds = IconBounds;
						if (_image != null)
						{
							Utils.DrawImage(g, _image, iconBounds, true);
						}
						else
						{
							g.DrawIcon(Icon, iconBounds);
						}

						// Moves the title past the icon with a gap of half the inset. Example: x =
						// 8 and a 16-wide icon give 8 + 16 + 4 = 28.
						x += (iconBounds.Width + (x >> 1));
					}

					Rectangle textRect = new Rectangle(x, _borderWidth, x2 - x, _captionHeight - (_borderWidth << 1));

					// emboss the text
					if (!_active)
					{
						using (SolidBrush brush = new SolidBrush(Utils.AdjustColor(_inactiveCaptionColor, -100)))
						{
							g.DrawString(text, boldFont, brush, textRect, format);
						}
					}
					else
					{
						textRect.Offset(1, 1);
						g.DrawString(text, boldFont, Brushes.Black, textRect, format);

						textRect.Offset(-1, -1);
						g.DrawString(text, boldFont, Brushes.White, textRect, format);
					}
				}
			}

			// paint the buttons
			for (int i = 0; i < _buttons.Length; i++)
			{
				if (_buttons[i].Visible)
				{
					CaptionButton.Draw(g, _buttons[i]);
				}
			}

			// draw a border around the form
			using (Pen borderPen = new Pen(Utils.AdjustColor(_activeCaptionColor, -40), 1.0f))
			{
				// Diameter of the corner arcs, matching the window region so the 2-pixel arcs
				// trace the rounded edges; the final line separates the caption from the client
				// area.
				int radius = _cornerRadius << 1;

				borderPen.Alignment = PenAlignment.Inset;
				g.DrawRectangle(borderPen, 0, 0, Bounds.Width - 1, Bounds.Height - 1);

				borderPen.Width = 2.0f;
				g.DrawArc(borderPen, -1, -1, radius, radius, 180, 90);
				g.DrawArc(borderPen, Bounds.Width - radius + 1, -1, radius, radius, 270, 90);
				g.DrawLine(borderPen, 0, _captionHeight, Bounds.Width, _captionHeight);
			}
		}

		protected override void SetClientSizeCore(int x, int y)
		{
			if (!_customBorder)
			{
				base.SetClientSizeCore(x, y);
				return;
			}

			// The window size is the client size plus both borders in width and the caption plus
			// one border in height. Example: client 284x261 with border 3 and caption 26 gives
			// 290x290. Passing the requested client size to UpdateBounds keeps the form's stored
			// client size in step.
			Size = new Size(x + (_borderWidth << 1), y + _captionHeight + _borderWidth);
			UpdateBounds(Location.X, Location.Y, Size.Width, Size.Height, x, y);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			IntPtr hContextSysMenu = User32.GetSystemMenu(Handle, false);
			// Both items are inserted at position 0, so the menu ends up with Classic View first
			// and the separator below it. The item is checked while the custom frame is off.
			User32.InsertMenu(hContextSysMenu, 0, User32.MenuFlags.MF_SEPARATOR | User32.MenuFlags.MF_BYPOSITION, 0, null);
			User32.InsertMenu(hContextSysMenu, 0, User32.MenuFlags.MF_STRING | User32.MenuFlags.MF_BYPOSITION | (_customBorder ? 0 : User32.MenuFlags.MF_CHECKED), (int)User32.SysCommand.SC_CLASSICVIEW, "Classic View");

			base.OnHandleCreated(e);
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);

			if (Owner != null)
			{
				// When an owned form closes, focus is moved back to its owner.
				Owner.Select();
			}
		}

		#region Windows Form Designer generated code
		void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NorneniaForm));
			this.SuspendLayout();
			// 
			// NorneniaForm
			// 
			this.ClientSize = new System.Drawing.Size(284, 261);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "NorneniaForm";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
