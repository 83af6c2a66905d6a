using System;
using System.Runtime.InteropServices;

namespace Nornenia.UI
{
	/// <summary>
	/// The gdi32 functions the controls use to paint their non-client area off-screen.
	/// </summary>
	internal static class Gdi32
	{
		public enum BitBltRop : uint
		{
			/// <summary>
			/// Copies source pixels as they are. This is the only raster operation OnNcPaint uses.
			/// </summary>
			SRCCOPY = 0x00CC0020
		}

		/// <summary>
		/// A DC from CreateCompatibleDC is freed with DeleteDC and a bitmap with DeleteObject, and
		/// the bitmap only after it has left the DC.
		/// </summary>
		[DllImport("gdi32")]
		public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

		[DllImport("gdi32")]
		public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

		[DllImport("gdi32")]
		public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

		[DllImport("gdi32")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight, IntPtr hdcSrc, int nXSrc, int nYSrc, BitBltRop dwRop);

		[DllImport("gdi32")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool DeleteObject(IntPtr hObject);

		[DllImport("gdi32")]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool DeleteDC(IntPtr hdc);

		[DllImport("gdi32")]
		public static extern int ExcludeClipRect(IntPtr hdc, int nLeftRect, int nTopRect, int nRightRect, int nBottomRect);
	}
}
