/*
 * Keeps a MenuStrip's items in CollectionBase's InnerList and casts entries back to MenuStripItem
 * on read. Add, AddRange, Insert and Remove change the list first, then call Invalidate on the
 * owning strip.
 */
using System;
using System.Collections;

namespace Nornenia.UI
{
    public class MenuStripItemCollection : System.Collections.CollectionBase
    {
        /// <summary>
        /// Set once by the constructor; if it is null, the changing methods throw only after the
        /// list has already been altered.
        /// </summary>
        private MenuStrip _owner;
        public MenuStripItemCollection(MenuStrip owner)
        {
            _owner = owner;
        }

        public bool IsReadOnly
        {
            get { return InnerList.IsReadOnly; }
        }

        public MenuStripItem this[int index]
        {
            get { return (MenuStripItem)InnerList[index]; }
            set { InnerList[index] = value; }
        }

        public void Insert(int index, MenuStripItem item)
        {
            InnerList.Insert(index, item);
            _owner.Invalidate();
        }

        public void Remove(MenuStripItem item)
        {
            // ArrayList.Remove does nothing when the item is absent, but Invalidate below still
            // runs.
            InnerList.Remove(item);
            _owner.Invalidate();
        }

        public bool Contains(MenuStripItem item)
        {
            return (InnerList.Contains(item));
        }

        public int IndexOf(MenuStripItem item)
        {
            return (InnerList.IndexOf(item));
        }

        public int Add(MenuStripItem item)
        {
            // ArrayList.Add returns the new item's index, so with three items already present this
            // returns 3.
            int i = InnerList.Add(item);
            _owner.Invalidate();
            return i;
        }

        public void AddRange(MenuStripItem[] items)
        {
            InnerList.AddRange(items);
            _owner.Invalidate();
        }

        public bool IsFixedSize
        {
            get { return (InnerList.IsFixedSize); }
        }

        public bool IsSynchronized
        {
            get { return (InnerList.IsSynchronized); }
        }

        public void CopyTo(Array array, int index)
        {
            InnerList.CopyTo(array, index);
        }

        public object SyncRoot
        {
            get { return (InnerList.SyncRoot); }
        }
    }

}
