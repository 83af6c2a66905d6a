/*
 * Serializable record of one search hit: a sequence id, a document GUID string and a computer
 * name. Lists of these are written and read by user SID and search GUID.
 */
using System;

namespace Brabefen.Auditing
{
    [Serializable]
    public class LogSearchResult
    {
        private long _seqId;
        private string _docGUID;
        private string _computer;

        public long seqId
        {
            get { return _seqId; }
            set { _seqId = value; }
        }

        public string docGUID
        {
            get { return _docGUID; }
            set { _docGUID = value; }
        }

        public string computer
        {
            get { return _computer; }
            set { _computer = value; }
        }
    }
}
