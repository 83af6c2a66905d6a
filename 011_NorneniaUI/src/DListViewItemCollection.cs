/*
 * Keeps the DListView's items in a CollectionBase list bound to one owner, and keeps the owner in
 * step with every change. Inserts through List set each item's DListView to the owner and, unless
 * the owner is Updating, request a redraw and re-sort. Removes and clears notify the owner and
 * redraw. When the owner's SortOrder is not None, the list is kept ordered by each item's
 * ToString, so lookups can use binary search.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace Nornenia.UI
{
	public class DListViewItemCollection : CollectionBase
	{
		private DListView _owner;

		public DListViewItemCollection(DListView owner)
		{
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}
			_owner = owner;
		}

		/// <summary>
		/// Does nothing when SortOrder is None, so the list then keeps insertion order.
		/// </summary>
		public void Sort()
		{
			if(_owner != null && _owner.SortOrder != System.Windows.Forms.SortOrder.None)
			{
				InnerList.Sort(new DListViewItemSorter(_owner.SortOrder));
			}
		}

		public bool IsReadOnly
		{
			get { return this.List.IsReadOnly; }
		}

		/// <summary>
		/// Returns null for an out-of-range index instead of throwing, so a failed lookup such as
		/// this[text] returns null.
		/// </summary>
		public DListViewItem this[int index]
		{
			get
			{
				if(index < 0 || index >= Count)
				{
					return null;
				}
				return ((DListViewItem)(List[index]));
			}
		}

		public DListViewItem this[string text]
		{
			get{ return this[IndexOf(text)]; }
		}

		public void Insert(int index, DListViewItem item)
		{
			this.List.Insert(index, item);
		}

		public void Remove(DListViewItem item)
		{
			this.List.Remove(item);
		}

		public void Remove(string text)
		{
			int index = IndexOf(text);
			if(index >= 0)	List.RemoveAt(index);
		}

		public bool Contains(DListViewItem item)
		{
			return this.List.Contains(item);
		}

		/// <summary>
		/// When the list is sorted, binary search can land on a different item with an equal
		/// string, so the reference check falls back to a linear scan in that case.
		/// </summary>
		public int IndexOf(DListViewItem item)
		{
			if(_owner.SortOrder == SortOrder.None)
				return this.List.IndexOf(item);
			int index = this.InnerList.BinarySearch(item, new DListViewItemSorter(_owner.SortOrder));
			if(index >= 0 && Object.ReferenceEquals(this.InnerList[index], item))
				return index;
			return this.List.IndexOf(item);
		}

		public int IndexOf(string text)
		{
			if(_owner.SortOrder == SortOrder.None)
			{
				for(int i = 0; i < List.Count; i++)
				{
					if(String.Compare(this[i].Text, text, true) == 0)
						return i;
				}
				return -1;
			}
			// The case-insensitive sorter compares the text against each item's ToString. A miss
			// returns a negative complement rather than -1, which the indexer still maps to null.
			return this.InnerList.BinarySearch(text, new DListViewItemSorter(_owner.SortOrder, true));
		}

		public int Add(DListViewItem item)
		{
			return this.List.Add(item);
		}

		/// <summary>
		/// Writes to InnerList directly, so the insert hooks do not run. The owner is set, the
		/// redraw is requested and the list is sorted here, once for the whole range.
		/// </summary>
		public void AddRange(DListViewItem[] items)
		{
			for(int i = 0; i < items.Length; i++)
				items[i].DListView = _owner;
			this.InnerList.AddRange(items);
			_owner.Item_RequestRedraw(true);
			Sort();
		}

		public bool IsFixedSize
		{
			get{ return this.List.IsFixedSize; }
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			((DListViewItem)value).DListView = _owner;
			if(!_owner.Updating)
			{
				_owner.Item_RequestRedraw(true);
				Sort();
			}
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete (index, value);
			_owner.Item_Remove((DListViewItem)value);
			_owner.Item_RequestRedraw(true);
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			_owner.Item_Clear();
			_owner.Item_RequestRedraw(true);
		}

		public bool IsSynchronized
		{
			get { return this.List.IsSynchronized; }
		}

		public void CopyTo(Array array, int index)
		{
			this.List.CopyTo(array, index);
		}

		public object SyncRoot
		{
			get { return this.List.SyncRoot; }
		}

		private class DListViewItemSorter: IComparer
		{
			private SortOrder	_sortOrder;
			private bool			_ignoreCase;

			public DListViewItemSorter(SortOrder sortOrder): this(sortOrder, false)
			{
			}

			public DListViewItemSorter(SortOrder sortOrder, bool ignoreCase)
			{
				_sortOrder = sortOrder;
				_ignoreCase = ignoreCase;
			}

			/// <summary>
			/// Descending swaps the arguments: for "a" and "b", ascending gives a negative result
			/// and descending gives a positive one.
			/// </summary>
			public int Compare(object x, object	y)
			{
				if (_sortOrder == SortOrder.Descending)
					return String.Compare(y.ToString(), x.ToString(), _ignoreCase);
				return String.Compare(x.ToString(), y.ToString(), _ignoreCase);
			}
		}
	}
}
