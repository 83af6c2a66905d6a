/*
 * Draws a horizontal strip of text items and opens an item's context menu just below the strip
 * when the item is left-clicked. Painting lays the items out left to right from x = 0, measures
 * any item whose stored width is negative, and writes the result back onto the item. The mouse
 * handlers walk those same widths to find the item under the cursor. The highlighted index is
 * shared by painting and mouse handling, and both gradient brushes are built lazily on the first
 * paint and afterwards only recoloured by the colour setters.
 */
using System.Windows.Forms;
using System.Drawing;
using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;

namespace Nornenia.UI
{
	public class MenuStrip : Control
	{
		/// <summary>
		/// Padding added on each side of an item's measured text, so an item is 24 pixels wider
		/// than its text.
		/// </summary>
		private const int Spacing = 12;

		private Container components = null;
		private MenuStripItemCollection _items;
		private LinearGradientBrush _normalBrush;
		private LinearGradientBrush _highlightBrush;
		private Color _normalColor1 = Color.FromArgb(232, 228, 220);
		private Color _normalColor2 = Color.FromArgb(212, 208, 200);
		private Color _highlightColor1 = Color.FromArgb(138, 159, 188);
		private Color _highlightColor2 = Color.FromArgb(108, 129, 158);
		/// <summary>
		/// Index of the item under the mouse, or -1 for none; it decides which item is painted with
		/// the highlight brush and which item's menu a click opens.
		/// </summary>
		private int _highlightedIndex = -1;
		private StringFormat _stringFormat;
		/// <summary>
		/// True only while OnMouseDown is showing a menu, so OnMouseLeave keeps the highlight when
		/// the popup takes the mouse away.
		/// </summary>
		private bool _menuActive;

		public MenuStrip()
		{
			InitializeComponent();
			SetStyle(
				ControlStyles.UserPaint | 
				ControlStyles.ResizeRedraw | 
				ControlStyles.AllPaintingInWmPaint | 
				ControlStyles.DoubleBuffer,
				true
				);
			_items = new MenuStripItemCollection(this);
			// The typographic format is copied and then centred both ways inside each item
			// rectangle; NoClip lets glyphs draw past the rectangle's edge.
			_stringFormat = new StringFormat(StringFormat.GenericTypographic);
			_stringFormat.Alignment = StringAlignment.Center;
			_stringFormat.LineAlignment = StringAlignment.Center;
			_stringFormat.FormatFlags |= StringFormatFlags.NoClip;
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
				if(_normalBrush != null)
					_normalBrush.Dispose();
				if(_highlightBrush != null)
					_highlightBrush.Dispose();
				if(_stringFormat != null)
					_stringFormat.Dispose();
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
        }
		#endregion

		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Content)]
		public MenuStripItemCollection Items
		{
			get { return _items; }
		}

		[DefaultValue(typeof(Color), "232, 228, 220")]
		public Color NormalColor1
		{
			get { return _normalColor1; }
			set 
			{ 
				if(_normalColor1 != value)
				{
					_normalColor1 = value;
					// Before the first paint no brush exists yet, so the colour is only stored
					// here and is picked up when OnPaint creates the brush.
					if(_normalBrush != null)
					{
						_normalBrush.LinearColors = new Color[2] { _normalColor1, _normalColor2 };
						Invalidate();
					}
				}
			}
		}
		
		[DefaultValue(typeof(Color), "212, 208, 200")]
		public Color NormalColor2
		{
			get { return _normalColor2; }
			set 
			{ 
				if(_normalColor2 != value)
				{
					_normalColor2 = value;
					if(_normalBrush != null)
					{
						_normalBrush.LinearColors = new Color[2] { _normalColor1, _normalColor2 };
						Invalidate();
					}
				}
			}
		}

		[DefaultValue(typeof(Color), "138, 159, 188")]
		public Color HighlightColor1
		{
			get { return _highlightColor1; }
			set 
			{ 
				if(_highlightColor1 != value)
				{
					_highlightColor1 = value;
					if(_highlightBrush != null)
					{
						_highlightBrush.LinearColors = new Color[2] { _highlightColor1, _highlightColor2 };
						Invalidate();
					}
				}
			}
		}
		
		[DefaultValue(typeof(Color), "108, 129, 158")]
		public Color HighlightColor2
		{
			get { return _highlightColor2; }
			set 
			{ 
				if(_highlightColor2 != value)
				{
					_highlightColor2 = value;
					if(_highlightBrush != null)
					{
						_highlightBrush.LinearColors = new Color[2] { _highlightColor1, _highlightColor2 };
						Invalidate();
					}
				}
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint (e);

			Graphics g = e.Graphics;

			Rectangle rc = ClientRectangle;
			
			// The two brushes are created together from the client rectangle at the moment of the
			// first paint and are reused after that.
			if(_normalBrush == null && _highlightBrush == null)
			{
				Blend blend = new Blend();
				// With factors 0, 1, 1, 0.5 at positions 0, 0.3, 0.7 and 1, the top edge is pure
				// colour 1, the band from 30% to 70% of the height is pure colour 2, and the
				// bottom edge is halfway between the two.
				blend.Positions = new float[] { 0, 0.3f, 0.7f, 1 };
				blend.Factors = new float[] { 0, 1, 1, 0.5f };
				_normalBrush = new LinearGradientBrush(rc, _normalColor1, _normalColor2, LinearGradientMode.Vertical);
				_normalBrush.Blend = blend;
				_highlightBrush = new LinearGradientBrush(rc, _highlightColor1, _highlightColor2, LinearGradientMode.Vertical);
				_highlightBrush.Blend = blend;
			}

			g.FillRectangle(_normalBrush, rc);

			for(int i = 0; i < _items.Count; i++)
			{
				string text = _items[i].Text;
				int width = _items[i].Width;
				if(width < 0)
				{
					// The width is measured only once and cached on the item, and the Text setter
					// resets it to -1; for example, text 50 pixels wide gives a width of 74.
					width = Utils.MeasureTextWidth(g, Font, text) + Spacing * 2;
					_items[i].Width = width;
				}
				// Only the width and X of rc change per item, so each item spans the full client
				// height and starts where the previous item ended.
				rc.Width = width;
				if(i == _highlightedIndex)
				{
					g.FillRectangle(_highlightBrush, rc);
					g.DrawString(text, Font, SystemBrushes.HighlightText, rc, _stringFormat);
				}
				else
				{
					g.DrawString(text, Font, SystemBrushes.ControlText, rc, _stringFormat);
				}
				rc.X += width;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove (e);

			int x = 0;
			int mx = e.X;
			for(int i = 0; i < _items.Count; i++)
			{
				// Both comparisons are strict, so boundary pixels match no item; with widths 74
				// and 60, mx = 30 highlights item 0, while mx = 74 fails both items and falls
				// through to clear the highlight.
				if(mx > x && mx < x + _items[i].Width)
				{
					if(_highlightedIndex != i)
					{
						_highlightedIndex = i;
						Invalidate();
					}
					return;
				}
				x += _items[i].Width;
			}
			if(_highlightedIndex >= 0)
			{
				_highlightedIndex = -1;
				Invalidate();
			}
		}

		protected override void OnMouseLeave(EventArgs e)
		{
			base.OnMouseLeave (e);

			if(!_menuActive)
			{
				if(_highlightedIndex >= 0)
				{
					_highlightedIndex = -1;
					Invalidate();
				}
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown (e);

			// The range check guards against an index left over after items were removed from the
			// collection.
			if(e.Button == MouseButtons.Left && _highlightedIndex >= 0 && _highlightedIndex < _items.Count)
			{
				MenuStripItem item = _items[_highlightedIndex];
				if(item.Menu != null)
				{
					// The menu's x position is the sum of the preceding widths, the same layout
					// OnPaint uses, so the menu opens under the item's left edge at the bottom of
					// the strip.
					int x = 0;
					for(int i = 0; i < _highlightedIndex; i++)
						x += _items[i].Width;
					_menuActive = true;
					item.Menu.Show(this, new Point(x, this.ClientRectangle.Bottom));
					_menuActive = false;
				}
			}
		}
	}

	[TypeConverter(typeof(MenuStripItemConverter))]
	public class MenuStripItem
	{
		private string _text;
		private ContextMenu _menu;
		/// <summary>
		/// -1 marks an item that has not been measured yet; OnPaint fills in the real width.
		/// </summary>
		private int _width = -1;

		public MenuStripItem()
		{
		}

		public MenuStripItem(string text, ContextMenu menu)
		{
			_text = text;
			_menu = menu;
		}

		public ContextMenu Menu
		{
			get { return _menu; }
			set { _menu = value; }
		}

		public string Text
		{
			get { return _text; }
			set 
			{ 
				if(_text != value)
				{
					_text = value; 
					_width = -1; // force remeasure
				}
			}
		}

		internal int Width
		{
			get { return _width; }
			set { _width = value; }
		}
	}

	/// <summary>
	/// Makes the designer serialize each item as a call to the parameterless constructor; passing
	/// false for isComplete makes the designer also write out the property assignments.
	/// </summary>
	internal class MenuStripItemConverter : ExpandableObjectConverter
	{
		public override bool CanConvertTo(ITypeDescriptorContext context, Type destType)
		{
			if(destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
				return true;
			return base.CanConvertTo (context, destType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo info, object value, Type destType)
		{
			if(destType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
			{
				return new System.ComponentModel.Design.Serialization.InstanceDescriptor(typeof(MenuStripItem).GetConstructor(new Type[0]), null, false);
			}
			return base.ConvertTo (context, info, value, destType);
		}
	}
}
