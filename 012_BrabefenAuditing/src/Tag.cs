/*
 * Serializable tag descriptor with an integer id, a GUID string, a name and a global flag. Every
 * property is writable, so it can be filled through the parameterless constructor and setters.
 */
using System;

namespace Brabefen.Auditing
{
    /// <summary>
    /// Represents a log entry tag.
    /// </summary>
    [Serializable]
    public class Tag
    {
        private int _id;
        private string _commonGuid;
        private string _name;
        private bool _isGlobal;

        public Tag()
        {
        }

        /// <summary>
        /// Sets all four fields at once without validating them, so null strings are stored as
        /// given.
        /// </summary>
        public Tag(int id, string commonGuid, string name, bool isGlobal)
        {
            _id = id;
            _commonGuid = commonGuid;
            _name = name;
            _isGlobal = isGlobal;
        }

        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        public string CommonGuid
        {
            get { return _commonGuid; }
            set { _commonGuid = value; }
        }

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public bool IsGlobal
        {
            get { return _isGlobal; }
            set { _isGlobal = value; }
        }
    }
}
