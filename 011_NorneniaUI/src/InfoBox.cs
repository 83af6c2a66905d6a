/*
 * Draws a rounded, filled and outlined panel with an optional image on the left and one block of
 * text after it. The rounded outline is kept as a GraphicsPath that is rebuilt on each resize.
 * Painting fills and strokes that path, then lays out the image and the text from left to right
 * using a running x position. Brushes, the string format and the shadow image attributes are
 * created once in the constructor, recoloured when colours change, and released in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.ComponentModel;
using System.Timers;
using System.Drawing.Imaging;

using Nornenia;

namespace Nornenia.UI
{
	/// <summary>
	/// InfoBox - a control that displays text and an optional image.
	/// </summary>
	public class InfoBox : System.Windows.Forms.Control
	{
		private System.ComponentModel.Container components;
		private Image _image;
		private ImageAttributes _imageAttributes;
		private StringFormat _stringFormat;
		private GraphicsPath _border = new GraphicsPath();
		private int _cornerRadius = 4;
		private SolidBrush _backBrush;
		private SolidBrush _foreBrush;
		private Color _bgColor;

		public InfoBox()
		{
			InitializeComponent();
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);

			_imageAttributes = new ImageAttributes();
			// The identity matrix with its red, green and blue scales set to zero and alpha scaled
			// by 0.25 turns an image into black at a quarter of its opacity, which DrawImage uses
			// for the offset shadow.
			ColorMatrix alphaMatrix = new ColorMatrix();
			
			alphaMatrix.Matrix00 = 0;
			alphaMatrix.Matrix11 = 0;
			alphaMatrix.Matrix22 = 0;
			alphaMatrix.Matrix33 = 0.25F;
			alphaMatrix.Matrix44 = 0;

			_imageAttributes.SetColorMatrix(alphaMatrix);

			_stringFormat = new StringFormat(StringFormat.GenericDefault);
			_stringFormat.Alignment = StringAlignment.Near;
			_stringFormat.LineAlignment = StringAlignment.Center;
			_stringFormat.Trimming = StringTrimming.EllipsisCharacter;

			// The background colour is copied from BackColor only once, and painting uses BgColor,
			// so later BackColor changes do not reach the fill.
			_bgColor = BackColor;

			_backBrush = new SolidBrush(_bgColor);
			_foreBrush = new SolidBrush(ForeColor);
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();

				// The image reference is dropped without being disposed.
				if (_image != null)
				{
					_image = null;
				}

				if (_border != null)
				{
					_border.Dispose();
					_border = null;
				}

				if (_imageAttributes != null)
				{
					_imageAttributes.Dispose();
					_imageAttributes = null;
				}

				if (_stringFormat != null)
				{
					_stringFormat.Dispose();
					_stringFormat = null;
				}

				if (_foreBrush != null)
				{
					_foreBrush.Dispose();
					_foreBrush = null;
				}

				if (_backBrush != null)
				{
					_backBrush.Dispose();
					_backBrush = null;
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		[Description("The image associated with InfoBox.")]
		[Category("Appearance")]
		[DefaultValue(null)]
		public Image Image
		{
			get
			{
				return _image;
			}
			set
			{
				_image = value;
				Invalidate();
			}
		}

		[Description("The corner radius of the rounded rectangle.")]
		[Category("Appearance")]
		[DefaultValue(4)]
		public int CornerRadius
		{
			get
			{
				return _cornerRadius;
			}
			set
			{
				if (value != _cornerRadius)
				{
					_cornerRadius = value;
					Invalidate();
				}
			}
		}

		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged(e);
			_foreBrush.Color = ForeColor;
		}

		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode.HighQuality;

			// Content starts 8 pixels plus half the corner radius from the left edge, so a radius
			// of 4 gives 10.
			int leftPos = 8 + (_cornerRadius >> 1);

			// _backBrush is recoloured below for the outline, so it is set back to the fill colour
			// on every paint.
			_backBrush.Color = _bgColor;
			g.FillPath(_backBrush, _border);

			_backBrush.Color = Utils.AdjustColor(_bgColor, -64);
			using (Pen pen = new Pen(_backBrush))
			{
				g.DrawPath(pen, _border);
			}

			if (_image != null)
			{
				// The image is centred vertically: a height of 32 with a 16-pixel image gives
				// (32-16+1)>>1 = 8. The text then starts 8 pixels after the image.
				Rectangle rectImg = new Rectangle(leftPos, (ClientRectangle.Height - _image.Height + 1) >> 1, _image.Width, _image.Height);
				DrawImage(g, _image, rectImg, true);
				leftPos += _image.Width + 8;
			}

			if (Text != null && Text.Length > 0)
			{
				// The text takes the remaining width less an 8-pixel right margin, and
				// _stringFormat centres it vertically and trims it with an ellipsis.
				Rectangle rectText = new Rectangle(leftPos, 0, ClientRectangle.Width - leftPos - 8, ClientRectangle.Height);
				g.DrawString(Text, Font, _foreBrush, rectText, _stringFormat);
			}
		}

		private void DrawImage( Graphics g, Image image, Rectangle rect, bool shadow )
		{
			if (shadow)
			{
				// The shadow is drawn one pixel down and right. The second offset then places the
				// real image one pixel up and left of the requested position.
				rect.Offset(1, 1);
				g.DrawImage(image, rect, 0, 0, rect.Width, rect.Height, GraphicsUnit.Pixel, _imageAttributes);
				rect.Offset(-2, -2);
			}
			g.DrawImage(image, rect);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			
			// _border is null after Dispose; otherwise the existing path is cleared and reused.
			if (_border == null)
			{
				_border = new GraphicsPath();
			}
			else
			{
				_border.Reset();
			}
			
			// The corner diameter is twice the radius, so 4 gives 8. The right and bottom arcs sit
			// one pixel further in so the outline stays inside the last pixel column and row.
			// _cornerRadius is read here, when the control is resized.
			int cornerDiameter = _cornerRadius << 1;
			_border.AddArc(ClientRectangle.X, ClientRectangle.Y, cornerDiameter, cornerDiameter, 180, 90);
			_border.AddArc(ClientRectangle.Right - cornerDiameter - 1, ClientRectangle.Y, cornerDiameter, cornerDiameter, 270, 90);
			_border.AddArc(ClientRectangle.Right - cornerDiameter - 1, ClientRectangle.Bottom - cornerDiameter - 1, cornerDiameter, cornerDiameter, 0, 90);
			_border.AddArc(ClientRectangle.X, ClientRectangle.Bottom - cornerDiameter - 1, cornerDiameter, cornerDiameter, 90, 90);
			_border.CloseFigure();
		}
	
		public Color BgColor
		{
			get
			{
				return _bgColor;
			}
			set
			{
				if (value != _bgColor)
				{
					_bgColor = value;
					Invalidate();
				}
			}
		}
	}
}
