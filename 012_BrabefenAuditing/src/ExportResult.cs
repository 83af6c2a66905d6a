/*
 * Holds the outcome of a batch operation: counts of processed and failed items, a list of
 * key/value pairs for the failed items, and a note string. TaskManageTags and the task-based
 * TagEntries overload return it, and it is binary-serializable.
 */
using System;
using System.Collections.Generic;

namespace Brabefen.Auditing
{
    [Serializable]
    public class ExportResult
    {
		private int _processedCount = 0;
		private int _failedCount = 0;
        private List<KVP<string, string>> _failedGUIDs = new List<KVP<string, string>>();
        private string _errMsg = string.Empty;
		
		public ExportResult()
		{
		}
		
		/// <summary>
		/// The list passed in is stored as given, not copied, and the note is reset to empty. The
		/// parameterless constructor starts with an empty list instead.
		/// </summary>
		public ExportResult(int processedCount, int failedCount, List<KVP<string, string>> failedGUIDs)
		{
			_processedCount = processedCount;
			_failedCount = failedCount;
			_failedGUIDs = failedGUIDs;
			_errMsg = string.Empty;
		}

		public ExportResult(int processedCount, int failedCount, List<KVP<string, string>> failedGUIDs, string noteToDisplay)
		{
			_processedCount = processedCount;
			_failedCount = failedCount;
			_failedGUIDs = failedGUIDs;
			_errMsg = noteToDisplay;
		}
	
		public int ProcessedCount
		{
			get { return _processedCount; }
			set { _processedCount = value; }
		}
		
		public int FailedCount
		{
			get { return _failedCount; }
			set { _failedCount = value; }
		}
		
		public List<KVP<string, string>> FailedGUIDs
		{
			get {	return _failedGUIDs;	}
			set {	_failedGUIDs = value;	}
		}
		
		public string Note
        {
            get { return _errMsg; }
            set { _errMsg = value; }
        }
    }
}
