/*
 * Declares the reading side of the audit log: the category tree, filtered and paged log entries
 * with their counts, stored search results keyed by user SID and search GUID, task items and task
 * status, single entries, and lists of computers and users. Entry pages are selected by start
 * index and count and sorted by a LogField and a SortOrder. Tagging is reached through
 * GetTaggingProvider.
 */
using System.Collections.Generic;

namespace Brabefen.Auditing
{
	/// <summary>
	/// NORNENIA log reader.
	/// </summary>
    public interface INorneniaAudit
    {
		Category[] GetCategoryTree(int? parentCategoryId, bool directDescendantsOnly);
        int GetLogEntryCount(LogFilter filter);
        LogEntry[] GetLogEntries(LogFilter filter, int startIndex, int count, LogField sortBy, SortOrder sortOrder);
        LogEntry[] GetLogEntries(LogFilter filter, int startIndex, int rowCount, LogField sortBy, SortOrder sortOrder, string mbxLoc, string userName);
        long GetLogEntriesCount(LogFilter filter, string mbxLoc, string userName);
        int WriteSearchResults(string userSID, string searchGUID, List<LogSearchResult> searchResults);
        int AddTaskItems(string taskId, string categories);
        int DelTaskItems(string taskId);
        int GetTaskStatus(string taskId, out int processed);
        ExportResult TaskManageTags(string taskId, string[] tagsList, bool addTag, string userName);
        List<LogSearchResult> GetSearchResults(string userSID, string searchGUID);
        LogEntry GetLogEntry(long entryId);
        LogEntry GetLogEntry(long entryId, string tagOwner);
        INorneniaTagging GetTaggingProvider();

        string[] GetComputers();
        string[] GetUsers();

        void Ping();
	}
}
