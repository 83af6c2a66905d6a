using System;
using System.Diagnostics;

namespace Brabefen.Auditing
{
    /// <summary>
    /// This class encapsulates exception handling logic for software components that implement logging features. 
    /// </summary>
    /// <remarks>
    /// This class uses the singleton design pattern to ensure that there is only one instance of the object that exists within
    /// an AppDomain context. Also, to protect the singleton from unauthorized access, all instance-level methods are declared
    /// as private. Functionality is exposed via public static methods so that the shared instance can be reused throughout an
    /// application.
    /// </remarks>
    public class LogFailureHandler
    {
        /// <summary>
        /// Sync object for synchronization. Singleton instances declared with an initializer execute under a type
        /// constructor and are by design thread-safe.
        /// </summary>
        private readonly object _syncRoot;

        /// <summary>
        /// Date and time of last log failure.
        /// </summary>
        private DateTime? _lastCommit;

        /// <summary>
        /// On-going logging failure count.
        /// </summary>
        /// <remarks>
        /// A failure count is displayed when a log failure is reported. This is done to avoid flooding an event log with unnecessary
        /// messages. When a message is displayed a count of the number of times the failure occurred since the last time a message
        /// was display is also shown.
        /// </remarks>
        private int _failureCount;

        /// <summary>
        /// Initializes a new instance of the <see cref="LogFailureHandler"/> class.
        /// </summary>
        private LogFailureHandler()
        {
            _syncRoot = new object();
            _lastCommit = null;
            _failureCount = 0;
        }

        /// <summary>
        /// Writes data to an event log if the specified error is a unique logging failure.
        /// </summary>
        /// <param name="source">The application that is causing the logging failure.</param>
        /// <param name="error">The error that is being logged.</param>
        private void InternalWriteFailure(string source, Exception error)
        {
            if (source == null)
                throw new ArgumentNullException("source");

            if (error == null)
                throw new ArgumentNullException("error");

            try
            {
                // Local time, despite the variable name; the same value is stored as the last
                // commit time and shown in later messages.
                DateTime utcNow = DateTime.Now; // No need to sync here and grab this inside the lock... we just need a decent representation of 'now'
                // Read outside the lock, so two first failures racing each other can both report
                // themselves as the initial failure.
                bool initialFailure = !_lastCommit.HasValue;
                int failureCount;   // Number of failures recorded before last log event
                bool doCommit;      // Flag that tells the failure handler to commit data to the event log

                // If number of failures is to be logged, use a sync
                lock (_syncRoot)
                {
                    // Time out message after 5 minutes if there were no more failure log events
                    if (initialFailure || _lastCommit.Value.AddMinutes(5) <= utcNow)
                    {
                        // Example: 3 failures suppressed since the last write, plus this one,
                        // gives a reported count of 4.
                        failureCount = _failureCount + 1;   // Failure count here is the previous 'On-going logging count' + the initial failure that just happened
                        doCommit = true;
                        // The counter is reset inside the lock so that failures arriving during
                        // the event log write count toward the next message.
                        _failureCount = 0;
                    }
                    else
                    {
                        failureCount = 0;
                        doCommit = false;
                        _failureCount++;    
                    }
                }

                // Commit logging failure if necessary
                if (doCommit)
                {
                    string log;

                    // Initial message matches the normal format for failures, further messages are composited with a duration of the failures
                    if (initialFailure)
                    {
                        log = string.Format("An audit logging failure occured. The error was:{0}{1}", Environment.NewLine, error);
                    }
                    else if (failureCount == 1)
                    {
                        // _lastCommit still holds the previous write time here, because it is only
                        // updated after the entry is written.
                        log = string.Format("There was an audit logging failure since {0}. The error was:{1}{2}", _lastCommit, Environment.NewLine, error);
                    }
                    else
                    {
                        log = string.Format("There were {0} audit logging failures since {1}. The last error was:{2}{3}", failureCount, _lastCommit, Environment.NewLine, error);
                    }
                    
                    // Commit log
                    EventLog.WriteEntry(source, log, EventLogEntryType.Error);

                    // Save time of last commit
                    _lastCommit = utcNow;
                }
            }
            catch (Exception e)
            {
                // The last thing we want to happen is for an exception to be thrown... essentially if this class fails then we can't
                // do anything. At least we can write to the trace stream
                System.Diagnostics.Trace.WriteLine("LogFailureHandler:ERROR Failed to write logging failure to event log." + Environment.NewLine + e.ToString());
            }
        }

        /// <summary>
        /// Writes a message to an event log if this class has not encountered similar exceptions in the past five minutes.
        /// </summary>
        /// <param name="source">The application that is causing the logging failure.</param>
        /// <param name="error">The error that is being logged.</param>
        public static void WriteFailure(string source, Exception error)
        {
            InstanceHolder.Instance.InternalWriteFailure(source, error);
        }
    
        /// <summary>
        /// Encapsulates a singleton instance of <see cref="LogFailureHandler"/> class.
        /// </summary>
        private static class InstanceHolder
        {
            /// <summary>
            /// Created when InstanceHolder is first touched, so the runtime type initializer makes
            /// creation thread-safe without a lock.
            /// </summary>
            public static readonly LogFailureHandler Instance = new LogFailureHandler();
        }
    }
}
