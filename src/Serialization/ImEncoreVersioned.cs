using Zentevik.Obtedex.TherapyDataContainers.Serialization;

namespace Encore.DataAccessLayer.Serialization
{
    /// <summary>
    /// A block of serialized therapy data, tagged with what it holds and the version it was
    /// written under.
    /// </summary>
    public class ImEncoreVersioned
    {
        public int Version { get; set; }

        public StoredTherapyDataTypes VersionedType { get; set; }

        public byte[] SerializedData { get; set; }
    }
}
