/*
 * Draws a header bar. The bar has a gradient background with a rounded step at LeftWidth, a
 * caption with a soft drop shadow, an optional image on the right and a row of tab-like items laid
 * out right to left along the bottom. Each appearance setter stores its value and calls
 * Invalidate, so all drawing happens in OnPaint. OnPaint also writes each item's Bounds, which
 * OnMouseMove hit-tests to set the highlighted index. A left click moves that index into
 * SelectedIndex, which repaints and raises SelectedItemChanged, so hit testing always uses the
 * layout from the last paint.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace Nornenia.UI
{
	[DefaultEvent("SelectedItemChanged")]
	public class Header : System.Windows.Forms.Control
	{
		/// <summary>
		/// Gap in pixels between the right edge and the image, and between a tab's left arc and its
		/// text.
		/// </summary>
		private const int _margin = 8;

		
		public event System.EventHandler SelectedItemChanged;
		
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Index 0 is the colour up to LeftWidth and index 1 the colour at the right edge; BgColor1
		/// and BgColor2 write into this array in place.
		/// </summary>
		private Color[] _bgColors;
		private Image _image;
		private HeaderItemCollection _items = null;
		private Font _captionFont = null;

		/// <summary>
		/// X position where the background steps up by ArcRadius and where the tab baseline lines
		/// start.
		/// </summary>
		private int _leftWidth = 140;
		private int _arcRadius = 4;
		/// <summary>
		/// Both indices are -1 for none and index into Items; the highlighted index never equals
		/// the selected one, because OnMouseMove skips the selected item.
		/// </summary>
		private int _highlightedIndex = -1;
		private int _selectedIndex = -1;

		private Color _captionColor = Color.White;
		/// <summary>
		/// The shadow is kept at alpha 128 whatever colour is assigned; see CaptionShadowColor.
		/// </summary>
		private Color _captionShadowColor = Color.FromArgb(128, Color.Black);

        private bool _waterMark = true;

		private bool _tabHeaderOutline = false;
		private Color _tabHeaderOutlineColor = Color.Black;

		public Header()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Layout depends on Width and Height, so ResizeRedraw repaints on every resize, and
			// double buffering with all painting in WM_PAINT keeps the layered drawing from
			// flickering.
			SetStyle(
				ControlStyles.UserPaint | 
				ControlStyles.ResizeRedraw | 
				ControlStyles.Selectable | 
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer,
				true);
			             
			_bgColors = new Color[] { Color.SlateGray, Color.Gainsboro };
		}

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (_image != null)
                {
                    _image = null;
                }
                if (_captionFont != null)
                {
                    // The caption font is disposed here and also when it is replaced, so a Font
                    // passed to CaptionFont becomes owned by this control.
                    _captionFont.Dispose();
                    _captionFont = null;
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
			this.components = new System.ComponentModel.Container();

			this.Size = new Size(100, 100);
		}
		#endregion


		[DefaultValue(false)]
		public bool TabHeaderOutline
		{
			get { return _tabHeaderOutline; }
			set
			{
				if (_tabHeaderOutline != value)
				{
					_tabHeaderOutline = value;

					Invalidate();
				}
			}
		}

		[DefaultValue(typeof(Color), "Black")]
		public Color TabHeaderOutlineColor
		{
			get { return _tabHeaderOutlineColor; }
			set
			{
				if (_tabHeaderOutlineColor != value)
				{
					_tabHeaderOutlineColor = value;

					Invalidate();
				}
			}
		}

		
		[DefaultValue(typeof(Color), "Black")]	
		public Color CaptionShadowColor
		{
			// Returns the stored colour as opaque, so callers never see the internal alpha of 128.
			get { return Color.FromArgb(_captionShadowColor.R, _captionShadowColor.G, _captionShadowColor.B); }
			set 
			{ 
				// Only RGB is compared, so assigning the same colour with a different alpha does
				// nothing.
				if (value.R != _captionShadowColor.R || 
					value.G != _captionShadowColor.G || 
					value.B != _captionShadowColor.B)
				{
					_captionShadowColor = Color.FromArgb(128, value);

					Invalidate();
				}
			}
		}

		[DefaultValue(typeof(Color), "White")]	
		public Color CaptionColor
		{
			get { return _captionColor; }
			set 
			{
				if (value != _captionColor)
				{
					_captionColor = value;

					Invalidate();
				}
			}
		}
		
		[DefaultValue(typeof(Font), "Tahoma,16pt")]
		public Font CaptionFont
		{
			get
			{
				if (_captionFont == null)
				{
					// When no font is set, the Font is read from this property's own DefaultValue
					// attribute, which converts "Tahoma,16pt" into a Font, and the result is
					// cached in the field.
					DefaultValueAttribute attribute = (DefaultValueAttribute) typeof(Header).GetProperty("CaptionFont").GetCustomAttributes(typeof(DefaultValueAttribute), false)[0];

					_captionFont = (Font) attribute.Value;
				}

				return _captionFont;
			}
			set
			{
				if (value != _captionFont)
				{
					// 释放先前的字体
					if (_captionFont != null)
					{
						_captionFont.Dispose();
						_captionFont = null;
					}

					_captionFont = value;

					// 外观改变，重画控件
					Invalidate();
				}
			}
		}

		public Image Image
		{
			get { return _image; }
			set
			{
				// The image is the caller's: neither the previous one nor the one held at Dispose time is disposed.
				_image = value;

				// 外观改变，重画控件
				Invalidate();
			}
		}

        public bool WaterMark
        {
        	get { return _waterMark; }
        	set
        	{
        		if (value != _waterMark)
				{
					_waterMark = value;

					// 外观改变，重画控件
					Invalidate();
				}
        	}
        }
		
		[DefaultValue(typeof(Color), "SlateGray")]
		public Color BgColor1
		{
			get { return _bgColors[0]; }
			set
			{
				if (value != _bgColors[0])
				{
					_bgColors[0] = value;

					// 外观改变，重画控件
					Invalidate();
				}
			}
		}

		[DefaultValue(typeof(Color), "Gainsboro")]
		public Color BgColor2
		{
			get { return _bgColors[1]; }
			set
			{
				if (value != _bgColors[1])
				{
					_bgColors[1] = value;

					// 外观改变，重画控件
					Invalidate();
				}
			}
		}

		[DefaultValue(4)]
		public int ArcRadius
		{
			get { return _arcRadius; }
			set
			{
				if (value != _arcRadius)
				{
					_arcRadius = value;

					// 圆弧大小改变，重建路径
					CreateOutlinePath();

					// 外观改变，重画控件
					Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public HeaderItemCollection Items
		{
			get
			{
				if (_items == null)
				{
					// Created on first access, so OnPaint and OnMouseMove treat a null collection
					// as having no items.
					_items = new HeaderItemCollection(this);
				}

				return _items;
			}
		}

		[Browsable(false)]
		public int SelectedIndex
		{
			get { return _selectedIndex; }
			set 
			{ 
				// Each new index repaints and raises SelectedItemChanged once; assigning the
				// current value does neither.
				if (value != _selectedIndex)
				{
					_selectedIndex = value;

					Invalidate();

					if (SelectedItemChanged != null)
						SelectedItemChanged(this, EventArgs.Empty);
				}
			}
		}

		[Browsable(false)]
		public HeaderItem SelectedItem
		{
			get 
			{ 
				if (_selectedIndex >= 0)
				{
					return _items[_selectedIndex];
				}

				return null;
			}
			set 
			{ 
				SelectedIndex = (value == null) ? -1 : _items.IndexOf(value);
			}
		}

		public int LeftWidth
		{
			get { return _leftWidth; }
			set
			{
				if (value != _leftWidth)
				{
					_leftWidth = value;

					// 轮廓改变 -> 重新生成轮廓
					CreateOutlinePath();

					// 外观改变, 重画控件
					Invalidate();
				}
			}
		}
		
		#region Method

		/// <summary>
		/// 生成控件轮廓
		/// </summary>
		private GraphicsPath CreateOutlinePath()
		{
			// Traces the outline clockwise from the top-left. The right part ends ArcRadius above
			// the bottom, while the part left of LeftWidth reaches the full Height. The arc rounds
			// the corner where the two bottom edges meet.
			GraphicsPath path = new GraphicsPath();
			
			// 右边轮廓
			path.AddLine(0, 0, Width, 0);
			path.AddLine(Width, 0, Width, Height - _arcRadius - _arcRadius);

			// 下边轮廓
			path.AddLine(Width, Height - _arcRadius, _leftWidth + _arcRadius, Height - _arcRadius);
			// The bounding square has side 2r and its centre lies on the bottom edge at LeftWidth
			// + r. Starting at -90 and sweeping -90 bends the line from the top of that circle
			// down to (LeftWidth, Height), where the next line continues.
			path.AddArc(_leftWidth, Height - _arcRadius, _arcRadius << 1, _arcRadius << 1, -90, -90);
			path.AddLine(_leftWidth, Height, 0, Height);

			path.CloseFigure();
			
			return path;
		}

		/// <summary>
		/// 生成标题及其阴影
		/// </summary>
		/// <returns>标题及阴影层</returns>
		private Bitmap CreateCaptionShadow()
		{
			// 标题的矩形（向左偏移一个字符宽度）
			Rectangle layer = new Rectangle(16, -1, Width / 2 - 8 << 1, Height - 1);

			// The caption is drawn into a bitmap half the control's size, and OnPaint stretches it
			// back to full size, which softens the edges into a blur. The layer width (Width / 2 -
			// 8) << 1 gives 184 for a Width of 200. A null result means the control is too small.
			Bitmap shadowed = null;

			if (layer.Width > 0 && layer.Height > 0)
			{
				int width = Width >> 1;
				int height = Height >> 1;

				if (width > 0 && height > 0)
				{
					shadowed = new Bitmap(width, height);

					using (Graphics g = Graphics.FromImage(shadowed))
					{
						g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
			
						// 需缩放
						g.ScaleTransform(0.5f, 0.5f);
						// This translation is applied before the 0.5 scale, so 2 world units shift
						// the text 1 bitmap pixel, which becomes 2 client pixels once OnPaint
						// stretches the bitmap.
						g.TranslateTransform(2.0f, 2.0f);

						using (SolidBrush captionShadowBrush = new SolidBrush(_captionShadowColor))
						{
							using (StringFormat captionFormat = CreateCaptionFormat())
							{
								g.DrawString(Text, CaptionFont, captionShadowBrush, layer, captionFormat);
							}
						}
					}
				}
			}

			return shadowed;
		}

		private StringFormat CreateCaptionFormat()
		{
			return new StringFormat
			{
				LineAlignment = StringAlignment.Center,
				Alignment = StringAlignment.Near,
				FormatFlags = StringFormatFlags.NoWrap,
				Trimming = StringTrimming.EllipsisCharacter
			};
		}

		#endregion

		#region Event Override
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged (e);

			Invalidate();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			try
			{
				base.OnPaint (e);

				Graphics g = e.Graphics;

				//---------------------------------------------------
				// 绘制轮廓（渐变）
				//---------------------------------------------------
				using (LinearGradientBrush outlineBrush = new LinearGradientBrush(ClientRectangle, _bgColors[0], _bgColors[1],  LinearGradientMode.Horizontal))
				{
					Blend blend = new Blend();
					// The factors stay 0 up to LeftWidth / Width and then rise to 1. The left part
					// is therefore solid BgColor1, and the blend toward BgColor2 happens only to
					// the right of the step. For example, LeftWidth 140 and Width 560 put the
					// middle position at 0.25.
					blend.Positions = new float[] { 0.0f, (float) _leftWidth / (float) Width, 1.0f };
					blend.Factors = new float[] { 0.0f, 0.0f, 1.0f };
					outlineBrush.Blend = blend;

					using (GraphicsPath path = CreateOutlinePath())
					{
						g.FillPath(outlineBrush, path);
					}
				}

				int left = 16;

				//---------------------------------------------------
				// 绘制标题及其阴影效果
				//---------------------------------------------------
				Rectangle layer = new Rectangle(left, -1, this.Width - left, this.Height - 1);
			
				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
				g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
					
				using (Bitmap shadowed = CreateCaptionShadow())
				{
					if (shadowed != null)
					{
						// Bicubic interpolation, set just above, is what turns the doubled
						// half-size bitmap into a soft shadow under the sharp caption drawn next.
						g.DrawImage(shadowed, ClientRectangle, 0, 0, shadowed.Width, shadowed.Height, GraphicsUnit.Pixel);
					}
				}

				using (SolidBrush captionBrush = new SolidBrush(_captionColor))
				{
					using (StringFormat captionFormat = CreateCaptionFormat())
					{
						g.DrawString(Text, CaptionFont, captionBrush, layer, captionFormat);
					}
				}
					
				g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Default;
				g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.SystemDefault;
					
				//---------------------------------------------------
				// 绘制背景图像
				//---------------------------------------------------
				if (_image != null)
				{
					ImageAttributes ia = null;

					try
					{
						if (_waterMark)
						{
							ia = new ImageAttributes();
							// Only the alpha row is changed, scaling image opacity to a quarter
							// when WaterMark is on; null attributes draw the image unchanged.
							ia.SetColorMatrix(new ColorMatrix(new float[][] 
								{
									new float[] { 1, 0, 0, 0, 0 },
									new float[] { 0, 1, 0, 0, 0 },
									new float[] { 0, 0, 1, 0, 0 },
									new float[] { 0, 0, 0, 0.25f, 0 },
									new float[] { 0, 0, 0, 0, 1 },
								})
								, ColorMatrixFlag.Default
								, ColorAdjustType.Bitmap);
						}

						// An image shorter than the area above the step (Height - ArcRadius) is
						// centred vertically. A taller one has its middle band cut out: with
						// Height 40, ArcRadius 4 and an image 50 tall, srcY is (50 - 36) >> 1 = 7.
						if (_image.Height < Height - _arcRadius)
						{
							// 图像的高度小于标题栏可以显示的高度
							//
							Rectangle destRect = new Rectangle(Width - _image.Width - _margin, (Height - _arcRadius - _image.Height) >> 1, _image.Width, _image.Height);
							g.DrawImage(_image, destRect, 0, 0, _image.Width, _image.Height, GraphicsUnit.Pixel, ia);
						}
						else
						{
							// 只绘制图像的可见部分，但图像必须完整显示
							//
							int srcY = (_image.Height - (Height - _arcRadius)) >> 1;

							Rectangle destRect = new Rectangle(Width - _image.Width - _margin, 0, _image.Width, Height - _arcRadius);
							g.DrawImage(_image, destRect, 0, srcY, destRect.Width, destRect.Height, GraphicsUnit.Pixel, ia);
						}
					}
					finally
					{
						if (ia != null)
						{
							ia.Dispose();
						}
					}
				}
			
				//---------------------------------------------------
				// 绘制其他项
				//---------------------------------------------------
				if (_items != null)
				{
					// Items are laid out from the last to the first, starting 16 px from the right
					// edge. Each one is moved left by its own measured width, and then by a
					// further 16 px gap.
					layer.X = Width - 16;
					layer.Y = 0;

					for (int i = _items.Count - 1; i >= 0; i--)
					{
						string text = _items[i].Text;

						layer.Size = Utils.MeasureText(g, this.Font, text);

						// 项目偏移到左边
						layer.Offset(-layer.Width, 0);

						// Only the first item laid out has Y of 0. It fixes a shared baseline so
						// text sits on the step. For example, Height 40, ArcRadius 4 and text 14
						// high give Y = 22, and later items keep that Y.
						if (layer.Y == 0)
							layer.Y = Height - _arcRadius - layer.Height;

						// 绘制鼠标位置亮条
						//
						if (i == _highlightedIndex || i == _selectedIndex)
						{
							SmoothingMode oldSmoothingMode = g.SmoothingMode;

							g.SmoothingMode = SmoothingMode.AntiAlias;

							using (GraphicsPath path = new GraphicsPath())
							{
								Color bgColor;
								int bgOffset;

								// The hovered tab is filled 20 darker than BackColor and stops 1
								// px higher. The selected tab uses BackColor and reaches the step
								// line.
								if (i == _highlightedIndex)
								{
									bgOffset = 1;
									bgColor = AdjustColor(BackColor, -20);
								}
								else
								{
									bgOffset = 0;
									bgColor = BackColor;
								}

								// The radius is the tab's height measured from 2 px above the text
								// down to its bottom. With Y 22, Height 40 and ArcRadius 4, a
								// selected tab gets 40 - 4 - 0 - 20 = 14, so its left side is a
								// quarter circle of that radius.
								int radius = Height - _arcRadius - bgOffset - (layer.Y - 2);

								// 左上角弧
								//
								path.AddArc(layer.X - _margin - 2,
									layer.Y - 2,
									radius << 1,
									radius << 1,
									180, 
									90);

								// 右上角弧
								//
								path.AddArc(layer.Right + 4 - 10,
									layer.Y - 2,
									10,
									10,
									-90, 
									90);

								path.AddLine(layer.Right + 4, layer.Y - 2 + 10, layer.Right + 4, Height - _arcRadius - bgOffset);

								using (SolidBrush outlineBrush = new SolidBrush(bgColor))
								{
									g.FillPath(outlineBrush, path);
								}

								// With an outline, the selected tab draws a baseline from
								// LeftWidth to the tab, then the tab's own edge, then a line on to
								// the right edge, so the tab looks open into the area below.
								if (_tabHeaderOutline && i == _selectedIndex)
								{
									using (Pen pen = new Pen(_tabHeaderOutlineColor))
									{
										int y = Height - _arcRadius - bgOffset;

										g.DrawLine(pen, _leftWidth, y, layer.Left - _margin - 2, y);
										g.DrawPath(pen, path);
										g.DrawLine(pen, layer.Right + 4, y, this.Right - 1, y);
									}
								}
							}

							g.SmoothingMode = oldSmoothingMode;
						}

						// 没选中的情况，其底边与最下面齐平
						if (_tabHeaderOutline && _selectedIndex < 0)
						{
							// With no selection, one full-width baseline is drawn at the step.
							using (Pen pen = new Pen(_tabHeaderOutlineColor))
							{
								int y = Height - _arcRadius;

								g.DrawLine(pen, _leftWidth, y, this.Right - 1, y);
							}
						}

						// 绘制文本
						//
						using (SolidBrush brush = new SolidBrush(ForeColor))
						{
							g.DrawString(text, Font, brush, layer, StringFormat.GenericDefault);
						}

						// Stored bounds are what OnMouseMove hit-tests.
						_items[i].Bounds = layer;

						layer.Offset(-16, 0);
					}
				}
			}
			catch (Exception ex)
			{
				throw new Exception("malac", ex);
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			// 记录更新之前的值，以便比较
			int oldIndex = _highlightedIndex;

			try
			{
				if (_items != null)
				{
					for (int i = 0; i < _items.Count; i++)
					{
						// 不要影响到已经选中的那个亮条
						if (i != _selectedIndex)
						{
							// The first item that contains the point wins, and return skips the
							// reset below; the finally block still runs.
							if (_items[i].Bounds.Contains(e.X, e.Y))
							{
								_highlightedIndex = i;
								return;
							}
						}
					}

					// 没有鼠标所在的项
					_highlightedIndex = -1;
				}
			}
			finally
			{
				// A repaint is needed whenever a highlight was shown before or is shown now, which
				// covers hovering in, moving between items and leaving them.
				if (oldIndex >= 0 || _highlightedIndex >= 0)
				{
					// 需要刷新样式
					Invalidate();
				}
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);

			if (_highlightedIndex >= 0)
			{
				_highlightedIndex = -1;

				// 需要刷新样式
				Invalidate();
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			if (e.Button == MouseButtons.Left)
			{
				if (_highlightedIndex >= 0 && _highlightedIndex < _items.Count)
				{
					int tmp = _highlightedIndex;

					// The highlight is cleared before the selection changes, so the repaint that
					// SelectedIndex triggers shows the item as selected only.
					_highlightedIndex = -1;

					SelectedIndex = tmp;
				}
			}
		}
		#endregion

		private Color AdjustColor(Color c, int a)
		{
			// Adds a to each RGB channel and clamps it to 0..255; the result is opaque. For
			// example, (10, 100, 200) with -20 gives (0, 80, 180).
			if (a < 0)
				return Color.FromArgb(Math.Max(0, c.R + a), Math.Max(0, c.G + a), Math.Max(0, c.B + a));
			else if (a > 0)
				return Color.FromArgb(Math.Min(255, c.R + a), Math.Min(255, c.G + a), Math.Min(255, c.B + a));

			return c;
		}
	}

	/// <summary>
	/// Lets the designer write HeaderItem instances into generated code.
	/// </summary>
	internal class HeaderItemConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
		{
			if (destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				// 允许被转换为实例描述符
				return true;
			}

			return base.CanConvertTo(context, destType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo info, object value, Type destType)
		{
			// The descriptor names the parameterless HeaderItem constructor and marks itself
			// incomplete, so the designer serializer follows the constructor call with property
			// assignments.
			if (destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				// 返回值是默认构造函数的实例描述符
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof(HeaderItem).GetConstructor(Type.EmptyTypes), null, false);
			}

			return base.ConvertTo(context, info, value, destType);
		}
	}
}
