namespace exchangeNORNENIA.Common.Serialization
{
    /// <summary>
    /// Implementations own how their fields are written and read; DeserializeOwnedData is expected
    /// to read back, in the same order, what SerializeOwnedData wrote for the same context.
    /// </summary>
    public interface IOwnedDataSerializable
    {
        void SerializeOwnedData(SerializationWriter writer, object context);
        void DeserializeOwnedData(SerializationReader reader, object context);
    }
}
