/*
 * Serializable record for one piece of content: its identifiers, attachment file name, attachment
 * index and type, a property path and a file size. String fields start as empty strings and
 * numeric fields start at -1. An unset value therefore reads as empty or -1 rather than null or
 * zero.
 */
using System;

namespace exchangeNORNENIA.Common
{
    [Serializable()]
    public class ContentItem
    {
        private string _docseqid = string.Empty;
        private string _contentid = string.Empty;
        private string _hsmid = string.Empty;
        private string _attachmentFileName = string.Empty;
        private string _propertyPath = string.Empty;
        private int _attachmentIndex = -1;
        private int _attachmentType = -1;
        private string _externalId = string.Empty;
        /// <summary>
        /// FileSize stays -1 until set, so an unknown size can be told apart from a size of zero.
        /// </summary>
        private long _fileSize = -1;

        public string ExternalId
        {
            get { return _externalId; }
            set { _externalId = value; }
        }

        public long FileSize
        {
            get { return _fileSize; }
            set { _fileSize = value; }
        }

        public int AttachmentIndex
        {
            get { return _attachmentIndex; }
            set { _attachmentIndex = value; }
        }

        public int AttachmentType
        {
            get { return _attachmentType; }
            set { _attachmentType = value; }
        }

        public string DocSeqId
        {
            get { return _docseqid; }
            set { _docseqid = value; }
        }

        public string ContentId
        {
            get { return _contentid; }
            set { _contentid = value; }
        }

        public string HSMId
        {
            get { return _hsmid; }
            set { _hsmid = value; }
        }

        public string AttachmentFileName
        {
            get { return _attachmentFileName; }
            set { _attachmentFileName = value; }
        }

        public string PropertyPath
        {
            get { return _propertyPath; }
            set { _propertyPath = value; }
        }
    }
}
