using System;
using System.Collections.Generic;

namespace PermissionProvider
{
    /// <summary>
    /// Process-wide cache shared by all callers; every read and write of the dictionary goes
    /// through the single lock object.
    /// </summary>
    static class ExchangeInfoCache
    {
        private static object _lock = new object();
        private static System.Collections.Generic.Dictionary<string, int> _cache = null;

        /// <summary>
        /// this function finds the key 'key' and searches it in provided
        /// cache and returns data in int when found, else returns -1
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public static int FindExchangeVersion( String key )
        {
            /// ensures thread safety when multiple threads want to access this class
            lock ( _lock )
            {
                // Created lazily here and in the add method, so whichever runs first builds it
                // under the lock.
                if ( _cache == null )
                {
                    _cache = new Dictionary<string, int>();
                }

                // A null key makes the dictionary lookup throw.
                if ( _cache.ContainsKey( key ) )
                {
                    // object found in the cache
                    return _cache[key];
                }
            }
            // Reached only on a miss; -1 means "not cached", so -1 should not be stored as a real
            // version.
            return -1;
        }

        /// <summary>
        /// this function adds the key 'key' and value to the cache, if not present
        /// </summary>
        /// <param name="key"></param>
        /// <param name="val"></param>
        public static void AddExchangeVersion( String key , int val )
        {
            lock ( _lock )
            {
                if ( _cache == null )
                {
                    _cache = new Dictionary<string, int>();
                }

                // The first value stored for a key wins; later adds with a different value are
                // ignored.
                if ( !_cache.ContainsKey( key ) )
                {
                    _cache.Add( key , val );
                }
            }
        }

    }
}
