using System;

namespace exchangeNORNENIA.Common
{
	/// <summary>
	/// This class represents the document info to extract
	/// </summary>
	[Serializable]
	public class ExportDocumentInfo
	{
		// Document GUID
		private string _docguid;
		// A specific document version. Set to -1 if the current version is to be extracted.
		private int _docVersion = -1;
		// Mailbox id
		private int _mbxid = -1;
		// Parent folder where the document should be extracted to.
		private string _parentFolder = string.Empty;

		/// <summary>
		/// Version and mailbox default to -1, meaning the current version and no mailbox.
		/// </summary>
		public ExportDocumentInfo()
		{
		}

		/// <summary>
		/// Without a version the current version (-1) is exported.
		/// </summary>
		public ExportDocumentInfo(string docguid) : this(docguid, -1)
		{
		}

		public ExportDocumentInfo(string docguid, int docVersion)
		{
			_docguid = docguid;
			_docVersion = docVersion;
		}

		public ExportDocumentInfo(string docguid, int docVersion, int mbxid, string parentFolder) : this(docguid, docVersion)
		{
			_mbxid = mbxid;
			_parentFolder = parentFolder;
		}

		public string DOCGUID
		{
			get
			{
				return _docguid;
			}
			set
			{
				_docguid = value;
			}
		}

		public int DocVersion
		{
			get
			{
				return _docVersion;
			}
			set
			{
				_docVersion = value;
			}
		}

		public int MBXID
		{
			get
			{
				return _mbxid;
			}
			set
			{
				_mbxid = value;
			}
		}

		public string ParentFolder
		{
			get
			{
				return _parentFolder;
			}
			set
			{
				_parentFolder = value;
			}
		}
	}
}
