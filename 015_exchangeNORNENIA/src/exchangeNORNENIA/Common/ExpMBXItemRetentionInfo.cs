/*
 * Retention data for one document GUID: nullable archive and receive dates, a lifetime-begin value
 * and a retention time. These are set by property or all at once through the five-argument
 * constructor.
 */
using System;

namespace exchangeNORNENIA.Common
{
	[Serializable()]
	public class ExpMBXItemRetentionInfo
	{
		private string _docGuid = string.Empty;
		/// <summary>
		/// Nullable, so a missing date is null rather than the DateTime.MinValue used by the other
		/// item classes.
		/// </summary>
		private DateTime? _archiveDate;
		private DateTime? _receiveDate;
		/// <summary>
		/// LifeTimeBegin starts at -1, while RetentionTime starts at 0.
		/// </summary>
		private int _lifeTimeBegin = -1;
		private int _retention;

		public string DocGUID 
		{
			get{ return _docGuid; }
			set{ _docGuid = value; }
		}

		public DateTime? ArchiveDate 
		{
			get{ return _archiveDate; }
			set{ _archiveDate = value; }
		}

		public DateTime? ReceiveDate 
		{
			get{ return _receiveDate; }
			set{ _receiveDate = value; }
		}
		
		public int LifeTimeBegin 
		{
			get{ return _lifeTimeBegin; }
			set{ _lifeTimeBegin = value; }
		}

		public int RetentionTime 
		{
			get{ return _retention; }
			set{ _retention = value; }
		}

		public ExpMBXItemRetentionInfo(){}

		public ExpMBXItemRetentionInfo(string docGUID, DateTime? archiveDate, DateTime? receiveDate, int lifeTimeBegin, int retentionTime)
		{
			_docGuid = docGUID;
			_archiveDate = archiveDate;
			_receiveDate = receiveDate;
			_lifeTimeBegin = lifeTimeBegin;
			_retention = retentionTime;
		}
	}
}
