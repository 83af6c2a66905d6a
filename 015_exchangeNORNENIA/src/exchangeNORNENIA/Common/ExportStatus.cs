using System;

namespace exchangeNORNENIA.Common
{
	/// <summary>
	/// Export status class
	/// </summary>
	[Serializable]
	public class ExportStatus
	{
		// Status, i.e. Running, Stopping, Stopped
		private int _status;
		// Total amount of messages to export
		private Int64 _messageCount;
		// Current amount of processed messages out of MessageCount messages
		private Int64 _processedCount;
		// Current amount of failed messages
		private Int64 _errorCount;

		/// <summary>
		/// Constructor
		/// </summary>
		public ExportStatus()
		{
		}

		/// <summary>
		/// Numeric status code; the values are defined by the callers.
		/// </summary>
		public int Status
		{
			get
			{
				return _status;
			}
			set
			{
				_status = value;
			}
		}

		/// <summary>
		/// ProcessedCount and ErrorCount are counted against this total.
		/// </summary>
		public Int64 MessageCount
		{
			get
			{
				return _messageCount;
			}
			set
			{
				_messageCount = value;
			}
		}

		public Int64 ProcessedCount
		{
			get
			{
				return _processedCount;
			}
			set
			{
				_processedCount = value;
			}
		}

		public Int64 ErrorCount
		{
			get
			{
				return _errorCount;
			}
			set
			{
				_errorCount = value;
			}
		}
	}
}
