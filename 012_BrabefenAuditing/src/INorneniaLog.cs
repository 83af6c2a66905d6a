/*
 * Declares the writing side of the log, with one method family for each LogLevel name, Debug
 * through Fatal. Each family has three overloads: a LogContext carrying category, user and
 * computer plus a message, then optionally a method name, then optionally an extra data object.
 */
namespace Brabefen.Auditing
{
	/// <summary>
	/// NORNENIA log writer
	/// </summary>
	public interface INorneniaLog
	{
		void Debug(LogContext context, object message);

		void Debug(LogContext context, object message, string method);

		void Debug(LogContext context, object message, string method, object data);

		void Info(LogContext context, object message);

		void Info(LogContext context, object message, string method);

		void Info(LogContext context, object message, string method, object data);

		void Warn(LogContext context, object message);

		void Warn(LogContext context, object message, string method);

		void Warn(LogContext context, object message, string method, object data);

		void Error(LogContext context, object message);

		void Error(LogContext context, object message, string method);

		void Error(LogContext context, object message, string method, object data);

		void Fatal(LogContext context, object message);

		void Fatal(LogContext context, object message, string method);

		void Fatal(LogContext context, object message, string method, object data);
	}
}
