/*
 * Serializable list of ExpMBXFolderInfo with linear lookups by folder path or entry ID. Each
 * lookup walks the list in order, so its cost grows with the folder count. When paths repeat, the
 * first match wins.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace exchangeNORNENIA.Common
{
    [Serializable()]
    public class ExpMBXFolderCollection : List<ExpMBXFolderInfo>
    {
        public ExpMBXFolderCollection()
        {
        }

        public ExpMBXFolderCollection(int capacity)
            : base(capacity)
        {
        }

        #region - some helper functions -

        public bool ContainsFolder(string folderPath)
        {
            foreach (ExpMBXFolderInfo folder in this)
            {
                // String == is an ordinal, case-sensitive comparison, so paths that differ only in
                // case do not match.
                if (folder.FolderPath == folderPath)
                    return true;
            }
            return false;
        }

        public bool ContainsEntryID(string entryID)
        {
            foreach (ExpMBXFolderInfo folder in this)
            {
                if (folder.EntryID == entryID)
                    return true;
            }
            return false;
        }

        public ExpMBXFolderInfo GetFolder(string folderPath)
        {
            foreach (ExpMBXFolderInfo folder in this)
            {
                if (folder.FolderPath == folderPath)
                    return folder;
            }
            // Null is returned when no folder has the path, so callers must check the result
            // before using it.
            return null;
        }
        #endregion
    }
}
