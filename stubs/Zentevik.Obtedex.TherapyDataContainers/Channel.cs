// Stand-in for the therapy data containers library's Channel: only what this library uses.
using System;

namespace Zentevik.Obtedex.TherapyDataContainers.PTD.Periodic
{
    /// <summary>
    /// One wave form channel of a therapy session.
    /// </summary>
    [Serializable]
    public class Channel
    {
    }
}
