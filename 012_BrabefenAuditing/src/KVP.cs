using System;

namespace Brabefen.Auditing
{
    /// <summary>
    /// Represents key/value pair (safe to serialize to binary).
    /// </summary>
    [Serializable]
    public struct KVP<K, V>
    {
        /// <summary>
        /// Public fields on a struct keep the pair a plain value that binary serialization can
        /// copy.
        /// </summary>
        public K Key;
        public V Value;
    }
}
