using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Nornenia.UI
{
	/// <summary>
	/// A graphical line with a shaded background.
	/// </summary>
	public class Line : System.Windows.Forms.Control
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Line()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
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
			this.Name = "Line";
			this.Size = new System.Drawing.Size(512, 32);
		}
		#endregion

		/// <summary>
		/// The thinkness of the line in pixels
		/// </summary>
		private int _thickness = 1;

		/// <summary>
		/// Color of the line
		/// </summary>
		private Color _lineColor = Color.Black;

		/// <summary>
		/// Color of the background shade
		/// </summary>
		private Color _shadeColor = Color.White;

		/// <summary>
		/// Line thickness in pixel
		/// </summary>
		public int Thickness
		{
			get
			{
				return _thickness;
			}
			set
			{
				if (value != _thickness)
				{
					_thickness = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Line color
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(Color), "Black")]
		public Color LineColor
		{
			get
			{
				return _lineColor;
			}
			set
			{
				if (value != _lineColor)
				{
					_lineColor = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Shade color
		/// </summary>
		[System.ComponentModel.DefaultValue(typeof(Color), "White")]
		public Color ShadeColor
		{
			get
			{
				return _shadeColor;
			}
			set
			{
				if (value != _shadeColor)
				{
					_shadeColor = value;
					Invalidate();
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			Graphics g = e.Graphics;
			// Half the thickness is the pen centre, so a thick line starts at the top edge, e.g.
			// thickness 4 centres it at y = 2.
			int pos = _thickness >> 1;
			ColorBlend cb = new ColorBlend();
			// Alpha 0 at both ends and full colour in the middle gives the fade from the centre
			// outwards.
			Color[] colors = new Color[] { Color.FromArgb(0, _lineColor), _lineColor, Color.FromArgb(0, _lineColor) };
			cb.Positions = new float[] { 0, 0.5f, 1.0f };
			cb.Colors = colors;

			using (LinearGradientBrush lb = new LinearGradientBrush(ClientRectangle, Color.Empty, Color.Empty, LinearGradientMode.Horizontal))
			{
				lb.InterpolationColors = cb;
				using (Pen pen = new Pen(lb, _thickness))
				{
					g.DrawLine(pen, 0, pos, Width, pos);
				}
				// Shade line sits one thickness lower so the two strokes touch without
				// overlapping.
				pos += _thickness;
				colors[0] = Color.FromArgb(0, _shadeColor);
				colors[1] = _shadeColor;
				// The colours array and blend are reused for the shade line; InterpolationColors
				// must be set again for the brush to take the new colours.
				colors[2] = colors[0];
				cb.Colors = colors;
				lb.InterpolationColors = cb;
				using (Pen pen = new Pen(lb, _thickness))
				{
					g.DrawLine(pen, 0, pos, Width, pos);
				}
			}
		}
	}
}
