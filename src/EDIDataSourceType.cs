using System;

namespace Encore.EDI.DataContainers
{
    /// <summary>
    /// An enumeration for distinguishing the different data sources.
    /// </summary>
    [Serializable]
    public enum EDIDataSourceType
    {
        /// <summary>
        /// Unknown is 0, the value a field of this type holds when it is never set.
        /// </summary>
        Unknown,
        EncorePro18,        
        EncorePro2,
    }
}
