/*
 * Serializable description of an export task: name, owner, target mailbox, folder and target
 * folder paths, PST path and password, export type, last known status, settings value, media size,
 * time window and free-form additional options. Besides plain get/set properties it offers
 * ExcelExportBaseFolder, a read-only view of the folder path.
 */
using System;

namespace exchangeNORNENIA.Common
{
	[Serializable()]
	public class ExportTaskInfo
	{
		private string _name = string.Empty;
		/// <summary>
		/// The target mailbox and owner ids start at -1 as unset.
		/// </summary>
		private int _targetMBXID = -1;
		private int _taskOwner = -1;
		/// <summary>
		/// _folderPath, _pstPath, _pstPassword, _targetFolder and _additional have no initializer
		/// and are null until set, unlike _name.
		/// </summary>
		private string _folderPath;
		private ExportType _type;
		private string _pstPath;
		private string _pstPassword;
		private int _lastKnownStatus;
		private int _settings;
		private string _targetFolder;
		private int _mediaSize = 2000;
		private string _additional;
		/// <summary>
		/// The default window spans the whole DateTime range, from MinValue to MaxValue.
		/// </summary>
		private DateTime _startTime = DateTime.MinValue;
		private DateTime _endTime = DateTime.MaxValue;

		public ExportTaskInfo(){}

		public string Name 
		{
			get{ return _name; }
			set{ _name = value; }
		}

		public string FolderPath 
		{
			get{ return _folderPath;}
			set{ _folderPath = value;}
		}

		public int TaskOwner
		{
			get{ return _taskOwner; }
			set{ _taskOwner = value; }
		}

		public int TargetMBXID 
		{
			get{ return _targetMBXID; }
			set{ _targetMBXID = value; }
		}

		public string PSTPath
		{
			get{ return _pstPath; }
			set{ _pstPath = value; }
		}

		public string PSTPassword
		{
			get{ return _pstPassword; }
			set{ _pstPassword = value; }
		}

		public ExportType Type
		{
			get{ return _type; }
			set{ _type = value; }
		}

		public int Status
		{
			get{ return _lastKnownStatus; }
			set{ _lastKnownStatus = value; }
		}

		public int Settings
		{
			get{ return _settings; }
			set{ _settings = value; }
		}

		/// <summary>
		/// Destination folder of export or migrate operation for folders and items of the mailbox.
		/// </summary>
		public string TargetFolder
		{
			get{ return _targetFolder; }
			set{ _targetFolder = value; }
		}

		/// <summary>
		/// AdditionalInformation holds additional informatin about option (InplaceArchive for instance)
		///  separated by "|", e.g. option1=value1|option2=value2
		/// </summary>
		public string AdditionalInformation 
		{
			get{ return _additional; }
			set{ _additional = value; }
		}

		public DateTime StartTime
		{
			get{ return _startTime; }
			set{ _startTime = value; }
		}

		public DateTime EndTime
		{
			get{ return _endTime; }
			set{ _endTime = value; }
		}

		public int MediaSize
		{
			get{ return _mediaSize; }
			set{ _mediaSize = value; }
		}

		/// <summary>
		/// The base folder of the excel export file.
		/// </summary>
		public string ExcelExportBaseFolder
		{
			// Returns the same field as FolderPath, so setting FolderPath changes this value too.
			// It has no setter of its own.
			get{ return _folderPath; }
		}
	}
}
