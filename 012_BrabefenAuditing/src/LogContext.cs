using System;

namespace Brabefen.Auditing
{
	/// <summary>
	/// Holds additional contextual information for a log entry.
	/// </summary>
	[Serializable]
	public class LogContext
	{
		private string _category;
		private string _user;
		private string _computer;

		/// <summary>
		/// Initializes a new instance of the <see cref="LogContext"/> class.
		/// </summary>
		public LogContext()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="LogContext"/> class.
		/// </summary>
		/// <param name="category">The category.</param>
		/// <param name="user">The user.</param>
		/// <param name="computer">The computer.</param>
		public LogContext(string category, string user, string computer)
		{
			// Null and empty are both rejected with ArgumentNullException, while the setters throw
			// ArgumentException for the same input.
			if (string.IsNullOrEmpty(category))
				throw new ArgumentNullException("category");
			if (string.IsNullOrEmpty(user))
				throw new ArgumentNullException("user");
			if (string.IsNullOrEmpty(computer))
				throw new ArgumentNullException("computer");

			_category = category;
			_user = user;
			_computer = computer;
		}

		/// <summary>
		/// Gets or sets the category to which a log entry belongs.
		/// </summary>
		public string Category
		{
			get { return _category; }
			set
			{
				if (string.IsNullOrEmpty(value))
					throw new ArgumentException("value");
				_category = value;
			}
		}

		/// <summary>
		/// Gets or sets the user.
		/// </summary>
		public string User
		{
			get { return _user; }
			set
			{
				if (string.IsNullOrEmpty(value))
					throw new ArgumentException("value");
				_user = value;
			}
		}

		/// <summary>
		/// Gets or sets the computer.
		/// </summary>
		public string Computer
		{
			get { return _computer; }
			set
			{
				if (string.IsNullOrEmpty(value))
					throw new ArgumentException("value");
				_computer = value;
			}
		}
	}
}
