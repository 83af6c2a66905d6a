/*
 * Process-wide lookup tables that remember resolved user, group and dynamic-group details by name,
 * so the same account need not be resolved twice. UserInfo holds a name, distinguished name and
 * SID. UserInfoCache keeps three separate dictionaries, each created on first use and all guarded
 * by one lock. Find methods return null on a miss. Add methods keep the first entry stored for a
 * name and ignore later ones.
 */
using System.Collections.Generic;

namespace PermissionProvider
{
    /// <summary>
    /// Plain holder; every field starts null until set.
    /// </summary>
    internal sealed class UserInfo
    {
        private string _user;
        private string _distinguishedName;
        private string _sid;

        public string User
        {
            get { return _user; }
            set { _user = value; }
        }

        public string DistinguishedName
        {
            get { return _distinguishedName; }
            set { _distinguishedName = value; }
        }

        public string Sid
        {
            get { return _sid; }
            set { _sid = value; }
        }
    }

    internal static class UserInfoCache
    {
        /// <summary>
        /// Users, groups and dynamic groups are kept apart, so one name can hold a different entry
        /// in each table.
        /// </summary>
        private static Dictionary<string, UserInfo> _cache;
        private static Dictionary<string, UserInfo> _groups;
        private static Dictionary<string, UserInfo> _dynamicGroups;
        /// <summary>
        /// One lock guards all three tables, so any cache call waits for any other.
        /// </summary>
        private static object _lock = new object();

        /// <summary>
        /// Keys use the default case-sensitive string comparison, so a name that differs only in
        /// case misses. A null name throws from the dictionary.
        /// </summary>
        public static UserInfo FindUserInformation(string name)
        {
            lock (_lock)
            {
                if (_cache == null)
                {
                    _cache = new Dictionary<string, UserInfo>();
                }

                if (_cache.ContainsKey(name))
                {
                    return _cache[name];
                }
            }

            return null;
        }

        /// <summary>
        /// A second add for an existing name is ignored, keeping the first entry. A null val is
        /// stored and later returned as null, which looks the same as a miss.
        /// </summary>
        public static void AddUserInformation(string name, UserInfo val)
        {
            lock (_lock)
            {
                if (_cache == null)
                {
                    _cache = new Dictionary<string, UserInfo>();
                }

                if (!_cache.ContainsKey(name))
                {
                    _cache.Add(name, val);
                }
            }
        }

        /// <summary>
        /// Same miss and comparison rules as FindUserInformation, applied to the group table.
        /// </summary>
        public static UserInfo FindGroupInformation(string name)
        {
            lock (_lock)
            {
                if (_groups == null)
                {
                    _groups = new Dictionary<string, UserInfo>();
                }

                if (_groups.ContainsKey(name))
                {
                    return _groups[name];
                }
            }

            return null;
        }

        /// <summary>
        /// First entry for a name wins, as in AddUserInformation.
        /// </summary>
        public static void AddGroupInformation(string name, UserInfo val)
        {
            lock (_lock)
            {
                if (_groups == null)
                {
                    _groups = new Dictionary<string, UserInfo>();
                }

                if (!_groups.ContainsKey(name))
                {
                    _groups.Add(name, val);
                }
            }
        }

        /// <summary>
        /// Reads only the dynamic-group table.
        /// </summary>
        public static UserInfo FindDynamicGroupInformation(string name)
        {
            lock (_lock)
            {
                if (_dynamicGroups == null)
                {
                    _dynamicGroups = new Dictionary<string, UserInfo>();
                }

                if (_dynamicGroups.ContainsKey(name))
                {
                    return _dynamicGroups[name];
                }
            }

            return null;
        }

        /// <summary>
        /// First entry for a name wins here as well.
        /// </summary>
        public static void AddDynamicGroupInformation(string name, UserInfo val)
        {
            lock (_lock)
            {
                if (_dynamicGroups == null)
                {
                    _dynamicGroups = new Dictionary<string, UserInfo>();
                }

                if (!_dynamicGroups.ContainsKey(name))
                {
                    _dynamicGroups.Add(name, val);
                }
            }
        }
    }
}
