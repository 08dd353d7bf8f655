using System;

namespace Encore.EDI.DataContainers
{
    /// <summary>
    /// Serialization versions for EncoreListItems.
    /// </summary>
    [Serializable]
    public enum EncoreListItemSerializationVersion
    {
        /// <summary> Unknown. Used to detect corrupt data. </summary>
        Unknown = 0,

        /// <summary> The item is a Encore.DataContainers.EncoreListItem. </summary>
        Version1 = 1,

        /// <summary> The item is a Encore.EDI.DataContainers.EncoreListItem. </summary>
        Version2 = 2,
    }
}
