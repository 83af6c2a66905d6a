/*
 * An owner-drawn, scrollable list control. Each row shows an optional check-box image, an optional
 * image-set image and the item's text, and mouse clicks and keys become selection changes and
 * check-click events. Items whose DListView property points here call the internal Item_*
 * handlers, which keep the selected-items collection and the focused item in step and raise
 * SelectedItemChanged. Row height and scroll extent are computed inside OnPaint only when
 * _updateScrollSize is set. Until a paint has run with items present, _itemHeight stays zero and
 * hit-testing finds nothing. BeginUpdate stops painting until EndUpdate, and Shift and Ctrl state
 * tracked from key events decides how a click changes the selection.
 */
namespace Nornenia.UI {
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Reflection;
	using System.IO;
	using System.Drawing.Drawing2D;

	/// <summary>
	/// A multipurpose, double-buffered, listview-like scrollable control.
	/// </summary>
	[DefaultEvent("SelectedItemChanged")]
	public class DListView : ScrollableControl {
		/// <summary>
		/// None replaces the selection, Single toggles one clicked item (Ctrl held), and Multi
		/// selects a range from the anchor to the clicked item (Shift held).
		/// </summary>
		private enum MultiselectType { None, Single, Multi }
		public delegate void ItemCheckClickEventHandler(object sender, DListViewItem item);
		/// <summary>
		/// Pixel gap placed between the check box, image and text, and added again as a right
		/// margin when computing scroll width.
		/// </summary>
		private const int _space = 1;

		private Container components;
		private DListViewItemCollection _items;
		private DListViewSelectedItemCollection _selectedItems;
		private ImageSet _imageSet;
		private StringFormat _stringFormat;
		private Font _boldFont;
		/// <summary>
		/// Assigned only in GetScrollSize, so it stays zero before the first paint with items;
		/// every reader guards against dividing by it.
		/// </summary>
		private int _itemHeight;
		private bool _updating;
		private bool _multiSelect;
		/// <summary>
		/// Starts true so that the first paint computes the scroll size and _itemHeight.
		/// </summary>
		private bool _updateScrollSize = true;
		/// <summary>
		/// Index 0 holds the unchecked image, 1 the indeterminate image and 2 the checked image,
		/// the same mapping OnPaint uses for CheckState.
		/// </summary>
		private Image[] _checkBoxImages = new Image[3];
		private bool _checkBoxes = true;
		private SortOrder _sortOrder;
		private bool _shiftHeld, _ctrlHeld;
		private DListViewItem _focusedItem;
		/// <summary>
		/// Anchor index for Shift range selection, captured in OnKeyDown when Shift first goes
		/// down.
		/// </summary>
		private int _multiselectOrigin;
		private int _verticalSpacing;
		private BorderStyle _borderStyle = BorderStyle.FixedSingle;

		#region Constructors and Destructors

		/// <summary>
		/// Creates a new DList control.
		/// </summary>
		public DListView() {
			this.InitializeComponent();
			this.SetStyle(ControlStyles.UserPaint |
				ControlStyles.ResizeRedraw |
				ControlStyles.Selectable |
				ControlStyles.AllPaintingInWmPaint |
				ControlStyles.DoubleBuffer, true);
			this.AutoScroll = true;
			this._items = new DListViewItemCollection(this);
			this._selectedItems = new DListViewSelectedItemCollection(this);
			// The bold font is always used for row height, so bold and regular rows are the same
			// height; the Font setter rebuilds it.
			this._boldFont = new Font(this.Font.FontFamily, this.Font.Size, FontStyle.Bold);
			this._stringFormat = new StringFormat(StringFormatFlags.NoWrap);
			this._stringFormat.Alignment = StringAlignment.Near;
			this._stringFormat.LineAlignment = StringAlignment.Center;
			Assembly _assembly = Assembly.GetAssembly(typeof(DListView));
			// Each embedded bitmap is loaded into the slot matching its check state.
			Stream _stream = _assembly.GetManifestResourceStream("Nornenia.UI.DListView.Images.unchecked.bmp");
			this._checkBoxImages[0] = Image.FromStream(_stream);
			_stream = _assembly.GetManifestResourceStream("Nornenia.UI.DListView.Images.indeterminate.bmp");
			this._checkBoxImages[1] = Image.FromStream(_stream);
			_stream = _assembly.GetManifestResourceStream("Nornenia.UI.DListView.Images.checked.bmp");
			this._checkBoxImages[2] = Image.FromStream(_stream);
		}

		/// <summary>
		/// Called by the .NET framework when the control is being disposed.
		/// </summary>
		/// <param name="disposing">True if the control is actively being disposed, false otherwise.</param>
		protected override void Dispose(bool disposing) {
			if(disposing) {
				if(this.components != null) {
					this.components.Dispose();
				}
				if(this._stringFormat != null) {
					this._stringFormat.Dispose();
					this._stringFormat = null;
				}
				if(this._boldFont != null) {
					this._boldFont.Dispose();
					this._boldFont = null;
				}
				// The check-box images are owned by the control and released with it.
				for(int i = 0; i < this._checkBoxImages.Length; ++i) {
					if(this._checkBoxImages[i] != null) {
						this._checkBoxImages[i].Dispose();
						this._checkBoxImages[i] = null;
					}
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// This function initializes the control.
		/// </summary>
		private void InitializeComponent() {
			this.components = new Container();
		}

		/// <summary>
		/// The space between items in the list.
		/// </summary>
		[Description("Space between items.")]
		[DefaultValue(0)]
		[Category("Appearance")]
		public int VerticalSpacing {
			get { return this._verticalSpacing; }
			set {
				if(this._verticalSpacing != value) {
					this._verticalSpacing = value;
					// Spacing is part of the row height, so the scroll size must be recomputed at
					// the next paint.
					this._updateScrollSize = true;
					this.Invalidate();
				}
			}
		}

		/// <summary>
		/// The broder style used when creating the control.
		/// </summary>
		[Category("Appearance")]
		[DefaultValue(BorderStyle.FixedSingle)]
		[Description("The border style")]
		public BorderStyle BorderStyle {
			get { return this._borderStyle; }
			set {
				if(this._borderStyle != value) {
					this._borderStyle = value;
					// The border comes from window styles in CreateParams, which are read only
					// when the handle is created, so the handle has to be rebuilt.
					this.RecreateHandle();
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// Gets the focused item.
		/// </summary>
		[Browsable(false)]
		public DListViewItem FocusedItem { get { return this._focusedItem; } }
		/// <summary>
		/// Allow multiple selections.
		/// </summary>
		public bool Multiselect {
			get { return this._multiSelect; }
			set { this._multiSelect = value; }
		}
		/// <summary>
		/// Gets the collection of items that belong to this list.
		/// </summary>
		[Browsable(false)]
		public DListViewItemCollection Items { get { return this._items; } }
		/// <summary>
		/// Gets the collection of selected items in this list.
		/// </summary>
		[Browsable(false)]
		public DListViewSelectedItemCollection SelectedItems { get { return this._selectedItems; } }
		/// <summary>
		/// Gets or sets the imageset used by this list.
		/// </summary>
		public ImageSet ImageSet {
			get { return this._imageSet; }
			set { this._imageSet = value; }
		}
		/// <summary>
		/// Gets or sets the text sortorder.
		/// </summary>
		public SortOrder SortOrder {
			get { return this._sortOrder; }
			set {
				if(this._sortOrder != value) {
					this._sortOrder = value;
					// Changing the order re-sorts the existing items at once; EndUpdate sorts
					// again after batch changes.
					this._items.Sort();
				}
			}
		}
		/// <summary>
		/// Determines whether check boxes are displayed and can be checked.
		/// </summary>
		public bool CheckBoxes {
			get { return this._checkBoxes; }
			set {
				if(this._checkBoxes != value) {
					this._checkBoxes = value;
					this._updateScrollSize = true;
					this.Invalidate();
				}
			}
		}
		/// <summary>
		/// Indicates whether update is being done.
		/// </summary>
		internal bool Updating { get { return this._updating; } }

		/// <summary>
		/// Shift takes precedence over Ctrl. When Multiselect is false the result is always None,
		/// whatever keys are held.
		/// </summary>
		private MultiselectType ActiveSelectionType {
			get {
				if(this._multiSelect) {
					if(this._shiftHeld) {
						return MultiselectType.Multi;
					}
					if(this._ctrlHeld) {
						return MultiselectType.Single;
					}
				}
				return MultiselectType.None;
			}
		}

		private int MultiselectOrigin {
			get {
				// Falls back to 0 when the stored anchor is out of range; for example, an anchor
				// of 7 after the list shrinks to 5 items gives 0.
				return this._multiselectOrigin < 0 || this._multiselectOrigin >= this._items.Count ? 0 : this._multiselectOrigin;
			}
		}

		private int TopItem {
			get {
				int _top = 0;
				if(this._itemHeight != 0) {
					// AutoScrollPosition.Y is zero or negative, hence Math.Abs. For example, Y =
					// -95 with 20-pixel rows gives row 4. With an empty list, the clamp below
					// yields -1.
					_top = Math.Abs(this.AutoScrollPosition.Y) / this._itemHeight;
					if(_top < 0) {
						_top = 0;
					} else if(_top >= this._items.Count) {
						_top = this._items.Count - 1;
					}
				}
				return _top;
			}
		}

		private int ItemsPerPage {
			get {
				// Counts only whole rows: a 100-pixel client area with 22-pixel rows gives 4.
				return this._itemHeight == 0 ? 0 : this.ClientRectangle.Height / this._itemHeight;
			}
		}

		private int BottomItem {
			// Clamped to the range 0 to Count-1, so it is 0 for an empty list.
			get { return Math.Max(0, Math.Min(this._items.Count - 1, this.TopItem + this.ItemsPerPage)); }
		}
		#endregion

		protected override CreateParams CreateParams {
			get {
				CreateParams cParams = base.CreateParams;
				// 0x800000 adds a plain border and 0x200 a sunken client edge; BorderStyle.None
				// adds neither.
				switch(this._borderStyle) {
					case BorderStyle.FixedSingle:
						cParams.Style |= 0x800000; // WS_BORDER
						break;
					case BorderStyle.Fixed3D:
						cParams.ExStyle |= 0x200; // WS_EX_CLIENTEDGE
						break;
				}
				return cParams;
			}
		}


		public override Font Font {
			get {
				return base.Font;
			}
			set {
				base.Font = value;
				// The old bold font is disposed before it is replaced. Bold height drives row
				// height, so the scroll size is flagged for recomputation.
				if(this._boldFont != null) {
					this._boldFont.Dispose();
				}
				this._boldFont = new Font(base.Font.FontFamily, base.Font.Size, FontStyle.Bold);
				this._updateScrollSize = true;
				this.Invalidate();
			}
		}

		protected override void OnLostFocus(EventArgs e) {
			// Selected rows are drawn with different brushes depending on Focused, so a focus
			// change needs a repaint only when something is selected.
			if(this.SelectedItems.Count > 0) {
				this.Invalidate();
			}
			base.OnLostFocus (e);
		}

		protected override void OnGotFocus(EventArgs e) {
			if(this.SelectedItems.Count > 0) {
				this.Invalidate();
			}
			base.OnGotFocus (e);
		}

		#region Item Event-handlers

		/// <summary>
		/// Called from DListViewItem.Selected after the flag has changed. Selecting an item in None
		/// mode first empties the selected collection, then adds the item and makes it focused.
		/// Deselecting removes it and clears the focus. SelectedItemChanged fires in every case.
		/// </summary>
		internal void Item_SelectedChanged(DListViewItem item) {
			if(item != null) {
				if(item.Selected) {
					if(this.ActiveSelectionType == MultiselectType.None) {
						this._selectedItems.Clear();
					}
					this._selectedItems.Add(item);
					this._focusedItem = item;
				} else {
					int _index = this._selectedItems.IndexOf(item);
					if(_index >= 0) {
						this._selectedItems.RemoveAt(_index);
					}
					this._focusedItem = null;
				}
			}
			this.OnSelectedItemChanged();
		}

		/// <summary>
		/// Text and Bold changes pass true because they change row width; other changes only
		/// repaint. The flag is only ever set here, so a pending recompute is never lost.
		/// </summary>
		internal void Item_RequestRedraw(bool updateScroll) {
			if(updateScroll) {
				this._updateScrollSize = updateScroll;
			}
			this.Invalidate();
		}

		/// <summary>
		/// Only a selected item needs bookkeeping, and only then is SelectedItemChanged raised.
		/// </summary>
		internal void Item_Remove(DListViewItem item) {
			int _index = this._selectedItems.IndexOf(item);
			if(_index >= 0) {
				if(this._focusedItem != null && object.ReferenceEquals(item, this._focusedItem)) {
					this._focusedItem = null;
				}
				this._selectedItems.RemoveAt(_index);
				this.OnSelectedItemChanged();
			}
		}

		/// <summary>
		/// Raises SelectedItemChanged only if there was a selection to clear.
		/// </summary>
		internal void Item_Clear() {
			if(this._selectedItems.Count > 0) {
				this._selectedItems.Clear();
				this._focusedItem = null;
				this.OnSelectedItemChanged();
			}
		}
		#endregion

		#region Events

		/// <summary>
		/// This event will fire whenever the selection has changed.
		/// </summary>
		public event EventHandler SelectedItemChanged;
		/// <summary>
		/// Fires SelectedItemChanged.
		/// </summary>
		protected void OnSelectedItemChanged() {
			// Invalidates before raising the event so that the repaint shows the new selection.
			this.Invalidate();
			if(this.SelectedItemChanged != null) {
				this.SelectedItemChanged(this, EventArgs.Empty);
			}
		}
		/// <summary>
		/// This event will fire whenever a checkbox has been clicked.
		/// </summary>
		public event ItemCheckClickEventHandler ItemCheckClick;
		/// <summary>
		/// Fires ItemCheckClick.
		/// </summary>
		protected void OnItemCheckClick(DListViewItem item) {
			this.Invalidate();
			if(this.ItemCheckClick != null) {
				this.ItemCheckClick(this, item);
			}
		}
		#endregion

		/// <summary>
		/// Raises the MouseDown event if any.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnMouseDown(MouseEventArgs e) {
			// Focus() lets the later key handling and Focused-dependent highlight apply.
			base.OnMouseDown(e);
			this.Focus();
			int _index = this.GetItemAt(e.X, e.Y);
			if(_index != -1) {
				DListViewItem _item = this._items[_index];
				Rectangle _itemRect = this.GetItemRect(_index);
				// Uses the same x = 2 and vertical centring as OnPaint: a 22-pixel row with a
				// 13-pixel image gives an offset of 4.
				Rectangle _checkRect = this._checkBoxes ? new Rectangle(new Point(2, _itemRect.Y + (this._itemHeight - this._checkBoxImages[0].Height) / 2), this._checkBoxImages[0].Size) : Rectangle.Empty;
				if(this._checkBoxes && _checkRect.Contains(e.X, e.Y)) {
					this.OnItemCheckClick(_item);
				} else if(e.X > _checkRect.Right + _space) {
					using(Graphics _g = this.CreateGraphics()) {
						int X = _checkRect.Right + _space;
						// The image width counts only for a valid image index, matching what
						// OnPaint draws.
						if(this._imageSet != null && _item.ImageIndex >= 0 && _item.ImageIndex < this._imageSet.Images.Count) {
							X += this._imageSet[_item.ImageIndex].Width + _space;
						}
						// Only clicks that land on the measured text count as item clicks; clicks
						// further right fall to the else branch.
						if(e.X < X + Utils.MeasureTextWidth(_g, _item.Bold ? this._boldFont : this.Font, _item.Text)) {
							switch(this.ActiveSelectionType) {
								case MultiselectType.Single:
									_item.Selected = !_item.Selected;
									break;
								case MultiselectType.Multi:
									// The collection is emptied and every item from the anchor to
									// the clicked item is selected, inclusive and in either
									// direction. For example, anchor 2 and click 5 select items 2
									// to 5. Because Shift is held, Item_SelectedChanged does not
									// clear between steps.
									this._selectedItems.Clear();
									if(this.MultiselectOrigin < _index) {
										for(int i = this.MultiselectOrigin; i <= _index; ++i) {
											this._items[i].Selected = true;
										}
									} else {
										for(int i = this.MultiselectOrigin; i >= _index; --i) {
											this._items[i].Selected = true;
										}
									}
									break;
								case MultiselectType.None:
								default:
									// The selection is left alone when the clicked item is already
									// the only one selected. Setting Selected to true then changes
									// nothing and raises no event.
									if(this._selectedItems.Count > 0) {
										if(this._selectedItems.Count != 1 || !object.ReferenceEquals(this._selectedItems[0], _item)) {
											this._selectedItems.Clear();
										}
									}
									_item.Selected = true;
									break;
							}
						} else {
							// A click on a row but past its text drops focus, resets the anchor
							// and empties the selection.
							this._focusedItem = null;
							this._multiselectOrigin = 0;
							this._selectedItems.Clear();
						}
					}
				}
			} else {
				this._focusedItem = null;
				this._multiselectOrigin = 0;
				this._selectedItems.Clear();
			}
		}

		/// <summary>
		/// Formulates the scroll size of the control, based on the contents of the control.
		/// </summary>
		/// <returns>Size.</returns>
		private Size GetScrollSize(Graphics g) {
			// Row height is the larger of the bold font height and the image-set height, plus 2
			// and the spacing. For example, font 15, images 16 and spacing 0 give 18, and 10 items
			// give a height of 180. Width is the widest of gap + check box + gap + image + gap +
			// text + gap.
			Size _size = Size.Empty;
			if(this._items.Count > 0) {
				this._itemHeight = this._boldFont.Height;
				if(this._imageSet != null) {
					this._itemHeight = Math.Max(this._itemHeight, this._imageSet.ImageSize.Height);
				}
				this._itemHeight += 2 + this._verticalSpacing;
				_size.Height = this._itemHeight * this._items.Count;
				for(int i = 0; i < this._items.Count; ++i) {
					DListViewItem _item = this._items[i];
					int _w = _space;
					if(this._checkBoxes) {
						_w += this._checkBoxImages[0].Width;
					}
					if(this._imageSet != null) {
						_w += _space + this._imageSet.ImageSize.Width;
					}
					_w += _space + Utils.MeasureTextWidth(g, _item.Bold ? this._boldFont : this.Font, _item.Text);
					_size.Width = Math.Max(_size.Width, _w + _space);
				}
			}
			return _size;
		}

		/// <summary>
		/// Raises the Paint event.
		/// </summary>
		/// <param name="e">Event arguments.</param>
		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if(!this._updating) {
				Graphics _g = e.Graphics;
				if(this._updateScrollSize) {
					// Done here because measuring text needs a Graphics object; _itemHeight
					// becomes valid from this point on.
					this.AutoScrollMinSize = this.GetScrollSize(_g);
					this._updateScrollSize = false;
				}
				_g.Clear(this.Enabled ? SystemColors.Window : ControlPaint.Light(SystemColors.Control));
				DListViewItem _item = null;
				int _start = this._itemHeight == 0 ? 0 : Math.Max(this.TopItem, 0);
				// Only the visible rows are drawn, plus two more for partly shown rows. For
				// example, top 4 with 5 rows per page draws rows 4 to 9, capped at Count.
				int _end = this._itemHeight == 0 ? 0 : Math.Min(_start + this.ItemsPerPage + 2, this._items.Count);
				for(int i = _start; i < _end; ++i) {
					_item = this._items[i];
					// Adding AutoScrollPosition, which is negative when scrolled, shifts content
					// left and up.
					int _x = 2 + this.AutoScrollPosition.X;
					int _y = i * this._itemHeight + this.AutoScrollPosition.Y;

					if(this._checkBoxes) {
						// Maps Unchecked, Indeterminate and Checked to image slots 0, 1 and 2.
						int index = _item.CheckState == CheckState.Unchecked ? 0 : _item.CheckState == CheckState.Indeterminate ? 1 : 2;
						this.DrawImage(_g, this._checkBoxImages[index], new Rectangle(new Point(_x, _y + (this._itemHeight - this._checkBoxImages[index].Height) / 2), this._checkBoxImages[index].Size));
						_x += this._checkBoxImages[index].Width + _space;
					}
					if(this._imageSet != null && _item.ImageIndex >= 0 && _item.ImageIndex < this._imageSet.Images.Count) {
						this.DrawImage(_g, this._imageSet[_item.ImageIndex], new Rectangle(new Point(_x, _y + (this._itemHeight - this._imageSet[_item.ImageIndex].Height) / 2), this._imageSet[_item.ImageIndex].Size));
						_x += this._imageSet[_item.ImageIndex].Width + _space;
					}
					// The text area runs to the wider of the client width and the scroll width.
					Rectangle _rect = new Rectangle(_x, _y, Math.Max(this.ClientRectangle.Width, this.AutoScrollMinSize.Width) - _x, this._itemHeight);
					if(_item.Selected) {
						Rectangle _textRect = Rectangle.Empty;
						_textRect.X = _rect.X;
						_textRect.Y = _y;
						// The highlight covers only the measured text width, not the whole row.
						_textRect.Width = Utils.MeasureTextWidth(_g, _item.Bold ? this._boldFont : this.Font, _item.Text);
						_textRect.Height = this._itemHeight;
						_g.FillRectangle(this.Focused ? SystemBrushes.Highlight : SystemBrushes.Control, _textRect);
						// The focus rectangle is shrunk by one pixel so its right and bottom edges
						// stay inside the highlight.
						if(this._focusedItem != null && object.ReferenceEquals(_item, this._focusedItem)) {
							_textRect.Width -= 1;
							_textRect.Height -= 1;
							using(Pen _p = (Pen)Pens.Tan.Clone()) {
								_p.DashStyle = DashStyle.Dot;
								_g.DrawRectangle(_p, _textRect);
							}
						}
						// Selected text uses highlight colours only while the control has focus;
						// otherwise it uses ControlText on the Control brush.
						_g.DrawString(_item.Text, _item.Bold ? this._boldFont : this.Font, this.Focused ? SystemBrushes.HighlightText : SystemBrushes.ControlText, _rect, this._stringFormat);
					} else if(this.Enabled) {
						using(SolidBrush _brush = new SolidBrush(_item.ForeColor)) {
							_g.DrawString(_item.Text, _item.Bold ? this._boldFont : this.Font, _brush, _rect, this._stringFormat);
						}
					} else {
						ControlPaint.DrawStringDisabled(_g, _item.Text, _item.Bold ? this._boldFont : this.Font, SystemColors.GrayText, _rect, this._stringFormat);
					}
				}
			}
		}

		private void DrawImage(Graphics g, Image image, Rectangle rect) {
			if(this.Enabled) {
				g.DrawImage(image, rect);
			} else {
				// Disabled images are drawn greyed against BackColor.
				ControlPaint.DrawImageDisabled(g, image, rect.X, rect.Y, this.BackColor);
			}
		}

		/// <summary>
		/// Notifies the DList control to prepare to make a series of changes.
		/// </summary>
		public void BeginUpdate() {
			// OnPaint draws nothing while this is set. There is no nesting count, so a single
			// EndUpdate ends any number of BeginUpdate calls.
			this._updating = true;
		}
		/// <summary>
		/// Notifies the DList control to end the batch changes.
		/// </summary>
		public void EndUpdate() {
			this.EndUpdate(false);
		}

		/// <summary>
		/// Notifies the DList control to end the batch changes.
		/// </summary>
		public void EndUpdate(bool updateScroll) {
			// Like Item_RequestRedraw, it can only set the recompute flag, never clear it.
			if(updateScroll) {
				this._updateScrollSize = updateScroll;
			}
			this._updating = false;
			// Items added during the batch are put in order before the repaint.
			if(this._sortOrder != SortOrder.None) {
				this._items.Sort();
			}
			this.Invalidate();
		}

		/// <summary>
		/// Gets the bounding rectangle for a particular item.
		/// </summary>
		/// <param name="index">Item's index.</param>
		/// <returns>Bounding rectangle.</returns>
		private Rectangle GetItemRect(int index) {
			Rectangle _b = this.ClientRectangle;
			// Row rectangle in client coordinates, spanning the wider of the scroll width and the
			// client width.
			return new Rectangle(_b.X, index * this._itemHeight + this.AutoScrollPosition.Y, Math.Max(this.AutoScrollMinSize.Width, this.ClientRectangle.Width), this._itemHeight);
		}

		private int GetItemAt(int x, int y) {
			if(this._itemHeight > 0) {
				// Ignores x and maps y into content space. For example, y = 45 with a scroll of
				// -40 and 20-pixel rows gives (45 + 40) / 20 = 4. Returns -1 past the last row or
				// before the first paint.
				int i = (y - this.AutoScrollPosition.Y) / this._itemHeight;
				return i < this._items.Count ? i : -1;
			}
			return -1;
		}

		/// <summary>
		/// Clear checking for all items.
		/// </summary>
		public void ClearChecking() {
			// Batching keeps each CheckState change from causing its own paint.
			this.BeginUpdate();
			for(int i = 0; i < this._items.Count; ++i) {
				this._items[i].CheckState = CheckState.Unchecked;
			}
			this.EndUpdate();
		}

		/// <summary>
		/// Ensures that the specified item is visible.
		/// </summary>
		/// <param name="itemIndex">Item index.</param>
		public void EnsureVisible(int itemIndex) {
			// Puts row itemIndex-1 at the top, so the requested item is second from the top: index
			// 5 with 20-pixel rows scrolls to 80.
			this.AutoScrollPosition = new Point(this.AutoScrollPosition.X, this._itemHeight * (itemIndex - 1));
		}

		/// <summary>
		/// Key handling only does something when items exist; the key is always passed on to the
		/// base afterwards.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData) {
			if(this._items.Count > 0) {
				switch(keyData) {
					case Keys.Up:
						if(this._selectedItems.Count == 0) {
							this._items[0].Selected = true;
						} else {
							// Up starts from the first selected item and moves to the previous
							// row. It scrolls up one row when that row's top would sit above the
							// client area.
							int _current = this._selectedItems[0].Index;
							if(_current > 0) {
								this._selectedItems.Clear();
								this._items[_current - 1].Selected = !this._items[_current - 1].Selected;
								if((_current - 1) * this._itemHeight + this.AutoScrollPosition.Y < 0) {
									// The AutoScrollPosition getter returns negative offsets while
									// the setter takes positive ones, hence Math.Abs.
									this.AutoScrollPosition = new Point(Math.Abs(this.AutoScrollPosition.X), Math.Abs(this.AutoScrollPosition.Y) - this._itemHeight);
								}
							}
						}
						break;
					case Keys.Down:
						if(this._selectedItems.Count == 0) {
							this._items[0].Selected = true;
						} else {
							// Down starts from the last selected item. (_current + 2) * height is
							// the bottom edge of the newly selected row, and the view scrolls down
							// one row when that edge passes the client height.
							int _current = this._selectedItems[this._selectedItems.Count - 1].Index;
							if(_current < this._items.Count - 1) {
								this._selectedItems.Clear();
								this._items[_current + 1].Selected = true;
								if((_current + 2) * this._itemHeight + this.AutoScrollPosition.Y > this.ClientRectangle.Height) {
									this.AutoScrollPosition = new Point(Math.Abs(this.AutoScrollPosition.X), Math.Abs(this.AutoScrollPosition.Y) + this._itemHeight);
								}
							}
						}
						break;
					case Keys.Home:
						this._selectedItems.Clear();
						this.EnsureVisible(0);
						this._items[0].Selected = true;
						break;
					case Keys.End:
						this._selectedItems.Clear();
						this.EnsureVisible(this._items.Count - 1);
						this._items[this._items.Count - 1].Selected = true;
						break;
					case Keys.PageDown:
						// When the only selection is already the bottom visible row, the view
						// scrolls a page and the new bottom row is selected. Otherwise the bottom
						// visible row is selected. BottomItem is read again after scrolling.
						if(this._selectedItems.Count == 1 && this._items[this.BottomItem].Selected) {
							if(this.BottomItem != 0) {
								this._items[this.BottomItem].Selected = false;
								this.AutoScrollPosition = new Point(Math.Abs(this.AutoScrollPosition.X), (this.TopItem + this.ItemsPerPage) * this._itemHeight);
								this._items[this.BottomItem].Selected = true;
							}
						} else {
							this._selectedItems.Clear();
							this.AutoScrollPosition = new Point(Math.Abs(this.AutoScrollPosition.X), (this.BottomItem - this.ItemsPerPage) * this._itemHeight);
							this._items[this.BottomItem].Selected = true;
						}
						break;
					case Keys.PageUp:
						// Mirrors PageDown, using the top visible row.
						if(this._selectedItems.Count == 1 && this._items[this.TopItem].Selected) {
							if(this.TopItem != 0) {
								this._items[this.TopItem].Selected = false;
								this.AutoScrollPosition = new Point(Math.Abs(this.AutoScrollPosition.X), (this.TopItem - this.ItemsPerPage) * this._itemHeight);
								this._items[this.TopItem].Selected = true;
							}
						} else {
							this._selectedItems.Clear();
							this.AutoScrollPosition = new Point(Math.Abs(this.AutoScrollPosition.X), this.TopItem * this._itemHeight);
							this._items[this.TopItem].Selected = true;
						}
						break;
					case Keys.Space:
						// Space does not change CheckState itself; it raises ItemCheckClick for
						// each selected item and leaves the response to handlers.
						for(int i = 0; i < this._selectedItems.Count; ++i) {
							this.OnItemCheckClick(this._selectedItems[i]);
						}
						break;
				}
			}
			// Uses the Ctrl flag tracked by OnKeyDown. With Multiselect off, ActiveSelectionType
			// is None, so each item replaces the one before and only the last stays selected.
			if(this._ctrlHeld && (keyData & Keys.KeyCode) == Keys.A) {
				this.BeginUpdate();
				for(int i = 0; i < this._items.Count; ++i) {
					this._items[i].Selected = true;
				}
				this.EndUpdate();
			}
			return base.ProcessCmdKey (ref msg, keyData);
		}

		protected override bool IsInputKey(Keys keyData) {
			switch(keyData) {
				case Keys.Up:
				case Keys.Down:
				case Keys.Left:
				case Keys.Right:
					return true;
			}
			// This is a bit test: A with any modifiers qualifies, and so does any other key value
			// whose bits include those of Keys.A.
			if((keyData & Keys.A) == Keys.A) {
				return true;
			}
			return base.IsInputKey (keyData);
		}

		protected override void OnKeyDown(KeyEventArgs e) {
			base.OnKeyDown(e);
			// The anchor is taken from the focused item the moment Shift first goes down. Because
			// of the else, Ctrl is recorded only on an event that did not newly press Shift.
			if(e.Shift && !this._shiftHeld) {
				this._shiftHeld = true;
				this._multiselectOrigin = this._focusedItem == null ? 0 : this._focusedItem.Index;
			} else if(e.Control && !this._ctrlHeld) {
				this._ctrlHeld = true;
			}
		}

		protected override void OnKeyUp(KeyEventArgs e) {
			base.OnKeyUp(e);
			// e.Shift and e.Control report modifiers still held after this key's release, so
			// releasing an unrelated key keeps the flags.
			if(this._shiftHeld) {
				this._shiftHeld = e.Shift;
			}
			if(this._ctrlHeld) {
				this._ctrlHeld = e.Control;
			}
		}
	}
}
