/*
 * Typed list of HeaderItem objects belonging to one Header, built on CollectionBase. Each insert,
 * remove or clear made through it finishes by calling the owner's Invalidate, so the header
 * repaints to match its items. Inserts also point the new item back at the owner, which lets later
 * Text changes repaint too.
 */
namespace Nornenia.UI
{
    using System;
    using System.Collections;

    public class HeaderItemCollection : CollectionBase
    {
        private Header _owner;

        public HeaderItemCollection(Header owner)
        {
            if (owner == null)
            {
                // A null owner is refused here because every completion hook below calls
                // _owner.Invalidate.
                throw new ArgumentNullException("owner");
            }

            _owner = owner;
        }

        public bool IsReadOnly
        {
            get { return List.IsReadOnly; }
        }

        public HeaderItem this[int index]
        {
            get { return ((HeaderItem)(List[index])); }
        }

        public void Insert(int index, HeaderItem item)
        {
            List.Insert(index, item);
        }

        public void Remove(HeaderItem item)
        {
            List.Remove(item);
        }

        public bool Contains(HeaderItem item)
        {
            return List.Contains(item);
        }

        public int IndexOf(HeaderItem item)
        {
            return List.IndexOf(item);
        }

        public int Add(HeaderItem item)
        {
            return List.Add(item);
        }

        public int Add(String text)
        {
            // Wraps the text in a new HeaderItem and returns the list index it got, for example 0
            // for the first item.
            return List.Add(new HeaderItem(text));
        }

        public bool IsFixedSize
        {
            get { return List.IsFixedSize; }
        }

        protected override void OnInsertComplete(int index, object value)
        {
            // Add and Insert both reach this hook after the base list holds the item. The item is
            // then linked to this header before the repaint.
            base.OnInsertComplete(index, value);
            ((HeaderItem)value).Owner = _owner;
            _owner.Invalidate();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            base.OnRemoveComplete(index, value);
            _owner.Invalidate();
        }

        protected override void OnClearComplete()
        {
            base.OnClearComplete();
            _owner.Invalidate();
        }

        public bool IsSynchronized
        {
            get { return List.IsSynchronized; }
        }

        public void CopyTo(Array array, int index)
        {
            List.CopyTo(array, index);
        }

        public Object SyncRoot
        {
            get { return List.SyncRoot; }
        }
    }
}
