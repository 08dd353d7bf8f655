// Stand-in for the therapy data containers library's StoredTherapyDataTypes: only what this library uses.
namespace Zentevik.Obtedex.TherapyDataContainers.Serialization
{
    /// <summary>
    /// What a block of stored therapy data holds.
    /// </summary>
    public enum StoredTherapyDataTypes
    {
        Channel = 1,
        ChannelList = 2
    }
}
