/*
 * Keeps a process-wide key/value table behind a lazily created singleton, used in place of ASP.NET
 * session state. Every read and write takes the same lock, and entries are shared by all requests
 * and users until removed, so keys carry the user name to keep them apart.
 */
#region Require
using System.Collections.Generic;
using System.Web;

#endregion


namespace exchangeNorneniaOwaNetMvc.Models
{
    /// <summary>
    /// For OWA, Session.Mailbox and Session.ExchUserCulture is not usable as every action will redirect to a new session
    /// </summary>
    public class SessionManager
    {
        #region Fields

        /// <summary>
        /// volatile together with the second null check in Current lets threads see the finished
        /// instance without taking the lock on every read.
        /// </summary>
        private static volatile SessionManager _current = null;

        /// <summary>
        /// Static, so one table serves the whole process for its lifetime.
        /// </summary>
        private static Dictionary<string, object> sessionsTable;

        private static readonly object syncLock = new object();

        #endregion

        #region Properties
        public static SessionManager Current
        {
            get
            {
                if (_current == null)
                {
                    lock (syncLock)
                    {
                        if (_current == null)
                        {
                            _current = new SessionManager();
                        }
                    }
                }

                return _current;
            }
        }

        #endregion



        #region Constructors

        public SessionManager()
        {
            sessionsTable = new Dictionary<string, object>();
        }

        #endregion

        #region Methods

        public void Add(string key, object value)
        {
            lock (syncLock)
            {
                // An existing key is overwritten instead of throwing as Dictionary.Add would.
                if (sessionsTable.ContainsKey(key))
                {
                    sessionsTable[key] = value;
                    return;
                }

                sessionsTable.Add(key, value);
            }
        }

        public void Remove(string key)
        {
            lock (syncLock)
            {
                // Removing an absent key does nothing.
                if (sessionsTable.ContainsKey(key))
                {
                    sessionsTable.Remove(key);
                }
            }
        }

        public object Get(string key)
        {
            lock (syncLock)
            {
                // A missing key and a stored null both return null.
                if (!sessionsTable.ContainsKey(key))
                    return null;
                return sessionsTable[key];
            }
        }

        #endregion
    }
}
