using System;
using System.Drawing;
using System.Windows.Forms;

namespace Nornenia.UI
{
    /// <summary>
    /// Vertical bar that lists its items' texts one under the other.
    /// </summary>
    public class SideBar : Control
    {
        private SideBarItemCollection _items;

        public SideBar()
        {
            _items = new SideBarItemCollection( this );
            SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true );
        }

        public SideBarItemCollection Items
        {
            get { return _items; }
        }

        protected override void OnPaint( PaintEventArgs e )
        {
            base.OnPaint( e );
            int y = 0;
            using ( Brush brush = new SolidBrush( ForeColor ) )
            {
                for ( int i = 0; i < _items.Count; i++ )
                {
                    e.Graphics.DrawString( _items[ i ].Text, Font, brush, 4, y + 4 );
                    y += Font.Height + 8;
                }
            }
        }

        protected override void Dispose( bool disposing )
        {
            if ( disposing )
                _items.Dispose();
            base.Dispose( disposing );
        }
    } // end SideBar

    /// <summary>
    /// One entry of a <see cref="SideBar"/>.
    /// </summary>
    public class SideBarItem : System.ComponentModel.Component
    {
        private SideBar _owner = null;
        private string _text;

        public SideBarItem( string text )
        {
            _text = text;
        }

        /// <summary>
        /// The bar holding this item, set when the item is added to its Items.
        /// </summary>
        public SideBar Owner
        {
            get { return _owner; }
            set { _owner = value; }
        }

        public string Text
        {
            get { return _text; }
        }
    } // end SideBarItem
} // end Nornenia.UI
