/*
 * Declares tag management. Tags are created per user or globally from a GUID string and a name,
 * then addressed by integer id. Tagged entries come back as a DataTable or as counts keyed by tag
 * id. Entries are tagged or untagged either by an id array or by a task id, and the string-array
 * task variant returns an ExportResult.
 */
using System.Data;
using System.Collections.Generic;

namespace Brabefen.Auditing
{
	/// <summary>
	/// NORNENIA tag manager
	/// </summary>
    public interface INorneniaTagging
    {
		int CreateTag(string tagGuid, string tagName, string userName);
        int CreateGlobalTag(string tagGuid, string tagName);
        void RenameTag(int tagId, string tagName);
        void DeleteTag(int tagId);
        Tag[] GetTags(string userName);
		
        DataTable GetTaggedEntries(int tagId, string userName, LogFilter filter, LogField sortBy, SortOrder sortOrder);
        int GetTaggedEntryCount(int tagId, string userName, LogFilter filter);
        Dictionary<int, int> GetTaggedEntriesCount(Tag[] tags, string userName, LogFilter filter);

		void TagEntries(string userName, Tag tag, long[] entryIds, bool addTag);
        void TagEntries(string userName, Tag tag, string taskId, bool addTag);
        ExportResult TagEntries(string taskId, string[] tagsList, bool addTag, string ownerName);
		
        Tag[] GetEntryTags(long entryId, string userName);
		DataTable GetEntriesTags(string userName);
    }
}
