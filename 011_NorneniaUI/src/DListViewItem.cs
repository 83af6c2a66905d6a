/*
 * One row of a DListView, holding its text, image index, check state, bold flag, colour, tag and
 * selection flag. When attached through the internal DListView property, each setter that changes
 * a value notifies the list. Text and Bold ask for a scroll-size recompute because they change row
 * width, other appearance changes only request a repaint, and Selected goes through
 * Item_SelectedChanged so the list's selection collection follows it. SelectedInternal writes the
 * flag without telling the list.
 */
namespace Nornenia.UI {
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// The item object for the DListView.
	/// </summary>
	public class DListViewItem {
		private string _text;
		/// <summary>
		/// -1 means no image; the list draws an image only when the index falls within its image
		/// set.
		/// </summary>
		private int _imageIndex = -1;
		private CheckState _checkState;
		private bool _bold;
		private Color _foreColor = SystemColors.ControlText;
		private object _tag;
		private bool _selected;
		private DListView _listView;

		public DListViewItem(string text) : this(text, -1) {
		}
		public DListViewItem(string text, int imageIndex) : this(text, imageIndex, CheckState.Unchecked) {
		}
		public DListViewItem(string text, int imageIndex, CheckState checkState) : this(text, imageIndex, checkState, false) {
		}
		public DListViewItem(string text, int imageIndex, CheckState checkState, bool bold) : this(text, imageIndex, checkState, bold, SystemColors.ControlText) {
		}
		public DListViewItem(string text, int imageIndex, CheckState checkState, bool bold, Color foreColor) {
			// Null text is rejected at construction.
			if(text == null) {
				throw new ArgumentNullException("text");
			}
			this._text = text;
			this._imageIndex = imageIndex;
			this._checkState = checkState;
			this._bold = bold;
			this._foreColor = foreColor;
		}

		public string Text {
			get { return this._text; }
			set {
				// Notifies only on a real change, so setting the same value never repaints.
				if(this._text != value) {
					this._text = value;
					if(this._listView != null) {
						// true because new text can change the widest row and so the scroll width.
						this._listView.Item_RequestRedraw(true);
					}
				}
			}
		}
		public CheckState CheckState {
			get { return this._checkState; }
			set {
				if(this._checkState != value) {
					this._checkState = value;
					if(this._listView != null) {
						this._listView.Item_RequestRedraw(false);
					}
				}
			}
		}
		public int ImageIndex {
			get { return this._imageIndex; }
			set {
				if(this._imageIndex != value) {
					this._imageIndex = value;
					if(this._listView != null) {
						this._listView.Item_RequestRedraw(false);
					}
				}
			}
		}
		public bool Bold {
			get { return this._bold; }
			set {
				if(this._bold != value) {
					this._bold = value;
					if(this._listView != null) {
						this._listView.Item_RequestRedraw(true);
					}
				}
			}
		}
		public Color ForeColor {
			get { return this._foreColor; }
			set {
				if(this._foreColor != value) {
					this._foreColor = value;
					if(this._listView != null) {
						this._listView.Item_RequestRedraw(false);
					}
				}
			}
		}
		public object Tag {
			get { return this._tag; }
			set { this._tag = value; }
		}
		public bool Selected {
			get { return this._selected; }
			set {
				if(this._selected != value) {
					// The flag is stored before notifying because Item_SelectedChanged reads
					// item.Selected to decide whether to add or remove.
					this._selected = value;
					if(this._listView != null) {
						this._listView.Item_SelectedChanged(this);
					}
				}
			}
		}
		public int Index {
			// -1 while the item is not attached to a list.
			get { return this._listView != null ? this._listView.Items.IndexOf(this) : -1; }
		}
		internal DListView DListView {
			get { return this._listView; }
			set { this._listView = value; }
		}

		/// <summary>
		/// Changes the flag without calling the list, so no selection event fires and the selected
		/// collection is not updated.
		/// </summary>
		internal bool SelectedInternal {
			set { this._selected = value; }
			get { return this._selected; }
		}

		public override string ToString() {
			return this._text;
		}
	}
}
