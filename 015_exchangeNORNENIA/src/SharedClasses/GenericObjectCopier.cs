using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace SharedClasses
{
    /// <summary>
    /// Used to generate a deep copy of a serializable object.
    /// </summary>
    public static class GenericObjectCopier<T>
    {
        /// <summary>
        /// Used to perform the actual generation of the deep copy.
        /// </summary>
        /// <param name="objectToCopy">The object to copy.</param>
        /// <returns></returns>
        public static T DeepCopy(object objectToCopy)
        {
            // A null input yields default(T), which is null for reference types and zero or empty
            // for value types.
            if (objectToCopy == null)
                return default(T);
            using (var memoryStream = new MemoryStream())
            {
                // BinaryFormatter requires the whole object graph to be marked serializable, or
                // Serialize throws.
                var binaryFormatter = new BinaryFormatter();
                binaryFormatter.Serialize(memoryStream, objectToCopy);
                // Rewind so that Deserialize reads from the start of what was just written.
                memoryStream.Seek(0, SeekOrigin.Begin);
                return (T)binaryFormatter.Deserialize(memoryStream);
            }
        }
    }
}
