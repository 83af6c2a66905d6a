/*
 * Keeps a process-wide string-to-object table behind a singleton that is created on first use
 * through Current. One lock object, syncLock, guards both creating the singleton and every read
 * and write of the table. Keys are compared with the Dictionary's default ordinal string comparer.
 * A null key makes ContainsKey throw. Values may be any object, including null.
 */
using System.Collections.Generic;

namespace exchangeNorneniaOwaNet
{
    public class SessionManager
    {
        private static volatile SessionManager _current = null;
        private static readonly object syncLock = new object();
        private static Dictionary<string, object> sessionsTable;

        public static SessionManager Current
        {
            get
            {
                // This is double-checked locking. The check outside the lock skips locking once
                // the instance exists. The check inside stops two threads that both saw null from
                // each building an instance. Declaring the field volatile makes the published
                // reference visible to other threads.
                if( _current == null )
                {
                    lock( syncLock )
                    {
                        if( _current == null )
                        {
                            _current = new SessionManager();
                        }
                    }
                }
                return _current;
            }
        }

        public SessionManager() 
        {
            // The table is static, so every constructor call resets it for all callers.
            sessionsTable = new Dictionary<string, object>();
        }

        public void Add( string key, object value )
        {
            lock( syncLock )
            {
                // An existing key is overwritten instead of making Dictionary.Add throw on a
                // duplicate.
                if ( sessionsTable.ContainsKey( key ) )
                {
                    sessionsTable[ key ] = value;
                }
                else
                {
                    sessionsTable.Add( key, value );
                }
            }
        }

        public void Remove( string key )
        {
            lock( syncLock )
            {
                if ( sessionsTable.ContainsKey( key ) )
                {
                    sessionsTable.Remove( key );
                }
            }
        }

        public object Get( string key )
        {
            // Reads take the same lock as writes, so a read never runs while a write is changing
            // the table.
            lock( syncLock )
            {
            // A missing key and a stored null value both return null, and callers cannot tell them
            // apart.
            if( !sessionsTable.ContainsKey( key ) )
            {
                return null;
            }
            else
            {
                return sessionsTable[ key ];
            }
            }
        }
    }
}
