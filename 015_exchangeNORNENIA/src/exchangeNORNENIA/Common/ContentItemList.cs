/*
 * Serializable list of ContentItem objects with no behaviour beyond List<ContentItem>.
 */
using System;
using System.Collections.Generic;

namespace exchangeNORNENIA.Common
{
    [Serializable()]
    public class ContentItemList : List<ContentItem>
    {
        public ContentItemList() { }
    }
}
