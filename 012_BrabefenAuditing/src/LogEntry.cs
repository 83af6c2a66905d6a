using System;
using System.Collections.Generic;

namespace Brabefen.Auditing
{
	/// <summary>
	/// Specifies a log level for an audit entry.
	/// </summary>
    public enum LogLevel : short
    {
        /// <summary>
        /// Stored as short; the numbers follow declaration order (Debug 0 to Fatal 4), so
        /// reordering changes stored and filtered values.
        /// </summary>
        Debug,
        Info,
        Warn,
        Error,
        Fatal
    }

	/// <summary>
	/// Represents a log entry.
	/// </summary>
    [Serializable]
    public class LogEntry
	{
        private long _id;
        private string _category;
        private string _message;
        private LogLevel _level;
        private DateTime _date;
        private string _userName;
        private string _computer;
        private string _method;
        private string _data;
        private List<Tag> _tags;
        private int _isTagged;

		/// <summary>
		/// Initializes a new instance of the <see cref="LogEntry"/> class.
		/// </summary>
        public LogEntry(long id, string category, string message, LogLevel level, DateTime date, string userName, string computer, string method, string data, int isTagged)
		{
            _id = id;
			_category = category;
			_message = message;
			_level = level;
			_date = date;
			_userName = userName;
            _computer = computer;
            _method = method;
            _data = data;
            _isTagged = isTagged;
		}

        /// <summary>
		/// Initializes a new instance of the <see cref="LogEntry"/> class.
		/// </summary>
        public LogEntry(long id, string category, string message, LogLevel level, DateTime date, string userName, string computer, string method, string data)
		{
			_id = id;
			_category = category;
			_message = message;
			_level = level;
			_date = date;
			_userName = userName;
            _computer = computer;
            _method = method;
            _data = data;
		}

		/// <summary>
		/// Gets the ID.
		/// </summary>
        public long Id
        {
            get { return _id; }
        }

		/// <summary>
		/// Gets the category.
		/// </summary>
        public string Category
		{
			get { return _category; }
		}

		/// <summary>
		/// Gets the message.
		/// </summary>
        public string Message
		{
			get { return _message; }
		}

		/// <summary>
		/// Gets the level.
		/// </summary>
        public LogLevel Level
		{
			get { return _level; }
		}

		/// <summary>
		/// Gets the date.
		/// </summary>
        public DateTime Date
		{
			get { return _date; }
		}

		/// <summary>
		/// Gets the name of the user.
		/// </summary>
		public string UserName
		{
			get { return _userName; }
		}

		/// <summary>
		/// Gets the computer name.
		/// </summary>
        public string Computer
		{
			get { return _computer; }
		}

		/// <summary>
		/// Gets the method.
		/// </summary>
        public string Method
		{
			get { return _method; }
		}

		/// <summary>
		/// Gets the data.
		/// </summary>
        public string Data
		{
			get { return _data; }
		}

		/// <summary>
		/// Gets or sets the tags.
		/// </summary>
        public List<Tag> Tags
        {
            get { return _tags; }
            set { _tags = value; }
        }

		/// <summary>
		/// Gets or sets the tagged flag.
		/// </summary>
        public int IsTagged
        {
            get { return _isTagged; }
            set { _isTagged = value; }
        }
    }
}
