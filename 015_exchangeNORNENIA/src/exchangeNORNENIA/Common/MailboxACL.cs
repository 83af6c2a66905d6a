/*
 * Serializable access-control data for a mailbox. MailboxACE holds one entry's trustee, SID,
 * flags, ACE type, ACE flags and access mask. MailboxACL is a list of these entries with a path.
 * The fields are protected so subclasses can reach them.
 */
using System;
using System.Collections.Generic;

namespace exchangeNORNENIA.Common
{
	#region "MailboxACE"
	[Serializable()]
	public class MailboxACE
	{
		protected string _trustee;
		protected string _sid;
		protected int _flags;
		protected int _aceType;
		protected int _aceFlags;
		protected int _accessMask;
		
		public MailboxACE() 
		{
			_trustee = string.Empty;
			// The SID starts null while the trustee starts empty, so check SID for null before
			// using it.
			_sid = null;
			_flags = 0;
			_aceType = 0;
			_aceFlags = 0;
			_accessMask = 0;
		}

		public string Trustee 
		{
			get { return _trustee; }
			set { _trustee =  value; }
		}

		public string SID 
		{
			get { return _sid; }
			set { _sid = value; }
		}

		public int Flags 
		{
			get { return _flags; }
			set { _flags = value; }
		}

		public int AceType 
		{
			get { return _aceType; }
			set { _aceType = value; }
		}

		public int AceFlags 
		{
			get { return _aceFlags; }
			set { _aceFlags = value; }
		}

		public int AccessMask 
		{
			get { return _accessMask; }
			set { _accessMask = value; }
		}
	}
	#endregion

	#region "MailboxACL"
	[Serializable()]
	public class MailboxACL : List<MailboxACE>
	{
		/// <summary>
		/// _path has no initializer and stays null until Path is set.
		/// </summary>
		protected string _path;

		public string Path
		{
			get { return _path; }
			set { _path = value; }
		}
	}
	#endregion
}
