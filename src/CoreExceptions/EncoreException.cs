using System;
using System.Runtime.Serialization;

namespace Encore.CoreExceptions
{
    /// <summary>
    /// Thrown when a container is handed data it cannot read, such as an unknown schema version.
    /// </summary>
    [Serializable]
    public class EncoreException : Exception
    {
        public EncoreException(string message)
            : base(message)
        {
        }

        protected EncoreException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
