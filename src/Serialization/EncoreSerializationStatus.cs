namespace Encore.DataAccessLayer.Serialization
{
    /// <summary>
    /// Outcome of an EncoreTypeSerializer call.
    /// </summary>
    public enum EncoreSerializationStatus
    {
        Success,
        Failure
    }
}
