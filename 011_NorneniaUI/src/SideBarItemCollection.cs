using System;
using System.Collections;

namespace Nornenia.UI
{
    /// <summary>
    /// Summary description for SideBarItemCollection.
    /// </summary>
    public class SideBarItemCollection : System.Collections.CollectionBase, IDisposable
    {
        private SideBar _owner = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="SideBarItemCollection"/> class.
        /// </summary>
        /// <param name="owner">The owner.</param>
        public SideBarItemCollection( SideBar owner ) : base()
        {
            // Every change hook below calls Invalidate on the owner, so a null owner is refused
            // here rather than failing later on the first add.
            if ( owner == null ) throw new ArgumentNullException( "owner" );

            _owner = owner;
        }

        /// <summary>
        /// Gets a value indicating whether this instance is read only.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is read only; otherwise, <c>false</c>.
        /// </value>
        public bool IsReadOnly
        {
            get { return List.IsReadOnly; }
        }

        /// <summary>
        /// Gets the <see cref="Nornenia.UI.SideBarItem"/> at the specified index.
        /// </summary>
        public SideBarItem this[ int index ]
        {
            get
            {
                // The cast cannot fail for items added through Add or Insert, which accept only
                // SideBarItem; an index outside 0 to Count - 1 throws ArgumentOutOfRangeException.
                return (SideBarItem)List[ index ];
            }
        }

        /// <summary>
        /// Inserts the specified index.
        /// </summary>
        /// <param name="index">The index.</param>
        /// <param name="item">The item.</param>
        public void Insert( int index, SideBarItem item )
        {
            List.Insert( index, item );
        }

        /// <summary>
        /// Removes the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        public void Remove( SideBarItem item )
        {
            // An item that is not in the list is ignored by CollectionBase without an exception.
            List.Remove( item );
        }

        /// <summary>
        /// Determines whether this instance contains the object
        /// </summary>
        /// <param name="item">The item.</param>
        /// <returns>
        /// 	<c>true</c> if the specified item contains the item; otherwise, <c>false</c>.
        /// </returns>
        public bool Contains( SideBarItem item )
        {
            return List.Contains( item );
        }

        /// <summary>
        /// Indexes the of the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        public int IndexOf( SideBarItem item )
        {
            return List.IndexOf( item );
        }

        /// <summary>
        /// Adds the specified item.
        /// </summary>
        /// <param name="item">The item.</param>
        public int Add( SideBarItem item )
        {
            return List.Add( item );
        }

        /// <summary>
        /// Gets a value indicating whether this instance is fixed size.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is fixed size; otherwise, <c>false</c>.
        /// </value>
        public bool IsFixedSize
        {
            get { return List.IsFixedSize; }
        }

        /// <summary>
        /// Performs additional custom processes after inserting a new element into the <see cref="T:System.Collections.CollectionBase"/> instance.
        /// </summary>
        /// <param name="index">The zero-based index at which to insert value.</param>
        /// <param name="value">The new value of the element at index.</param>
        protected override void OnInsertComplete( int index, object value )
        {
            // Runs only after the item is already in the inner list, so a failed insert never sets
            // its Owner; an item that is not a SideBarItem fails the cast here, after it has been
            // stored.
            base.OnInsertComplete( index, value );

            ( (SideBarItem) value ).Owner = _owner;

            // Redraws the bar so a newly added or inserted entry appears at once, which saves
            // callers from invalidating the bar after each change.
            _owner.Invalidate();
        }

        /// <summary>
        /// Performs additional custom processes after removing an element from the <see cref="T:System.Collections.CollectionBase"/> instance.
        /// </summary>
        /// <param name="index">The zero-based index at which value can be found.</param>
        /// <param name="value">The value of the element to remove from index.</param>
        protected override void OnRemoveComplete( int index, object value )
        {
            base.OnRemoveComplete( index, value );

            // The removed item keeps its Owner reference; only the bar is redrawn so the entry
            // disappears from view.
            _owner.Invalidate();
        }

        /// <summary>
        /// Performs additional custom processes when clearing the contents of the <see cref="T:System.Collections.CollectionBase"/> instance.
        /// </summary>
        protected override void OnClearComplete()
        {
            base.OnClearComplete();

            // Clear fires this once for the whole list rather than OnRemoveComplete per item, so
            // the bar is redrawn here and no item's Owner is touched.
            _owner.Invalidate();
        }

        /// <summary>
        /// Gets a value indicating whether this instance is synchronized.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is synchronized; otherwise, <c>false</c>.
        /// </value>
        public bool IsSynchronized
        {
            get { return List.IsSynchronized; }
        }

        /// <summary>
        /// Copies to.
        /// </summary>
        /// <param name="array">The array.</param>
        /// <param name="index">The index.</param>
        public void CopyTo( Array array, int index )
        {
            List.CopyTo( array, index );
        }

        /// <summary>
        /// Gets the sync root.
        /// </summary>
        public object SyncRoot
        {
            get { return List.SyncRoot; }
        }

        public void Dispose()
        {
            // Disposes each entry but leaves them in the list, so Count and the indexer still
            // return the disposed items afterwards; an empty list does nothing.
            for ( int i = 0; i < Count; i++ )
                this[ i ].Dispose();
        }
    } // end SideBarItemCollection
} // end Nornenia.UI
