/*
 * Holds one caption and an arbitrary tag for a Header. Assigning a different Text asks the owning
 * Header to repaint. The owner link is filled in by HeaderItemCollection when the item is
 * inserted, and the Header property only reads it.
 */
namespace Nornenia.UI
{
    using System;
    using System.ComponentModel;
    using System.Drawing;

    [TypeConverter(typeof(HeaderItemConverter))]
    public class HeaderItem
    {
        private String _text;
        internal Header Owner;
        internal Rectangle Bounds;
        private Object _tag;

        public HeaderItem() : this((String) null) { }

        public HeaderItem(String text)
        {
            _text = text;
        }

        public String Text
        {
            set
            {
                // text changed
                if (value != _text)
                {
                    _text = value;
                    // Owner stays null until the item is inserted into a collection, so a detached
                    // item changes its text without any repaint.
                    if (Owner != null)
                        Owner.Invalidate();
                }
            }
            get
            {
                return _text;
            }
        }

        [Browsable(false)]
        public Header Header
        {
            get { return Owner; }
        }

        [Browsable(false)]
        public Object Tag
        {
            get
            {
                return _tag;
            }

            set
            {
                _tag = value;
            }
        }
    }
}
