using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace Nornenia.UI
{
	/// <summary>
	/// Section header control used to separate groups of controls on the
	/// main form
	/// </summary>
	public class SectionHeader : System.Windows.Forms.Control
	{
		private System.ComponentModel.Container components = null;

		// Graphics path used for the control outline, split for different gradients
		private GraphicsPath	_upperOutline;
		private GraphicsPath	_lowerOutline;

		// Brushes used to draw the header
		private PathGradientBrush	_backBrush;
		private Pen					_pen;
		private Color				_outlineColor;
		private Color				_colorTheme = Color.LightSlateGray;	// The color from which the others will be calculated

		// Optional icon to display in the section header
		private Image	_image;

		// Corner radius for rounded corners
		private int		_cornerRadius = 4;

		// Height of the text area (bottom of the header)
		private int		_textAreaHeight;

		// Brush used to draw the text
		private SolidBrush	_foreBrush;
		// String format for aligning the text
		private StringFormat _stringFormat;
		// Text shade color
		private Color	_shadeColor;

		/// <summary>
		/// Constructor
		/// </summary>
		public SectionHeader()
		{
			InitializeComponent();

			SetStyle( ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer,
				true );

			// The outline color uses BackColor as it is at construction. Only a ColorTheme change
			// recomputes it.
			InitOutlineColor();

			_stringFormat = new StringFormat( StringFormat.GenericDefault );
			_stringFormat.Alignment = StringAlignment.Near;
			_stringFormat.LineAlignment = StringAlignment.Center;
			_stringFormat.Trimming = StringTrimming.EllipsisCharacter;
			_stringFormat.FormatFlags = StringFormatFlags.NoWrap;

			// Each shade channel is 190 minus the fore channel, floored at 0, at half alpha. Black
			// text gives a shade of (190,190,190). OnForeColorChanged repeats this formula.
			_shadeColor = Color.FromArgb( 128,
				Math.Max( 190-ForeColor.R, 0 ),
				Math.Max( 190-ForeColor.G, 0 ),
				Math.Max( 190-ForeColor.B, 0 ) );
		}

		/// <summary>
		/// Dispose
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) 
			{
				if(components != null)
				{
					components.Dispose();
				}

				if( _upperOutline != null ) 
				{
					_upperOutline.Dispose();
					_upperOutline = null;
				}

				if( _lowerOutline != null ) 
				{
					_lowerOutline.Dispose();
					_lowerOutline = null;
				}

				if( _backBrush != null ) 
				{
					_backBrush.Dispose();
					_backBrush = null;
				}

				if( _pen != null ) 
				{
					_pen.Dispose();
					_pen = null;
				}

				if( _image != null ) 
				{
					_image = null;
				}

				if( _foreBrush != null ) 
				{
					_foreBrush.Dispose();
					_foreBrush = null;
				}

				if( _stringFormat != null ) 
				{
					_stringFormat.Dispose();
					_stringFormat = null;
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.Name = "SectionHeader";
			this.Size = new System.Drawing.Size(200, 20);
		}
		#endregion

		/// <summary>
		/// Utility function to adjust a color
		/// </summary>
		private Color AdjustColor( Color c, int a )
		{
			// Each channel is shifted by a and clamped to 0..255, and the result is opaque.
			// LightSlateGray (119,136,153) + 200 gives white. A shift of 0 returns c unchanged,
			// alpha included.
			if( a < 0 )
			{
				return Color.FromArgb( Math.Max(0, c.R + a), Math.Max(0, c.G + a), Math.Max(0, c.B + a) );
			}
			else if( a > 0 )
			{
				return Color.FromArgb( Math.Min(255,c.R + a), Math.Min(255,c.G + a), Math.Min(255,c.B + a) );
			}
			return c;
		}

		/// <summary>
		/// Calculate the border (outline) color using the fill color
		/// </summary>
		private void InitOutlineColor()
		{
			// Subtraction binds looser than addition, and >> binds looser than both, so each
			// channel is the average of theme and back color, then lightened by 40. Theme R 119
			// and back R 241 give 180, then 220.
			_outlineColor = AdjustColor( Color.FromArgb( _colorTheme.R + BackColor.R >> 1, _colorTheme.G + BackColor.G >> 1, _colorTheme.B + BackColor.B >> 1 ), 40 );
		}

		/// <summary>
		/// Refresh path when size changes
		/// </summary>
		protected override void OnSizeChanged( System.EventArgs e )
		{
			base.OnSizeChanged (e);
			UpdateOutline();
		}

		/// <summary>
		/// Rebuild the outline paths and back brush for the current size and image
		/// </summary>
		private void UpdateOutline()
		{
			// A zero size keeps the previous paths.
			if( Width == 0 || Height == 0 ) return;

			if( _upperOutline == null )
			{
				_upperOutline = new GraphicsPath();
				_lowerOutline = new GraphicsPath();
			}
			else
			{
				_upperOutline.Reset();
				_lowerOutline.Reset();
			}

			// Corner radii
			int radius = _cornerRadius << 1;
			Rectangle r;	// Bounding rect

			// With or without image, calculate the string areas vs. the main area
			if( _image == null )
			{
				r = ClientRectangle;
				_textAreaHeight = r.Height;	// Same as the overall header
			}
			else
			{
				// Bottom is text area
				_textAreaHeight = Font.Height+2;
				r = new Rectangle( 0, Height-_textAreaHeight, Width, _textAreaHeight );
			}
			
			// Global line break between top and middle lines
			int lineBreak = r.Y + (r.Height>>1) + 1;

			// First the outline for the top
			_upperOutline.AddLine( r.X, lineBreak, r.X, r.Y+radius );
			_upperOutline.AddArc( r.X, r.Y, radius, radius, 180, 90 );
			_upperOutline.AddLine( r.X+radius, r.Y, r.Right - radius, r.Y );
			_upperOutline.AddArc( r.Right-radius-1, r.Y, radius, radius, 270, 90 );
			_upperOutline.AddLine( r.Right-1, r.Y+radius, r.Right-1, lineBreak );

			// Then the outline for the bottom
			lineBreak--;
			_lowerOutline.AddLine( r.Right-1, lineBreak, r.Right-1, r.Bottom-radius-1 );
			_lowerOutline.AddArc( r.Right-radius-1, r.Bottom-radius-1, radius, radius, 0, 90);
			_lowerOutline.AddLine( r.Right-radius-1, r.Bottom-1, r.X+radius, r.Bottom-1 );
			_lowerOutline.AddArc( r.X, r.Bottom-radius-1, radius, radius, 90, 90 );
			_lowerOutline.AddLine( r.X, r.Bottom-radius-1, r.X, lineBreak );

			// Brush used for back fill
			if( _backBrush != null ) 
			{
				_backBrush.Dispose();
				_backBrush = null;
			}
			using( GraphicsPath backPath = new GraphicsPath() )
			{
				// The ellipse is twice the width and twice the text height, centered on the top
				// edge of the text area, so the brightest point is at that edge's middle. With
				// width 200 it spans x -100..300.
				backPath.AddEllipse( -r.Width >> 1, r.Y-_textAreaHeight, r.Width << 1, _textAreaHeight << 1 );
				_backBrush = new PathGradientBrush( backPath );
			}
		}

		/// <summary>
		/// Repaint everything if text has changed
		/// </summary>
		protected override void OnTextChanged(System.EventArgs e)
		{
			base.OnTextChanged (e);
			Invalidate();
		}

		/// <summary>
		/// Fore-color has been changed, recalculate shade color
		/// </summary>
		protected override void OnForeColorChanged(System.EventArgs e)
		{
			_shadeColor = Color.FromArgb( 128,
				Math.Max( 190-ForeColor.R, 0 ),
				Math.Max( 190-ForeColor.G, 0 ),
				Math.Max( 190-ForeColor.B, 0 ) );

			base.OnForeColorChanged (e);
		}

		#region Control properties
		/// <summary>
		/// Color theme
		/// </summary>
		[DefaultValue(typeof(Color), "LightSlateGray")]
		public Color ColorTheme
		{
			get { return _colorTheme; }
			set
			{
				if( value != _colorTheme )
				{
					_colorTheme = value;
					InitOutlineColor();
					if( _pen != null )
					{
						_pen.Color = _outlineColor;
					}
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Header icon image
		/// </summary>
		[DefaultValue(null)]
		public Image Image
		{
			get { return _image; }
			set
			{
				_image = value;
				UpdateOutline();
				Invalidate();
			}
		}
		#endregion

		#region Control painting
		/// <summary>
		/// Paint
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			Graphics g = e.Graphics;

			g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

			// Apply settings for top line
			_backBrush.CenterColor = AdjustColor( _colorTheme, 200 );
			_backBrush.SurroundColors = new Color[]{_colorTheme};

			// Fill top line
			g.FillPath( 
				_backBrush,
				_upperOutline );

			// Apply settings for bottom line (different gradient and a transform to apply it correctly)
			_backBrush.CenterColor = AdjustColor( _colorTheme, 100 );
			_backBrush.SurroundColors = new Color[]{AdjustColor( _colorTheme, -20 )};
			// Moving the gradient down by the text height centers it on the bottom edge for the
			// lower half. It is moved back afterwards, so the next paint starts from the original
			// position.
			_backBrush.TranslateTransform( 0, _textAreaHeight ); // Translate bottom line so gradient fill is applied correctly

			// Fill bottom line
			g.FillPath( 
				_backBrush,
				_lowerOutline );

			// Undo transform
			_backBrush.TranslateTransform( 0, -_textAreaHeight );
		
			// Even outline
			if( _pen == null )
			{
				_pen = new Pen( _outlineColor );
			}
			else
			{
				_pen.Color = _outlineColor;
			}
			// The outline is drawn 20 darker than _outlineColor.
			_pen.Color = AdjustColor( _outlineColor, -20 );
			g.DrawPath( _pen, _upperOutline );
			g.DrawPath( _pen, _lowerOutline );

			// Area covered by image and text
			int x = 0;	// Left edge of text area

			if( _image != null )
			{
				// The image is drawn square, using its height as the side, 4 px from the left and
				// bottom edges.
				g.DrawImage( _image, 4, ClientRectangle.Bottom - _image.Height - 4, _image.Height, _image.Height );
				x = 4 + _image.Width;
			}

			// Offset the text
			if( _foreBrush == null )
				_foreBrush = new SolidBrush( _shadeColor );

			// The shadow is drawn 1 px right and down from the text, which starts 4 px past the
			// image.
			Rectangle r = new Rectangle( x+4+1, Height-_textAreaHeight+1, Width-x-8, _textAreaHeight-1 );

			// Draw shadow
			g.DrawString(
				Text,
				Font,
				_foreBrush,
				r,
				_stringFormat );

			// Draw text
			r.Offset( -1, -1 );
			_foreBrush.Color = ForeColor;
			g.DrawString(
				Text,
				Font,
				_foreBrush,
				r,
				_stringFormat );
			// The brush goes back to the shade color, because the next paint draws the shadow with
			// it before setting ForeColor.
			_foreBrush.Color = _shadeColor;
		}
		#endregion
	}
}
