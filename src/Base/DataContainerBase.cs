using System;

namespace Encore.EDI.DataContainers.Base
{
    /// <summary>
    /// Base of every data container.
    /// </summary>
    [Serializable]
    public abstract class DataContainerBase
    {
    }
}
