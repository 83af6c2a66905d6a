namespace exchangeNorneniaOwaNet
{
        /// <summary>
        /// Information about an attachment
        /// </summary>
        public class ExpAttachmentInfo
        {
            #region variables + props

            /// <summary>
            /// the displayname
            /// </summary>
            protected string _displayName = null;
            /// <summary>
            /// Property displayname
            /// </summary>
            public string DisplayName
            {
                get { return _displayName; }
                set { _displayName = value; }
            }

            /// <summary>
            /// the attachment saved path
            /// </summary>
            protected string _savedPath = null; /* the temporary saved path*/

            /// <summary>
            /// Property savedpath
            /// </summary>
            public string SavedPath
            {
                get { return _savedPath; }
                set { _savedPath = value; }
            }

            /// <summary>
            /// the attachment size
            /// </summary>
            protected int _attachSize = 0;

            /// <summary>
            /// Property attachmentsize
            /// </summary>
            public int AttachmentSize
            {
                get { return _attachSize; }
                set { _attachSize = value; }
            }
            /// <summary>
            /// the attachment method
            /// </summary>
            protected int _method = 0;
            /// <summary>
            /// Property method
            /// </summary>
            public int Method
            {
                get { return _method; }
                set { _method = value; }
            }

            /// <summary>
            /// the attachment position
            /// </summary>
            protected int _position = 0;
            /// <summary>
            /// Property position
            /// </summary>
            public int Position
            {
                get { return _position; }
                set { _position = value; }
            }

            /// <summary>
            /// cid
            /// </summary>
            protected string _cid;
            /// <summary>
            /// Property cid
            /// </summary>
            public string CID
            {
                get { return _cid; }
                set { _cid = value; }
            }

            /// <summary>
            /// content location
            /// </summary>
            protected string _contentLocation;
            /// <summary>
            /// Property content-location
            /// </summary>
            public string ContentLocation
            {
                get { return _contentLocation; }
                set { _contentLocation = value; }
            }

            /// <summary>
            /// The file name of the attachment
            /// </summary>
            protected string _fileName;
            /// <summary>
            /// Property filename
            /// </summary>
            public string FileName
            {
                get { return _fileName; }
                set { _fileName = value; }
            }

            /// <summary>
            /// ShortFilename
            /// </summary>
            protected string _shortFileName;
            /// <summary>
            /// Property shortfilename
            /// </summary>
            public string ShortFileName
            {
                get { return _shortFileName; }
                set { _shortFileName = value; }
            }

            /// <summary>
            /// LongFilename
            /// </summary>
            protected string _longFileName;
            /// <summary>
            /// Property longfilename
            /// </summary>
            public string LongFileName
            {
                get { return _longFileName; }
                set { _longFileName = value; }
            }

            /// <summary>
            /// The link path of the attachment
            /// </summary>
            protected string _linkPath;
            /// <summary>
            /// LinkPath property
            /// </summary>
            public string LinkPath
            {
                get { return _linkPath; }
                set { _linkPath = value; }
            }

            /// <summary>
            /// The long link path of the attachment
            /// </summary>
            protected string _linkPathLong;
            /// <summary>
            /// LinkPathLong property
            /// </summary>
            public string LinkPathLong
            {
                get { return _linkPathLong; }
                set { _linkPathLong = value; }
            }

            /// <summary>
            /// The rendering of the attachment
            /// </summary>
            protected string _rendering;
            /// <summary>
            /// Rendering property
            /// </summary>
            public string Rendering
            {
                get { return _rendering; }
                set { _rendering = value; }
            }

            /// <summary>
            /// extension
            /// </summary>
            protected string _extension = null;
            /// <summary>
            /// Extension property
            /// </summary>
            public string Extension
            {
                get { return _extension; }
                set { _extension = value; }
            }

            /// <summary>
            /// the attachment number
            /// </summary>
            protected int _number = 0;
            /// <summary>
            /// the attachemnttnumber to identify in streaming
            /// </summary>
            public int Number
            {
                get { return _number; }
                set { _number = value; }
            }

            /// <summary>
            /// size in KByte
            /// </summary>
            protected int _size = 0;
            /// <summary>
            /// size in KB
            /// </summary>
            public int Size
            {
                get { return _size; }
                set { _size = value; }
            }

            /// <summary>
            /// the ole index for bodyoleattachments
            /// </summary>
            protected int _oleIdx = 0;
            public int OLEIndex
            {
                get
                {
                    return _oleIdx;
                }
                set
                {
                    _oleIdx = value;
                }
            }

            public string OleObjectName
            {
                get
                {
                    // The index is appended to keep names of several OLE objects with the same
                    // display name distinct, e.g. "Chart" with index 2 gives "Chart-2"; the result
                    // is URL path encoded.
                    if (_oleIdx == 0)
                    {
                        return System.Web.HttpUtility.UrlPathEncode(DisplayName);
                    }
                    else
                    {
                        return System.Web.HttpUtility.UrlPathEncode(DisplayName + "-" + _oleIdx);
                    }
                }
            }

            /// <summary>
            /// Best FileName
            /// </summary>
            public string BestFileName
            {
                // Prefers the long name, then the plain name, then the short name; empty strings
                // count as absent, so the result can still be null or empty.
                get
                {
                    if (string.IsNullOrEmpty(_longFileName))
                        if (string.IsNullOrEmpty(_fileName))
                            return _shortFileName;
                        else
                            return _fileName;
                    else
                        return _longFileName;
                }
            }
            #endregion
        }
}
