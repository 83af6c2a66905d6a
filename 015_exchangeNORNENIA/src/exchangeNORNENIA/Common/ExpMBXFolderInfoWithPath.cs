/*
 * Adds a folder path to ExpMBXFolderInfo2. FolderPath and Path read and write the same field, so
 * they always hold the same value.
 */
using System;

namespace exchangeNORNENIA.Common
{
	[Serializable()]
	public class ExpMBXFolderInfoWithPath : ExpMBXFolderInfo2
	{
		protected string _folderPath = string.Empty;

		public ExpMBXFolderInfoWithPath(){}

		public string FolderPath 
		{
			get{ return _folderPath;}
			set{ _folderPath = value;}
		}

		public string Path 
		{
			get{ return _folderPath;}
			set{  _folderPath = value;}
		}
	}
}
