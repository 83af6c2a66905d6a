/*
 * Adds an ImageIndex property to menu items and owner-draws them with an image, a gradient
 * background and a rounded selection highlight. Setting an index stores it in _componentTable and,
 * the first time for an item, switches that item to owner draw and hooks the measure and draw
 * handlers. Measuring sums item heights per parent menu in _menuTable. The first unselected draw
 * in a menu replaces that sum with a gradient brush sized to the whole menu; later draws reuse the
 * brush and Dispose releases it. ImageIndexEditor finds the MenuExtender on the design surface to
 * show and pick images from its ImageSet.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Windows.Forms.ComponentModel;
using System.Windows.Forms.ComponentModel.Com2Interop;

namespace Nornenia.UI
{
	/// <summary>
	/// MenuExtender.
	/// </summary>
	[ProvideProperty("ImageIndex", typeof(MenuItem))]
	public class MenuExtender : System.ComponentModel.Component, System.ComponentModel.IExtenderProvider
	{
		private const int _reservedPixels = 8;
		private const int _shortcutMinDistance = 32;
		/// <summary>
		/// Maps each extended menu item to its stored image index.
		/// </summary>
		private Hashtable _componentTable;
		private ImageSet _imageSet;
		private Font _menuFont;
		/// <summary>
		/// Keyed by parent menu. The value is the summed item height as an int while items are
		/// measured, then the background gradient brush built from that sum.
		/// </summary>
		private Hashtable _menuTable;
		private Pen _outlinePen;
		/// <summary>
		/// The factors at 0, 0.3, 0.7 and 1 of the height bend the selection gradient so that most
		/// of its change happens in the middle, ending at half of the end colour.
		/// </summary>
		private Blend _blend;

		public MenuExtender(System.ComponentModel.IContainer container) : this()
		{
			container.Add(this);
		}

		public MenuExtender()
		{
			_componentTable = new Hashtable();
			_menuTable = new Hashtable();
			_blend = new Blend();
			_blend.Positions = new float[] { 0, 0.3f, 0.7f, 1 };
			_blend.Factors = new float[] { 0.0f, 0.2f, 0.8f, 0.5f };
			_outlinePen = new Pen(Color.FromArgb(98, 119, 148));
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Only entries already replaced by brushes are IDisposable, so int height totals
				// are skipped.
				foreach (object item in _menuTable.Values)
				{
					if (item is IDisposable)
						((IDisposable)item).Dispose();
				}

				if (_outlinePen != null)
					_outlinePen.Dispose();
			}

			base.Dispose(disposing);
		}

		[Category("Menu Extender")]
		[Description("The image index associated with the menu item.")]
		[DefaultValue("(none)")]
		[TypeConverter(typeof(IndexConverter))]
		[Editor(typeof(ImageIndexEditor), typeof(UITypeEditor))]
		public int GetImageIndex(System.ComponentModel.Component component)
		{
			// Missing entries and values below -1 both read as -1, meaning no image.
			object index = _componentTable[component];
			if (index != null)
			{
				return Math.Max(Convert.ToInt32(index), -1);
			}
            return -1;
        }

		public void SetImageIndex(System.ComponentModel.Component component, int indexValue)
		{
            // Handlers are hooked only on the first call for a component, so repeated sets do not
            // attach them twice. The cast throws InvalidCastException for anything that is not a
            // MenuItem.
            if (!_componentTable.Contains(component))
            {
			    MenuItem imageIndexObj = (MenuItem) component;
			    imageIndexObj.MeasureItem += new MeasureItemEventHandler(OnMeasureItem);
			    imageIndexObj.DrawItem += new DrawItemEventHandler(OnDrawItem);
			    imageIndexObj.OwnerDraw = true;
			}
			_componentTable[component] = Math.Max(indexValue, -1);
		}

        // IExtenderProvider interface.
        public bool CanExtend(object component) 
        {
			// Only menu items not placed directly on a MainMenu bar are extended, so top-level bar
			// entries keep system drawing.
			MenuItem item = component as MenuItem;
            return (item != null) && !(item.Parent as MainMenu != null);
        }

		[Description("The ImageSet containing images for menu items.")]
		[DefaultValue(null)]
		public ImageSet ImageSet
		{
			get
			{
				return _imageSet;
			}
			set
			{
				_imageSet = value;
			}
		}

		[Description("Font used for menu items or null to use default menu font.")]
		[DefaultValue(null)]
		public Font MenuFont
		{
			get
			{
				if (_menuFont != null) 
					return (_menuFont);

				return (SystemInformation.MenuFont);
			}
			set
			{
				_menuFont = value;
			}
		}

		private Size ImageSize
		{
			get
			{
				// Without an ImageSet, layout still reserves room for a system small icon.
				if (_imageSet == null)
					return SystemInformation.SmallIconSize;

				return _imageSet.ImageSize;
			}
		}

		private int GetMenuImageIndex(System.ComponentModel.Component component)
		{
			// Returning -1 when there is no ImageSet lets OnDrawItem read _imageSet.Images only
			// for non-negative indexes.
			if (_imageSet == null)
				return -1;

			object index = _componentTable[component];
			if (index != null)
			{
				return Convert.ToInt32(index);
			}

            return -1;
        }

		private void OnMeasureItem(object sender, MeasureItemEventArgs e)
		{
			MenuItem item = sender as MenuItem;
			if (item != null)
			{
				if (IsSeparator(item))
				{
					// A separator is half the image height tall, for example 8 pixels for 16-pixel
					// images.
					e.ItemHeight = ImageSize.Height >> 1;
				}
				else
				{
					string itemName = item.Text;
					// The shortcut text is measured together with the item text and adds a
					// 32-pixel gap here and 12 more pixels below.
					if (HasShortcut(item))
					{
						itemName += item.Shortcut.ToString();
						e.ItemWidth += _shortcutMinDistance;
					}

					e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
					Size textMetrics = Utils.MeasureText(e.Graphics, MenuFont, itemName);
					// Height is the larger of the text height and the image height plus 8. Width
					// adds two image widths, 16 reserved pixels and 8 more: 60-pixel text with
					// 16-pixel images adds 60+32+16+8 = 116 to the incoming width.
					e.ItemHeight = Math.Max(textMetrics.Height, ImageSize.Height + _reservedPixels);
					e.ItemWidth += textMetrics.Width + (ImageSize.Width << 1) + (_reservedPixels << 1) + 8;

					if (HasShortcut(item))
						e.ItemWidth += 12;
				}

				// Heights are summed per parent only while the stored value is still an int. Once
				// OnDrawItem has replaced it with a brush, further measures leave it alone.
				object menu = item.Parent;
				object total = _menuTable[menu];
				if (total == null)
					_menuTable[menu] = e.ItemHeight;
				else if (total is int)
					_menuTable[menu] = (int) total + e.ItemHeight;
			}
		}

		private Color AdjustColor(Color c, int a)
		{
			if (a < 0)
				return Color.FromArgb(Math.Max(0, c.R + a), Math.Max(0, c.G + a), Math.Max(0, c.B + a));
			else if (a > 0)
				return Color.FromArgb(Math.Min(255, c.R + a), Math.Min(255, c.G + a), Math.Min(255, c.B + a));
			return c;
		}

		private void OnDrawItem(object sender, DrawItemEventArgs e)
		{
			MenuItem item = sender as MenuItem;
			Rectangle bounds = e.Bounds;
			Graphics g = e.Graphics;

			g.SmoothingMode = SmoothingMode.HighQuality;

			if (item != null)
			{
				int imageIndex = GetMenuImageIndex(item);
				bool selected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
				if (item.Enabled && selected == true)
				{
					// Enabled selected items get a vertical gradient in a rounded rectangle inset
					// 2 pixels at the sides and 1 at the top and bottom, with a corner diameter of
					// 10.
					using (LinearGradientBrush lb = new LinearGradientBrush(bounds, Color.FromArgb(138, 159, 188), Color.FromArgb(108, 129, 158), LinearGradientMode.Vertical))
					{
						lb.Blend = _blend;
						using (GraphicsPath path = new GraphicsPath())
						{
							Rectangle r = new Rectangle(bounds.X + 2, bounds.Y + 1, bounds.Width - 4, bounds.Height - 2);
							int cornerDiameter = 5 << 1;
							path.AddArc(r.X, r.Y, cornerDiameter, cornerDiameter, 180, 90);
							path.AddArc(r.Right - cornerDiameter - 1, r.Y, cornerDiameter, cornerDiameter, 270, 90);
							path.AddArc(r.Right - cornerDiameter - 1, r.Bottom - cornerDiameter, cornerDiameter, cornerDiameter, 0, 90);
							path.AddArc(r.X, r.Bottom - cornerDiameter, cornerDiameter, cornerDiameter, 90, 90);
							path.CloseFigure();

							g.FillPath(lb, path);
							g.DrawPath(_outlinePen, path);
						}
					}
				}
				else
				{
					object menu = item.Parent;
					object total = _menuTable[menu];
					LinearGradientBrush lb = null;
					// The first unselected draw in a menu turns the summed height into a diagonal
					// brush that covers the whole menu plus one pixel on each side. This makes the
					// gradient run across all items instead of restarting in each one. The brush
					// is stored back for reuse.
					if (total is int)
					{
						lb = new LinearGradientBrush(new Rectangle(-1, -1, bounds.Width + 2, (int) total + 2), Color.LightGray, Color.White, LinearGradientMode.ForwardDiagonal);
						_menuTable[menu] = lb;
					}
					else
						lb = (LinearGradientBrush) total;

					// Filling one pixel taller above and below covers the gaps between items. The
					// bounds are restored afterwards because the layout below uses them.
					bounds.Inflate(0, 1);
					g.FillRectangle(lb, bounds);
					bounds.Inflate(0, -1);
				}

				// The image cell sits 8 pixels in from the left and 4 pixels down from the top of
				// the item.
				Rectangle imageRect = new Rectangle(bounds.X + _reservedPixels, bounds.Y + 4, ImageSize.Width, ImageSize.Height);
                // A checked item shows a check mark or radio dot in place of its image, centred on
                // the image column: bounds.X of 0 and 16-pixel images give x = 0+8+8-1 = 15.
                if (item.Checked)
				{
					int x = imageRect.X + (ImageSize.Width >> 1) - 1;
					int y = bounds.Y + (bounds.Height >> 1);
					if (item.RadioCheck)
					{
						Rectangle dot = new Rectangle (x, y - 2, 4, 4);
						g.FillEllipse(selected ? SystemBrushes.HighlightText : SystemBrushes.ControlText, dot);
						g.DrawEllipse(selected ? SystemPens.HighlightText : SystemPens.ControlText, dot);
					}
					else
					{
						using (Pen pen = new Pen(selected ? SystemBrushes.HighlightText : SystemBrushes.ControlText, 2.0F))
						{
							Point[] points = new Point[] 
								{
									new Point(x - 3, y),
									new Point(x, y + 3),
									new Point(x + 6, y - 3)
								};
							g.DrawLines(pen, points);
						}
					}
				}
				else if (imageIndex >= 0 && imageIndex < _imageSet.Images.Count)
				{
					if (!item.Enabled)
						ControlPaint.DrawImageDisabled(g, _imageSet[imageIndex], imageRect.X, imageRect.Y, SystemColors.Menu);
					else
						g.DrawImage(_imageSet[imageIndex], imageRect);
				}

				// The text area starts 12 pixels after the image cell and ends one image width
				// plus 8 pixels before the right edge. With bounds from 0 to 200 and 16-pixel
				// images, it runs from 36 to 176.
				imageRect.X = imageRect.X + ImageSize.Width + _reservedPixels + 4;
				imageRect.Y = bounds.Y + 1;
				imageRect.Width = bounds.Right - imageRect.X - _reservedPixels - ImageSize.Width;
				imageRect.Height = bounds.Height - 2;

				if (IsSeparator(item))
				{
					// The separator is a horizontal line through the item's vertical middle, inset
					// half an image width from each side.
					g.DrawLine(SystemPens.ControlDark, bounds.X + (ImageSize.Width >> 1), bounds.Y + (bounds.Height >> 1), bounds.Right - (ImageSize.Width >> 1), bounds.Y + (bounds.Height >> 1));
				}
				else
				{
					using (StringFormat stringFormat = new StringFormat(StringFormat.GenericTypographic))
					{
						stringFormat.Alignment = StringAlignment.Near;
						stringFormat.LineAlignment = StringAlignment.Center;
						g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
						if (item.Enabled)
							g.DrawString(item.Text, MenuFont, selected ? SystemBrushes.HighlightText : SystemBrushes.ControlText, imageRect, stringFormat);
						else
							g.DrawString(item.Text, MenuFont, SystemBrushes.FromSystemColor(SystemColors.GrayText), imageRect, stringFormat);

						// Get shortcuts
						if (HasShortcut(item))
						{
							// The shortcut is drawn right-aligned in the same rectangle, named by
							// the Keys converter under the invariant culture.
							stringFormat.Alignment = StringAlignment.Far;
							string text = TypeDescriptor.GetConverter(typeof(Keys)).ConvertToString(null, CultureInfo.InvariantCulture, (Keys)item.Shortcut);
							if (item.Enabled)
								g.DrawString(text, MenuFont, selected ? SystemBrushes.HighlightText : SystemBrushes.ControlText, imageRect, stringFormat);
							else
								g.DrawString(text, MenuFont, SystemBrushes.FromSystemColor(SystemColors.GrayText), imageRect, stringFormat);
						}
					}
				}
			}
		}

		private bool HasShortcut(MenuItem item)
		{
			return (item.ShowShortcut && item.Shortcut != Shortcut.None);
		}

		private bool IsSeparator(MenuItem item)
		{
			// An item counts as a separator only when its text is exactly a hyphen.
			return (item.Text == "-");
		}
	}

	/// <summary>
	/// Design-time drop-down editor for ImageIndex. It paints a thumbnail of the current image and
	/// lets the user pick a new one from the extender's ImageSet.
	/// </summary>
	internal class ImageIndexEditor : UITypeEditor
	{
		public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
		{
			// can't edit unless we have a valid context
			if ((context != null) && (context.Instance != null))
				return UITypeEditorEditStyle.DropDown;

			return base.GetEditStyle(context);
		}

		public override bool GetPaintValueSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override void PaintValue(PaintValueEventArgs pe)
		{
			// we can always paint as all we do is paint a single image
			// in the paint rectangle
			// 
			if (pe.Context.Instance != null)
			{
				int index = -1;
				if (pe.Value != null) 
				{
					try 
					{
						// A value that cannot be converted paints nothing.
						index = Convert.ToInt32(pe.Value);
					}
					catch 
					{
						index = -1;
					}
				}
				if (index >= 0)
				{
					ImageSet imgs = null;
					System.ComponentModel.Component instance = (System.ComponentModel.Component)pe.Context.Instance;
					IExtenderListService svr = (IExtenderListService)instance.Site.GetService(typeof(IExtenderListService));

					if (svr != null)
					{
						System.ComponentModel.IExtenderProvider[] providers = svr.GetExtenderProviders();

						// The first provider whose exact type is MenuExtender supplies the
						// ImageSet; this comparison does not match subclasses.
						for (int y = 0; y < providers.Length; y++) 
						{
							if (providers[y].GetType().Equals(typeof(MenuExtender))) 
							{
								MenuExtender eri = (MenuExtender)providers[y];
								imgs = eri.ImageSet;
								break;
							}
						}
					}

					// A thumbnail is drawn only when the index falls within the set.
					if ((imgs != null) && (imgs.Images.Count > 0) && (index < imgs.Images.Count))
						pe.Graphics.DrawImage(imgs.Images[index], pe.Bounds);
				}
			}
		}

		public override object EditValue(ITypeDescriptorContext context,
			System.IServiceProvider provider, object value)
		{
			// if we have no context, we can't do any editing, so return null
			// 
			if (context != null)
			{
				// get the edit service
				IWindowsFormsEditorService edSvc = 
					(IWindowsFormsEditorService)provider.GetService(typeof(IWindowsFormsEditorService));

				if (edSvc != null) 
				{
					// try to get the ImageSet
					ImageSet imgs = null;
					System.ComponentModel.Component instance =
						(System.ComponentModel.Component)context.Instance;
					IExtenderListService svr = (IExtenderListService)instance.Site.GetService(typeof(IExtenderListService));
						
					if (svr != null)  
					{
						System.ComponentModel.IExtenderProvider[] providers = svr.GetExtenderProviders();

						for (int y = 0; y < providers.Length; y++)  
						{
							if (providers[y].GetType().Equals(typeof(MenuExtender))) 
							{
								MenuExtender eri = (MenuExtender)providers[y];
								imgs = eri.ImageSet;
								break;
							}
						}
					}

					// create the ImageSelector and show it..  when the user clicks one,
					// we'll set the return value
					int retValue = -1;
					// (int)value unboxes the current index so the selector can show it
					// preselected.
					using (ImageSelector isi = new ImageSelector(imgs, (int)value, edSvc)) 
					{
						// DropDownControl blocks until the drop-down closes, which ImageSelector's
						// click handler triggers.
						edSvc.DropDownControl(isi);
						if (isi.SelectedItems.Count > 0) 
						{
							try 
							{
								// Item text is the image index, so picking "(none)" fails the
								// conversion and yields -1.
								retValue = Convert.ToInt32(isi.SelectedItems[0].Text);
							} 
							catch 
							{
								retValue = -1;
							}
						}
					}
					return retValue;
				}
			}
  
			// fall through if for some reason we can't do any editing
			// 
			return null;
		}

		/// <summary>
		/// A list with one item per image, labelled with its index, followed by a trailing "(none)"
		/// entry.
		/// </summary>
		internal class ImageSelector : DListView
		{
			private IWindowsFormsEditorService _wfes;

			public ImageSelector(ImageSet images, int selectedIndex, IWindowsFormsEditorService wfes)
			{
				_wfes = wfes;
				BorderStyle = BorderStyle.None;
				CheckBoxes = false;
				this.Click += new EventHandler(ImageSelector_Click);
				if (images != null)
				{
					ImageSet = images;
					BeginUpdate();

					for (int i = 0; i < images.Images.Count; i++)
					{
						Items.Add(new DListViewItem(i.ToString(), i));
					}

					EndUpdate();
				}

				Items.Add(new DListViewItem("(none)"));

				// An out-of-range selection falls back to the last item, "(none)". With 3 images
				// the items are 0 to 3, so an index of -1 or 5 selects item 3.
				if (selectedIndex < 0 || selectedIndex >= Items.Count)
					selectedIndex = Items.Count - 1;

				Items[selectedIndex].Selected = true;
			}

			protected void ImageSelector_Click(object sender, EventArgs e)
			{
				// Closing the drop-down lets EditValue read the clicked selection.
				if (_wfes != null)
					_wfes.CloseDropDown();
			}
		}
	}
}
