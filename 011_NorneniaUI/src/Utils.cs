/*
 * Helpers for custom-drawn WinForms controls: shifting colours lighter or darker, auto-sizing
 * ListView columns, drawing an image with an optional soft drop shadow, painting owner-drawn tab
 * headers, and measuring text. DrawTabHeader builds its gradient from AdjustColor. The text
 * measurements take the larger of the GDI+ and GDI results. The shadow's ImageAttributes is
 * created on first use and then reused by every later call.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace Nornenia.UI
{
	public class Utils
	{
		#region Fields
		private static ImageAttributes _imageAttributes;
		#endregion


		#region Methods
		/// <summary>
		/// Adds a to each RGB channel and clamps the result to 0..255, so (250,10,100) with a=10
		/// becomes (255,20,110); the nonzero branches return an opaque colour, while a=0 returns c
		/// unchanged, alpha included.
		/// </summary>
		internal static Color AdjustColor(Color c, int a)
		{
			if (a < 0)
			{
				return Color.FromArgb(Math.Max(0, c.R + a),
					Math.Max(0, c.G + a), Math.Max(0, c.B + a));
			}
			if (a > 0)
			{
				return Color.FromArgb(Math.Min(255, c.R + a),
					Math.Min(255, c.G + a), Math.Min(255, c.B + a));
			}
			return c;
		}

		/// <summary>
		/// Reads back each width after setting it: -2 sizes a column to its header and -1 to its
		/// longest item, and the larger pixel width is kept so neither is clipped.
		/// </summary>
		public static void FitColumnWidthToContent(ListView lv)
		{
			var a = new int[lv.Columns.Count];
			for (int i = 0; i < lv.Columns.Count; i++)
			{
				lv.Columns[i].Width = -2;
				a[i] = lv.Columns[i].Width;
			}
			for (int i = 0; i < lv.Columns.Count; i++)
			{
				lv.Columns[i].Width = -1;
				lv.Columns[i].Width = Math.Max(a[i], lv.Columns[i].Width);
			}
		}

		internal static void DrawImage(Graphics g, Image image, Rectangle rect, bool shadow)
		{
			if (shadow)
			{
				if (_imageAttributes == null)
				{
					_imageAttributes = new ImageAttributes();

					// Zeroes the RGB channels and scales alpha to 0.25, so the shadow is a
					// quarter-opacity black copy of the image.
					var colorMatrix =
						new ColorMatrix
						{
							Matrix00 = 0,
							Matrix11 = 0,
							Matrix22 = 0,
							Matrix33 = 0.25F,
							Matrix44 = 0
						};

					_imageAttributes.SetColorMatrix(colorMatrix);
				}

				// The shadow is drawn one pixel down and right first, then rect is moved back so
				// the image is painted over it at the requested position.
				rect.Offset(1, 1);
				g.DrawImage(image, rect, 0, 0, rect.Width, rect.Height,
					GraphicsUnit.Pixel, _imageAttributes);
				rect.Offset(-1, -1);
			}

			g.DrawImage(image, rect);
		}

		public static void DrawTabHeader(TabControl control, DrawItemEventArgs e)
		{
			var backColor = control.BackColor;
			DrawTabHeader(control, e, backColor);
		}

		public static void DrawTabHeader(TabControl control, DrawItemEventArgs e, Color backColor)
		{
			var g = e.Graphics;
			var bounds = e.Bounds;

			#region Draw Background
			if (e.State == DrawItemState.Disabled)
			{
				using (var br = new SolidBrush(backColor))
				{
					g.FillRectangle(br, bounds);
				}
			}
			else
			{
				// The Color.Empty endpoints are placeholders that InterpolationColors replaces.
				using (var br = new LinearGradientBrush(
					bounds, Color.Empty, Color.Empty, LinearGradientMode.Vertical))
				{
					// Top edge is lightened by 10, the band at 30% height by 80 when selected or
					// 35 otherwise, and the bottom is the plain back colour.
					var blend = new ColorBlend
					{
						Positions = new[] { 0, 0.3f, 1 },
						Colors = new[]
							{
								AdjustColor(backColor, 10),
								AdjustColor(backColor, (e.State == DrawItemState.Selected) ?
									80 : 35),
								backColor
							}
					};

					br.InterpolationColors = blend;
					g.FillRectangle(br, bounds);
				}
			}
			#endregion

			#region Draw Text
			using (var stringFormat = new StringFormat(StringFormat.GenericDefault)
			{
				Alignment = StringAlignment.Center,
				LineAlignment = StringAlignment.Center
			})
			{
				if (e.State != DrawItemState.Selected)
				{
					// Unselected tabs get their text moved 2 pixels down.
					bounds.Offset(0, 2);
				}
				
				var brushColor = (e.State == DrawItemState.Disabled) ?
					SystemColors.GrayText : SystemColors.ControlText;

				using (var brush = new SolidBrush(brushColor))
				{
					g.DrawString(
						control.TabPages[e.Index].Text,
						e.Font, brush, bounds, stringFormat);
				}
			}
			#endregion
		}

		public static Size MeasureText(Graphics g, Font font, string text)
		{
			// Takes the larger of the GDI+ and GDI sizes so the text fits whichever renderer draws
			// it.
			var a = Size.Ceiling(g.MeasureString(text, font));
			var b = TextRenderer.MeasureText(g, text, font);
			return new Size(Math.Max(a.Width, b.Width), Math.Max(a.Height, b.Height));
		}

		public static Size MeasureText(Graphics g, Font font, string text, int maxWidth)
		{
			var size = MeasureText(g, font, text);
			// Only the width is capped; the height stays the unconstrained measurement.
			if (size.Width > maxWidth)
			{
				size.Width = maxWidth;
			}
			return size;
		}

		public static int MeasureTextWidth(Graphics g, Font font, string text)
		{
			return Math.Max((int)Math.Ceiling(g.MeasureString(text, font).Width),
				TextRenderer.MeasureText(g, text, font).Width);
		}

		public static int MeasureTextWidth(Graphics g, Font font, string text, int maxWidth)
		{
			var w = MeasureTextWidth(g, font, text);
			return w <= maxWidth ? w : maxWidth;
		}
		#endregion
	}
}
