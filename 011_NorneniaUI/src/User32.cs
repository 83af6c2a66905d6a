using System;
using System.Runtime.InteropServices;

namespace Nornenia.UI
{
	/// <summary>
	/// The user32 window functions, messages and structures the controls use.
	/// </summary>
	internal static class User32
	{
		public const int WM_NCCALCSIZE = 0x0083;
		public const int WM_NCHITTEST = 0x0084;
		public const int WM_NCPAINT = 0x0085;
		public const int WM_NCMOUSEMOVE = 0x00A0;
		public const int WM_NCLBUTTONDOWN = 0x00A1;
		public const int WM_NCLBUTTONUP = 0x00A2;
		public const int WM_NCLBUTTONDBLCLK = 0x00A3;
		public const int WM_NCRBUTTONDOWN = 0x00A4;
		public const int WM_SYSCOMMAND = 0x0112;
		public const int WM_NCMOUSELEAVE = 0x02A2;

		public const uint TME_HOVER = 0x00000001;
		public const uint TME_LEAVE = 0x00000002;
		/// <summary>
		/// Combined with TME_LEAVE, this asks for WM_NCMOUSELEAVE instead of WM_MOUSELEAVE, so
		/// leaving the frame is reported.
		/// </summary>
		public const uint TME_NONCLIENT = 0x00000010;

		/// <summary>
		/// These are message results for Message.Result, which is an IntPtr, not bool.
		/// </summary>
		public static readonly IntPtr FALSE = IntPtr.Zero;
		public static readonly IntPtr TRUE = new IntPtr(1);

		[StructLayout(LayoutKind.Sequential)]
		public struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;
		}

		[StructLayout(LayoutKind.Sequential)]
		public struct NCCALCSIZE_PARAMS
		{
			/// <summary>
			/// For WM_NCCALCSIZE with wParam nonzero, rgrc0 holds the proposed window rectangle on
			/// entry and the client rectangle on return.
			/// </summary>
			public RECT rgrc0;
			public RECT rgrc1;
			public RECT rgrc2;
			/// <summary>
			/// This points to a WINDOWPOS and is kept as IntPtr so the layout matches the native
			/// structure.
			/// </summary>
			public IntPtr lppos;
		}

		[StructLayout(LayoutKind.Sequential)]
		public class TRACKMOUSEEVENT
		{
			/// <summary>
			/// TrackMouseEvent needs cbSize set to the structure size. The initializer gives it to
			/// every instance, and being a class, it is passed by reference.
			/// </summary>
			public int cbSize = Marshal.SizeOf(typeof(TRACKMOUSEEVENT));
			public uint dwFlags;
			public IntPtr hwndTrack;
			public uint dwHoverTime;

			public TRACKMOUSEEVENT(IntPtr hwnd, uint flags)
			{
				hwndTrack = hwnd;
				dwFlags = flags;
			}
		}

		public enum SysCommand
		{
			SC_MOVE = 0xF010,
			SC_MINIMIZE = 0xF020,
			SC_MAXIMIZE = 0xF030,
			SC_CLOSE = 0xF060,
			SC_RESTORE = 0xF120,
			/// <summary>Not a Windows command: the "Classic View" item NorneniaForm adds to the system menu.</summary>
			SC_CLASSICVIEW = 0x0100
		}

		public enum NCHITTEST
		{
			HTCLIENT = 1,
			HTCAPTION = 2,
			HTLEFT = 10,
			HTRIGHT = 11,
			HTTOP = 12,
			HTTOPLEFT = 13,
			HTTOPRIGHT = 14,
			HTBOTTOM = 15,
			HTBOTTOMLEFT = 16,
			HTBOTTOMRIGHT = 17
		}

		[Flags]
		public enum MenuFlags : uint
		{
			MF_STRING = 0x0000,
			/// <summary>
			/// MF_STRING and MF_UNCHECKED are zero: they change no combination, and HasFlag on them
			/// is always true.
			/// </summary>
			MF_UNCHECKED = 0x0000,
			MF_CHECKED = 0x0008,
			MF_SEPARATOR = 0x0800,
			MF_BYPOSITION = 0x0400
		}

		[Flags]
		public enum RedrawWindowFlags : uint
		{
			RDW_INVALIDATE = 0x0001,
			RDW_UPDATENOW = 0x0100,
			RDW_FRAME = 0x0400
		}

		[Flags]
		public enum SetWindowPosFlags : uint
		{
			SWP_NOSIZE = 0x0001,
			SWP_NOMOVE = 0x0002,
			SWP_NOZORDER = 0x0004,
			SWP_NOACTIVATE = 0x0010,
			SWP_FRAMECHANGED = 0x0020
		}

		public enum ShowWindowCommand
		{
			SW_SHOW = 5
		}

		[Flags]
		public enum WindowStyles : uint
		{
			WS_BORDER = 0x00800000,
			WS_DLGFRAME = 0x00400000,
			WS_THICKFRAME = 0x00040000
		}

		[DllImport("user32")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool GetWindowRect(IntPtr hWnd, ref RECT lpRect);

		[DllImport("user32")]
		public static extern IntPtr GetWindowDC(IntPtr hWnd);

		[DllImport("user32")]
		public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);

		[DllImport("user32")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool TrackMouseEvent([In, Out] TRACKMOUSEEVENT lpEventTrack);

		[DllImport("user32", CharSet = CharSet.Unicode)]
		public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("user32")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool IsWindow(IntPtr hWnd);

		[DllImport("user32")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool ShowWindow(IntPtr hWnd, ShowWindowCommand nCmdShow);

		[DllImport("user32")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, [MarshalAs(UnmanagedType.Bool)] bool bRepaint);

		[DllImport("user32")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool RedrawWindow(IntPtr hWnd, IntPtr lprcUpdate, IntPtr hrgnUpdate, RedrawWindowFlags flags);

		/// <summary>
		/// Passing false returns the menu copy that can be modified, not a reset to the default
		/// menu.
		/// </summary>
		[DllImport("user32")]
		public static extern IntPtr GetSystemMenu(IntPtr hWnd, [MarshalAs(UnmanagedType.Bool)] bool bRevert);

		[DllImport("user32")]
		public static extern int CheckMenuItem(IntPtr hMenu, int uIDCheckItem, MenuFlags uCheck);

		/// <summary>
		/// With MF_BYPOSITION, uPosition is a zero-based position; without it, uPosition is a
		/// command id.
		/// </summary>
		[DllImport("user32", CharSet = CharSet.Unicode)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool InsertMenu(IntPtr hMenu, int uPosition, MenuFlags uFlags, int uIDNewItem, string lpNewItem);

		[DllImport("user32")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool SetWindowPos(IntPtr hWnd, IntPtr hWndInsertAfter, int X, int Y, int cx, int cy, SetWindowPosFlags uFlags);
	}
}
