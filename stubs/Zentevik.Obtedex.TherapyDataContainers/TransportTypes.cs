// Stand-in for the therapy data containers library's TransportTypes: only what this library uses.
namespace Zentevik.Obtedex.TherapyDataContainers.Base
{
    /// <summary>
    /// How a download reached the server, stored as its Int32 value.
    /// </summary>
    public enum TransportTypes
    {
    }
}
