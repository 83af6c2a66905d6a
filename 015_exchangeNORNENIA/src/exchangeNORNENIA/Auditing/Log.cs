using System;
using System.Diagnostics;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;

using Brabefen.Auditing;

namespace exchangeNORNENIA.Auditing
{
	/// <summary>
	/// Process-wide singleton that forwards audit records over .NET Remoting; every access is
	/// serialized by _syncRoot.
	/// </summary>
	public class Log
	{
		#region Nested Types

		/// <summary>
		/// The nested holder delays creating the instance, and so registering the TCP channel,
		/// until Log is first used.
		/// </summary>
		private static class InstanceHolder
		{
			public static readonly Log Instance = new Log();
		}

		#endregion

		#region Private Fields

		private readonly object _syncRoot;
		private LogSettings _settings;
		
		private string _product = "Email Archive";
		private INorneniaLog _log;
		private DateTime _lastConnectAttempt = DateTime.Now;

		#endregion

		/// <summary>
		/// Registering a channel twice throws, so this runs once per process; a failure is only
		/// traced, and _syncRoot is set first.
		/// </summary>
		private Log()
		{
			try
			{
				_syncRoot = new object();
				ChannelServices.RegisterChannel(new TcpClientChannel("tcp_Auditing", null), true);
			}
			catch (Exception ex)
			{
				Trace.WriteLine(ex);
			}
		}

		#region Public Methods / Properties

		/// <summary>
		/// Initializes NORNENIA.Log layer with new auditing server details.
		/// </summary>
		public static void Init(LogSettings settings)
		{
			InstanceHolder.Instance.UpdateSettings(settings);
		}

		/// <summary>
		/// Flag indicating whether logging is enabled.
		/// </summary>
		public static bool Enabled { get { return ( (InstanceHolder.Instance._settings != null) && InstanceHolder.Instance._settings.Enabled); } }

		/// <summary>
		/// The auditing product name (used in the log category).
		/// </summary>
		public static string Product { get { return InstanceHolder.Instance._product; } }

		/// <summary>
		/// Log a new message.
		/// </summary>
		/// <param name="level">The level on which this message should be logged.</param>
		/// <param name="category">The category for this message.</param>
		/// <param name="user">The user accredeted to log the message.</param>
		/// <param name="message">The message itself.</param>
		/// <param name="method">The method that is logging this message.</param>
		/// <param name="data">Optional attachment for the log message.This parameter can be null</param>
		public static void Write(LogLevel level, string category, string user, object message, string method, Object data)
		{
			InstanceHolder.Instance.WriteInternal(level, category, user, message, method, data, false);
		}

		#endregion
		
		#region Private Methods

		/// <summary>
		/// Replacing the settings drops the current proxy; disabled or null settings turn logging
		/// off until Init is called again.
		/// </summary>
		private void UpdateSettings(LogSettings settings)
		{
			lock (_syncRoot)
			{
				try
				{
					// Get the "new" auditing server...
					_settings = settings;
					if ((_settings == null) || (!_settings.Enabled))
					{
						// No need to do anything in case when the auditing is disabled...
						_log = null;
						return;
					}

					// Create new instance on-demand, in case settings are enabled and logger did not connect yet
					_log = CreateLogInstance();	
				}
				catch (Exception ex)
				{
					Trace.WriteLine("Failed to connect to the auditing service: " + ex.ToString());	
					_log = null;
				}
			}
		}

		/// <summary>
		/// Records the attempt time before connecting so a failure still starts the two-minute
		/// retry wait.
		/// </summary>
		private INorneniaLog CreateLogInstance()
		{
			_lastConnectAttempt = DateTime.Now;

			// Create new instance.
			var logger = (INorneniaLog)Activator.GetObject(typeof(INorneniaLog), _settings.ServiceUrl);
			if ((logger == null) && (_settings.Enabled))
                throw new Exception(String.Format("Failed to connect to the auditing service ({0}).", _settings.ServiceUrl));

			return logger;
		}

		/// <summary>
		/// Remote call failures are traced and reported to LogFailureHandler; they are rethrown
		/// only when throwOnError is set, which Write never does.
		/// </summary>
		private void WriteInternal(LogLevel level, string category, string user, object message, string method, object data, bool throwOnError)
		{
			lock (_syncRoot)
			{
				try
				{
					// We support "lazy" logger creation if the connecting to logger's tcp/ip port failed previously
					if (( _log == null ) && ( _settings != null ) && ( _settings.Enabled ) && (_lastConnectAttempt.AddMinutes(2) <= DateTime.Now))
						_log = CreateLogInstance();

					if (_log != null)
					{
						LogContext context = new LogContext(category, user, Environment.MachineName);
						switch (level)
						{
							case LogLevel.Debug:
								_log.Debug(context, message, method, data);
								break;

							case LogLevel.Info:
								_log.Info(context, message, method, data);
								break;

							case LogLevel.Warn:
								_log.Warn(context, message, method, data);
								break;

							case LogLevel.Error:
								_log.Error(context, message, method, data);
								break;

							case LogLevel.Fatal:
								_log.Fatal(context, message, method, data);
								break;
						}
					}
				}
				catch (Exception ex)
				{
					Trace.WriteLine("Failed to write audit log: " + ex.ToString());
					LogFailureHandler.WriteFailure(_product, ex);
					if (throwOnError)
						throw;
				}
			}
		}

		#endregion
	}
}
