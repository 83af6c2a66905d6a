/*
 * Holds the owner's selected items, kept ordered by each item's Index so that IndexOf can
 * binary-search. Adding an item marks it Selected and re-sorts unless the owner is Updating.
 * Removing a still-selected item unselects it and requests a redraw. Clearing unselects every item
 * and signals one selection change.
 */
using System;
using System.Collections;

namespace Nornenia.UI
{
	public class DListViewSelectedItemCollection : CollectionBase
	{
		private DListView							_owner;
		private DListViewItemIndexComparer	_comparer = null;
		private bool									_cleared = false;

		public DListViewSelectedItemCollection(DListView owner)
		{
			if (owner == null)
			{
				throw new ArgumentNullException("owner");
			}
			_owner = owner;
			_comparer = new DListViewItemIndexComparer();
		}

		public void Sort()
		{
			InnerList.Sort(_comparer);
		}

		public bool IsReadOnly
		{
			get { return this.List.IsReadOnly; }
		}

		/// <summary>
		/// Unlike the item collection, an out-of-range index throws here.
		/// </summary>
		public DListViewItem this[int index]
		{
			get { return (DListViewItem)(List[index]); }
		}

		public void Insert(int index, DListViewItem item)
		{
			this.List.Insert(index, item);
		}

		public void Remove(DListViewItem item)
		{
			this.List.Remove(item);
		}

		public bool Contains(DListViewItem item)
		{
			return this.List.Contains(item);
		}

		/// <summary>
		/// Only gives correct results while the list is sorted by Index. This can be untrue after
		/// adds made while the owner was Updating, until Sort runs.
		/// </summary>
		public int IndexOf(DListViewItem item)
		{
			return this.InnerList.BinarySearch(item, _comparer);
		}

		public int Add(DListViewItem item)
		{
			return this.List.Add(item);
		}

		public bool IsFixedSize
		{
			get{ return this.List.IsFixedSize; }
		}

		protected override void OnInsertComplete(int index, object value)
		{
			base.OnInsertComplete(index, value);
			((DListViewItem)value).Selected = true;
			if(!_owner.Updating)	Sort();
		}

		protected override void OnRemoveComplete(int index, object value)
		{
			base.OnRemoveComplete (index, value);
		
			DListViewItem item = (DListViewItem)value;
			if(item.Selected)
			{
				item.Selected = false;
				_owner.Item_RequestRedraw(false);
			}
		}

		/// <summary>
		/// OnClear runs before the list is emptied, so the items can still be read here. The flag
		/// carries the fact that something was cleared over to OnClearComplete.
		/// </summary>
		protected override void OnClear()
		{
			base.OnClear();
			if(Count > 0)
			{
				for(int i = 0; i < Count; i++)
					this[i].SelectedInternal = false;
				_cleared = true;
				_owner.Invalidate();
			}
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			if(_cleared)
			{
				// Fires a single change notification after the whole clear, and only when there
				// were items to clear.
				_owner.Item_SelectedChanged(null);
				_cleared = false;
			}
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

		private class DListViewItemIndexComparer: IComparer
		{
			public int Compare(object x, object	y)
			{
				DListViewItem itemX = (DListViewItem)x;
				DListViewItem itemY = (DListViewItem)y;
				// Subtraction orders items by position: Index 5 against Index 2 gives 3, so the
				// item at 5 sorts after the item at 2.
				return itemX.Index - itemY.Index;
			}
		}
	}
}
