using System;

namespace Encore.EDI.DataContainers
{
    /// <summary>
    /// Gender enumeration.
    /// </summary>
    [Serializable]
    public enum Gender
    {
        /// <summary>
        /// Generic unspecified.
        /// </summary>
        Unspecified,
        
        /// <summary>
        /// Female.
        /// </summary>
        Female,

        /// <summary>
        /// Male.
        /// </summary>
        Male
    }
}
