using System;

namespace Brabefen.Auditing
{
	/// <summary>
	/// Represents a log filter.
	/// </summary>
    [Serializable]
    public class LogFilter
	{
        private DateTime? _dateFrom;
        private DateTime? _dateTo;
        /// <summary>
        /// Null and empty arrays are passed on unchanged; how either is read is left to the
        /// filter's consumer.
        /// </summary>
        private LogLevel[] _levels;
        private string _userName;
        private string _computer;
        private string _method;
        private int[] _categories;
        /// <summary>
        /// Nullable so that null can mean no filtering on the tagged state.
        /// </summary>
        private int? _istagged;

		/// <summary>
        /// Initializes a new instance of the <see cref="LogFilter"/> class.
		/// </summary>
		public LogFilter()
		{
		}

		/// <summary>
		/// Gets or sets "date from".
		/// </summary>
        public DateTime? DateFrom
        {
            get { return _dateFrom; }
            set { _dateFrom = value; }
        }

		/// <summary>
		/// Gets or sets "date to".
		/// </summary>
        public DateTime? DateTo
        {
            get { return _dateTo; }
            set { _dateTo = value; }
        }

		/// <summary>
		/// Gets or sets an array of log levels.
		/// </summary>
        public LogLevel[] Levels
        {
            get { return _levels; }
            set { _levels = value; }
        }

		/// <summary>
		/// Gets or sets a user name.
		/// </summary>
        public string UserName
        {
            get { return _userName; }
            set { _userName = value; }
        }

		/// <summary>
		/// Gets or sets a computer.
		/// </summary>
        public string Computer
        {
            get { return _computer; }
            set { _computer = value; }
        }

		/// <summary>
		/// Gets or sets a method.
		/// </summary>
        public string Method
        {
            get { return _method; }
            set { _method = value; }
        }

		/// <summary>
		/// Gets or sets an array of category identifiers.
		/// </summary>
        public int[] Categories
        {
            get { return _categories; }
            set { _categories = value; }
        }

        /// <summary>
		/// Gets or sets a flag to indicate that the log either is tagged or is not tagged.
		/// </summary>
        public int? IsTagged
		{
            get { return _istagged; }
            set { _istagged = value; }
		}
	}
}
