using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

namespace Nornenia.UI
{
	/// <summary>
	/// Button control with rounded corners, gradient fill, multi-tone edge shading
	/// and hover outlines. Contrast is used to adjust the gradient fill. Color variants
	/// for the pressed-down state are automatically calculated from the contrast and color scheme.
	/// 
	/// Supports DropDown menus and is structured to resemble the standard framework button control.
	/// </summary>
	[DefaultProperty("Text")]
	[DefaultEvent("Click")]
	public class RoundedButton : System.Windows.Forms.Control, System.Windows.Forms.IButtonControl
	{
		#region Attributes

		private System.ComponentModel.Container components;

		// Colors to use for various situations in the display of this button
		private Color _colorScheme;
		private Color _borderColor;
		private Color _focusColor;
		private Color _hoverColor;

		// Rounded corner path over the whole button
		private GraphicsPath _outerPath;
		// Rounded corner path inside of the whole button (for main border)
		private GraphicsPath _innerPath;
		// General settings for formating text
		private StringFormat _stringFormat;

		private Rectangle _rectangle;
		private Pen _shadePen;
		private LinearGradientBrush _bgBrush;
		private LinearGradientBrush _shadeBrush;
		private SolidBrush _fgBrush;
		private Pen _outlinePen;

		// Button propertes
		private bool _highlighted = false;
		private bool _mouseDown = false;
		private bool _invalidOuterPath = true;
		private bool _invalidInnerPath = true;
		private ContextMenu _dropDown = null;
		private bool _droppedDown;

		private int _contrast = 40;

		private DialogResult _dialogResult;

		private bool _isDefault;

		// Image to show on the button
		private Image _image;
		// Alignment of the image on the button face
		private ContentAlignment _imageAlign = ContentAlignment.MiddleLeft;
		// Align text horizontally
		private HorizontalAlignment _textAlign = HorizontalAlignment.Center;

		#endregion

		#region Construction

		/// <summary>
		/// Constructor
		/// </summary>
		public RoundedButton()
		{
			InitializeComponent();

			// UserPaint, AllPaintingInWmPaint and DoubleBuffer leave all drawing to OnPaint.
			// Selectable lets the button take focus, which OnMouseDown and the focus outline
			// depend on.
			SetStyle(ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw |
				ControlStyles.Selectable |
				ControlStyles.SupportsTransparentBackColor |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer,
				true );

			// The border color below is derived from the contrast, so the contrast must be set
			// first: -(40 << 2) = -160.
			_contrast = 40;
			_colorScheme = Color.FromArgb( 232, 228, 220 );
			_focusColor = Color.LightSteelBlue;
			_hoverColor = Color.Goldenrod;
			_borderColor = Utils.AdjustColor( _colorScheme, -(_contrast << 2) );

			// A Transparent BackColor is only accepted because SupportsTransparentBackColor was
			// enabled above, so this must stay after SetStyle.
			BackColor = Color.Transparent;
		}
		#endregion

		#region Dispose

		/// <summary>
		/// Allow control to release resource
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing ) 
			{
				if( components != null ) 
				{
					components.Dispose();
				}

				if( _outerPath != null ) 
				{
					_outerPath.Dispose();
				}

				if( _innerPath != null ) 
				{
					_innerPath.Dispose();
				}

				if( _fgBrush != null ) 
				{
					_fgBrush.Dispose();
				}

				if( _bgBrush != null ) 
				{
					_bgBrush.Dispose();
				}

				if( _stringFormat != null ) 
				{
					_stringFormat.Dispose();
				}

				if( _shadePen != null ) 
				{
					_shadePen.Dispose();
				}

				if( _shadeBrush != null ) 
				{
					_shadeBrush.Dispose();
				}

				if( _outlinePen != null ) 
				{
					_outlinePen.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			//
			// Empty designer suite
			//
			this.components = new System.ComponentModel.Container();
		}
		#endregion

		#region Control appearance properties

		/// <summary>
		/// Only brushes that already exist are updated. The BgBrush and ShadePen getters assign
		/// LinearColors again on every paint, so these values last only until the next paint.
		/// </summary>
		private void RefreshColors()
		{
			if( _bgBrush != null )
			{
				_bgBrush.LinearColors = new Color[]
					{
						Utils.AdjustColor( _colorScheme, _contrast ),
						Utils.AdjustColor( _colorScheme, -_contrast ) 
					};
			}

			if( _shadeBrush != null )
			{
				_shadeBrush.LinearColors = new Color[]
					{
						Utils.AdjustColor( _colorScheme, _contrast ),
						Utils.AdjustColor( _colorScheme, -_contrast-(_contrast >> 1)) 
					};
			}
		}

		/// <summary>
		///  The outline color of the button when focused.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue( typeof(Color), "LightSteelBlue" )]
		[Description( "The outline color of the button when focused." )]
		public Color FocusColor
		{
			get { return _focusColor; }
			set { _focusColor = value; }
		}

		/// <summary>
		///  The outline color of the button when the cursor hovers over it.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue( typeof(Color), "Goldenrod" )]
		[Description( "The outline color of the button when the cursor hovers over it." )]
		public Color HoverColor
		{
			get { return _hoverColor; }
			set { _hoverColor = value; }
		}

		/// <summary>
		/// Show contrast
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(40)]
		[Description("Contrast of the button.")]
		public int Contrast
		{
			get {return _contrast;}
			set
			{
				if( _contrast != value )
				{
					_contrast = value;
					RefreshColors();
					Invalidate();
				}
			}
		}
		/// <summary>
		/// Show color scheme of the button
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(typeof(Color), "232,228,220")]
		[Description("Color scheme of the button.")]
		public Color ColorScheme
		{
			get { return _colorScheme; }
			set
			{
				if( value != _colorScheme )
				{
					_colorScheme = value;
					RefreshColors();
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Context menu to be displayed when the button is pressed
		/// </summary>
		[Category("Behavior")]
		[DefaultValue(null)]
		public ContextMenu DropDown
		{
			get { return _dropDown; }
			set { _dropDown = value; }
		}

		/// <summary>
		/// Image to be shown on the button face
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(null)]
		public Image Image
		{
			get {return _image;}
			set
			{
				_image = value;
				Invalidate();
			}
		}

		/// <summary>
		/// Alignment for Image (MiddleLeft or MiddleRight)
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(ContentAlignment.MiddleLeft)]
		public ContentAlignment ImageAlign
		{
			get	{ return _imageAlign; }
			set
			{
				if( value != _imageAlign )
				{
					_imageAlign = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// Alignment for text within the button (Left, Center, Right)
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(HorizontalAlignment.Center)]
		public HorizontalAlignment TextAlign
		{
			get { return _textAlign; }
			set
			{
				if( value != _textAlign )
				{
					_textAlign = value;
					// The format is created lazily, and its getter applies _textAlign on creation.
					// Both switches must map the alignments the same way.
					if( _stringFormat != null )
					{
						switch( _textAlign )
						{
							case HorizontalAlignment.Left: _stringFormat.Alignment = StringAlignment.Near; break;
							case HorizontalAlignment.Center: _stringFormat.Alignment = StringAlignment.Center; break;
							case HorizontalAlignment.Right: _stringFormat.Alignment = StringAlignment.Far; break;
						}
					}
					Invalidate();
				}
			}
		}

		#endregion

		#region Brushes / pens / formats

		/// <summary>
		/// Fill brush for fill region
		/// </summary>
		private LinearGradientBrush BgBrush
		{
			get
			{
				Color[] cs;
				// The pressed colors with contrast 40 are +20 and -5. The normal colors are -40
				// and +40.
				if( _mouseDown )
				{
					// Invert gradient
					cs = new Color[]
					{
						Utils.AdjustColor( _colorScheme, _contrast>>1 ),
						Utils.AdjustColor( _colorScheme, -(_contrast>>3) ) 
					};
				}
				else
				{
					// Normal gradient
					cs = new Color[]
					{
						Utils.AdjustColor( _colorScheme, -_contrast ),
						Utils.AdjustColor( _colorScheme, _contrast) 
					};
				}

				// The brush is built from the rectangle of the first non-empty paint. Later size
				// changes are handled by OnSizeChanged scaling the brush rather than rebuilding
				// it.
				if( _bgBrush == null )
				{
					_bgBrush = new LinearGradientBrush( _rectangle, cs[0], cs[1], LinearGradientMode.Vertical);
					// Factors 0,1,0 at positions 0,0.4,1 run from the first color at the top to
					// the second color at 40% of the height, then back to the first color at the
					// bottom.
					Blend blend = new Blend();
					blend.Positions = new float[]{0, 0.4F, 1};
					blend.Factors = new float[]{0, 1, 0};
					_bgBrush.Blend = blend;
				}
				else
				{
					_bgBrush.LinearColors = cs;
				}
				return _bgBrush;
			}
		}

		/// <summary>
		/// 3D-edge brush
		/// </summary>
		private Pen ShadePen
		{
			get
			{
				// With contrast 40 the edge runs from +40 to -60 (40 + 40/2), or the reverse while
				// pressed.
				Color[] cs;
				if( _mouseDown)
				{
					// Invert gradient
					cs = new Color[]
					{
						Utils.AdjustColor( _colorScheme, -_contrast-(_contrast>>1)),
						Utils.AdjustColor( _colorScheme, _contrast),
					};
				}
				else
				{
					// Normal gradient
					cs = new Color[]
					{
						Utils.AdjustColor( _colorScheme, _contrast),
						Utils.AdjustColor( _colorScheme, -_contrast-(_contrast>>1)),
					};
				}

				if( _shadeBrush == null )
					_shadeBrush = new LinearGradientBrush( _rectangle, cs[0], cs[1], LinearGradientMode.Vertical );
				else
					_shadeBrush.LinearColors = cs;

				if( _shadePen == null )
					_shadePen = new Pen( _shadeBrush, 2 );
				else
				{
					// The brush is reassigned after its colors change, and the width is restored
					// to 2 on every access.
					_shadePen.Brush = _shadeBrush;
					_shadePen.Width = 2;
				}

				return _shadePen;
			}
		}

		/// <summary>
		/// Outline pen
		/// </summary>
		private Pen OutlinePen
		{
			get
			{
				// The outline is darkened by contrast * 4 (160 at the default contrast). It drops
				// to alpha 100 when disabled.
				Color c = Color.FromArgb( Enabled ? 255 : 100, Utils.AdjustColor( _colorScheme, -(_contrast<<2) ) );
	
				// _outlinePen is shared with HightlightPen, which sets the width to 2, so the
				// width must be reset to 1 here.
				if( _outlinePen == null )
					_outlinePen = new Pen(c);
				else
				{
					_outlinePen.Color = c;
					_outlinePen.Width = 1;
				}
				return _outlinePen;
			}
		}

		/// <summary>
		/// Hightlight pen (focus or hover)
		/// </summary>
		private Pen HightlightPen
		{
			get
			{
				// The hover color takes precedence over the focus color. The focus color is also
				// used for the default button.
				Color c = _highlighted ? _hoverColor : _focusColor;
				
				if( _outlinePen == null )
					_outlinePen = new Pen(c, 2 );
				else
				{
					_outlinePen.Color = c;
					_outlinePen.Width = 2;
				}
				return _outlinePen;
			}
		}

		/// <summary>
		/// Text formatting
		/// </summary>
		private StringFormat StringFormat
		{
			get
			{
				if( _stringFormat == null ) 
				{
					_stringFormat = new StringFormat( StringFormat.GenericDefault);
					switch( _textAlign )
					{
						case HorizontalAlignment.Left: _stringFormat.Alignment = StringAlignment.Near; break;
						case HorizontalAlignment.Center: _stringFormat.Alignment = StringAlignment.Center; break;
						case HorizontalAlignment.Right: _stringFormat.Alignment = StringAlignment.Far; break;
					}
					_stringFormat.LineAlignment = StringAlignment.Center;
					// Text stays on one line and is cut with an ellipsis when it is too wide.
					_stringFormat.FormatFlags = _stringFormat.FormatFlags | StringFormatFlags.NoWrap;
					_stringFormat.Trimming = _stringFormat.Trimming | StringTrimming.EllipsisCharacter;
				}
				return _stringFormat;
			}
		}
		
		/// <summary>
		/// General brush for text foreground
		/// </summary>
		private SolidBrush ForeBrush
		{
			get
			{
				// Disabled text keeps ForeColor at alpha 100.
				Color c = Enabled ? ForeColor : Color.FromArgb( 100, ForeColor );
				if( _fgBrush == null ) 
				{
					_fgBrush = new SolidBrush( c );
				}
				else
				{
					_fgBrush.Color = c;
				}
				return _fgBrush;
			}
		}
		#endregion

		#region GraphicsPaths
		/// <summary>
		/// Gets inner path for interior
		/// </summary>
		private GraphicsPath InnerPath
		{
			get
			{
				// _invalidInnerPath starts true, so the first access creates the path.
				if( _invalidInnerPath )
				{
					if( _innerPath == null )
						_innerPath = new GraphicsPath();
					else
						_innerPath.Reset();
					
					// Pill shape: two half circles of diameter Height-3, inset 1 px so the 2 px
					// edge pen sits inside the outline. At 78x23 the left arc covers 1..21 and the
					// right arc starts at 78-20-2 = 56.
					if( !_droppedDown ) 
					{
						Rectangle r = new Rectangle(_rectangle.X+1, _rectangle.Y+1, _rectangle.Height-3, _rectangle.Height-3);

						_innerPath.AddArc( r, 90, 180 );
						r.X = _rectangle.Right - r.Height - 2;
						_innerPath.AddArc( r, -90, 180 );
						_innerPath.CloseFigure();
					} 
					else
					{
						// While the menu is open, the bottom edge is flat and the top corners are
						// quarter arcs. This lets the button meet the menu shown at (0, Height).
						int radius = _rectangle.Height;
						_innerPath.AddLine( _rectangle.Right - 2, _rectangle.Bottom - 2, _rectangle.Left + 1, _rectangle.Bottom - 2 );
						_innerPath.AddArc( _rectangle.Left+1,_rectangle.Top+1,radius,radius,180,90 );
						_innerPath.AddArc( _rectangle.Right-radius-2,_rectangle.Top+1,radius,radius,270,90 );
						_innerPath.CloseFigure();
					}
					_invalidInnerPath = false;
				}

				return _innerPath;
			}
		}

		/// <summary>
		/// Gets outer path for button exterior
		/// </summary>
		private GraphicsPath OuterPath
		{
			get
			{
				if( _invalidOuterPath || _outerPath == null )
				{
					if( _outerPath == null )
						_outerPath = new GraphicsPath();
					else
						_outerPath.Reset();
					
					if( !_droppedDown ) 
					{
						// The arc box is Height-2 wide and Height-1 high, so the path ends on the
						// last pixel row and column. At 78x23 the right arc starts at 78-22 = 56
						// and ends at 77.
						Rectangle r = new Rectangle( _rectangle.X, _rectangle.Y, _rectangle.Height-2, _rectangle.Height-1 );
						_outerPath.AddArc( r, 90, 180 );
						r.X = _rectangle.Right - r.Height; 
						_outerPath.AddArc( r, -90, 180 );
						_outerPath.CloseFigure();
					} 
					else
					{
						int radius = _rectangle.Height;
						_outerPath.AddLine( _rectangle.Right-1, _rectangle.Bottom-1, _rectangle.Left, _rectangle.Bottom-1 );
						_outerPath.AddArc( _rectangle.Left,_rectangle.Top,radius,radius,180,90 );
						_outerPath.AddArc( _rectangle.Right-radius-1, _rectangle.Top, radius,radius,270,90 );
						_outerPath.CloseFigure();
					}
					_invalidOuterPath = false;
				}

				return _outerPath;
			}
		}
		#endregion

		#region Control events
		/// <summary>
		/// Paint exterior and text
		/// </summary>
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint (e);
			// The brushes and paths are built from _rectangle, so it must be stored before any of
			// them are read.
			_rectangle = ClientRectangle;		// Save client rect for brush co-ordinates

			// Nothing is drawn for an empty client area; a LinearGradientBrush cannot be created
			// from an empty rectangle.
			if( _rectangle.Width == 0 || _rectangle.Height == 0 )
				return;

			Graphics gr = e.Graphics;
			
			// Draw rounded rect
			gr.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
			gr.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
			
			gr.FillPath(BgBrush, OuterPath );
			// A pressed button always shows the shaded edge. The colored outline appears only when
			// enabled and hovered, focused or default.
			if( Enabled && !_mouseDown && (_highlighted || _isDefault || Focused))
				gr.DrawPath( HightlightPen, InnerPath );
			else
				gr.DrawPath( ShadePen, InnerPath );
			gr.DrawPath( OutlinePen, OuterPath);

			// Draw text and image
			Rectangle r = new Rectangle(_rectangle.X+(_rectangle.Height>>2), _rectangle.Y, _rectangle.Width - (_rectangle.Height>>1), _rectangle.Height);
			// Subtraction binds tighter than >>, so the image is centered vertically. A 16 px
			// image in a 23 px button gets y = (23-16)/2 = 3.
			if( _image != null )
			{
				// Precompute location within bounding rect and make adjustment for proportional (non-square) icons
				Rectangle imgRect = new Rectangle( r.X, 
					_rectangle.Y + (_rectangle.Height - _image.Height >> 1 ),
					_image.Width,	// Width may not be proportional to height
					_image.Height);

				if( _imageAlign == ContentAlignment.MiddleCenter )
				{
					imgRect.X = _rectangle.X + (_rectangle.Width - _image.Width >> 1 );
				}
				else if( _imageAlign == ContentAlignment.MiddleRight )
				{
					// For MiddleRight a 16 px image in a 78 px button starts at 78-16-8 = 54.
					// Other alignments keep the left edge of the text area.
					imgRect.X = _rectangle.Right - _image.Width - (_image.Width>>1);
				}
				if( Enabled )
					gr.DrawImage( _image, imgRect );
				else
					ControlPaint.DrawImageDisabled( gr, _image, imgRect.X, imgRect.Y, BackColor );

				// Image takes up area of rect
				if( _imageAlign != ContentAlignment.MiddleRight && _imageAlign != ContentAlignment.MiddleCenter )
					r.X += _image.Width;
				r.Width -= _image.Width;
			}

			// Finally paint the text
			gr.DrawString( Text, Font, ForeBrush, r, StringFormat );
		}

		/// <summary>
		/// Default size of the control
		/// </summary>
		protected override Size DefaultSize
		{
			get { return new Size(78, 23); }
		}

		/// <summary>
		/// Refresh control when text changes
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged (e);
			Invalidate();
		}

		/// <summary>
		/// Set pressed-state on left mouse button down
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);
			if( e.Button == MouseButtons.Left )	// We only interested in the main button press
			{
				Select();
				_mouseDown	= true;
				// The paths are rebuilt in the flat-bottom shape before the menu opens, so the
				// pressed, dropped look can be painted while the menu is shown.
				_droppedDown = ( _dropDown != null );
				_invalidOuterPath = true;
				_invalidInnerPath = true;
				Invalidate();
				if ( _droppedDown )
				{
					// Show drop-down menu
					_dropDown.Show( this, new Point( 0, Height ) );
					_droppedDown = false;
					_invalidOuterPath = true;
					_invalidInnerPath = true;

					// Once the menu closes, MouseUp is raised for this left press, and the paths
					// are reset to the pill shape.
					OnMouseUp( e );		// Close the drop down
				}
			}
		}

		/// <summary>
		/// Control enabled/disabled - clear hover and pressed states if disabled
		/// </summary>
		protected override void OnEnabledChanged(EventArgs e)
		{
			// The base handler is marshalled to the UI thread when Enabled is changed from another
			// thread.
			if( InvokeRequired )
				Invoke( (System.Windows.Forms.MethodInvoker)delegate { base.OnEnabledChanged(e); });
			else
				base.OnEnabledChanged (e);
			if( !Enabled )
			{
				_highlighted = _mouseDown = false;
			}
		}

		/// <summary>
		/// Enable hover style
		/// </summary>
		protected override void OnMouseEnter(EventArgs e)
		{
			base.OnMouseEnter (e);
			_highlighted = true;
			Invalidate();
		}

		/// <summary>
		/// Clear hover and pressed state
		/// </summary>
		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);
			// Leaving the control also cancels the pressed look, so dragging off the button leaves
			// it unpressed.
			_highlighted   =
			_mouseDown     = false;
			Invalidate();
		}	

		/// <summary>
		/// If foreground color is adjusted then refresh the text brush
		/// </summary>
		protected override void OnForeColorChanged(EventArgs e)
		{
			base.OnForeColorChanged (e);
			if( _fgBrush != null ) 
			{
				_fgBrush.Color = ForeColor;
			}
		}

		/// <summary>
		/// If size changes then rescale brushes and reset paths
		/// </summary>
		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged (e);

			// Reset paths
			_invalidInnerPath = true;
			_invalidOuterPath = true;

			if( _bgBrush != null || _shadeBrush != null )
			{
				int w = Width;
				int h = Height;
				if( w!=0 && h!=0 )
				{
					// The brushes are scaled from the last painted size to the new size, appended
					// to their current transform. Going from 78 to 156 wide gives scaleX = 2.
					float scaleX = (float)w / (float)_rectangle.Width;
					float scaleY = (float)h / (float)_rectangle.Height;
					if( _bgBrush != null ) _bgBrush.ScaleTransform( scaleX, scaleY, MatrixOrder.Append );
					if( _shadeBrush != null ) _shadeBrush.ScaleTransform( scaleX, scaleY, MatrixOrder.Append );
				}
			}
		}

		/// <summary>
		/// When button is clicked, update host dialog state
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			// The repaint runs synchronously before DialogResult is set. Any value other than None
			// closes a modal parent form, while None leaves it open.
			_mouseDown = false;
			_highlighted = false;
			Refresh();
			Form parentForm = FindForm();
			if( parentForm != null ) parentForm.DialogResult = _dialogResult;
			
			base.OnClick (e);
		}

		/// <summary>
		/// Allow activation via mnemonics
		/// </summary>
		/// <param name="charCode"></param>
		/// <returns></returns>
		protected override bool ProcessMnemonic(char charCode)
		{
			if( IsMnemonic( charCode, Text ) ) {
				PerformClick();
				return true;
			}
			return base.ProcessMnemonic (charCode);
		}

		/// <summary>
		/// Handle space key on key down
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Space shows the pressed look on key down and clicks on key up. A key up clicks only
			// if its key down was seen here.
			if( e.KeyData == Keys.Space && !_mouseDown )
			{
				_mouseDown = true;
				Invalidate();
				e.Handled = true;
			}
			base.OnKeyDown (e);
		}

		/// <summary>
		/// Handle space key on key up
		/// </summary>
		protected override void OnKeyUp(KeyEventArgs e)
		{
			if( e.KeyData == Keys.Space && _mouseDown )
			{
				_mouseDown = false;
				Invalidate();
				// Unlike PerformClick, this click runs no validation.
				OnClick( EventArgs.Empty );
				e.Handled = true;
			}
			base.OnKeyUp (e);
		}
		#endregion

		#region IButtonControl Members

		/// <summary>
		/// Return dialog result state
		/// </summary>
		public DialogResult DialogResult
		{
			get {return _dialogResult;}
			set {_dialogResult = value;}
		}

		/// <summary>
		/// Force click
		/// </summary>
		public void PerformClick()
		{
			if( CanSelect )
			{
				bool valid = true;
				ContainerControl c = GetContainerControl() as ContainerControl;
				if( c != null )
				{
					// The loop climbs to the nearest container that has an active control, so the
					// focused control is validated. If validation is cancelled, the click is
					// suppressed.
					while( c.ActiveControl == null )
					{
						Control p = c.Parent;
						if( p == null )
							break;
						ContainerControl pc = p.GetContainerControl() as ContainerControl;
						if( pc == null ) 
							break;
						c = pc;
					}
					valid = c.Validate();
				}
				if( valid )
				{
					_mouseDown = true;
					Invalidate();
					OnClick( EventArgs.Empty );
				}
			}
		}

		/// <summary>
		/// Refresh control as "default" if parent dialog has moved default button focus
		/// </summary>
		public void NotifyDefault( bool value )
		{
			// The form calls this when the button becomes or stops being its default button. A
			// default button is painted with the focus outline.
			if( value != _isDefault )
			{
				_isDefault = value;
				Invalidate();
			}
		}
		#endregion
	}
}
