using System;
using System.Runtime.Serialization;
using Encore.CoreExceptions;
using Encore.EDI.DataContainers.Base;
using System.Diagnostics.CodeAnalysis;

namespace Encore.EDI.DataContainers.Types.Reminder
{
    /// <summary>
    /// Container for reminder interaction data.
    /// Schema Version: 1.0
    /// </summary>
    [Serializable]
    [SuppressMessage("Microsoft.Usage", "CA2229:ImplementSerializationConstructors")]
    public sealed class ReminderInteractionDT : DataContainerBase, ISerializable, IEquatable<ReminderInteractionDT>
    {
        /// <summary>
        /// Unlike the other containers, the constructor below is public, and GetObjectData is an
        /// explicit interface implementation, so it can only be called through ISerializable.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;

        /// <summary>
        /// Initializes a new instance of the ReminderInteractionDT class.
        /// </summary>
        public ReminderInteractionDT()
        {
        }

        /// <summary>
        /// Gets or sets the reminder guid that the interaction is associated with.
        /// </summary>
        public Guid ReminderGuid { get; set; }

        /// <summary>
        /// Gets or sets the reminder interaction guid.
        /// </summary>
        public Guid InteractionGuid { get; set; }

        /// <summary>
        /// Gets or sets the created by guid.
        /// </summary>
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Deserialization Constructor.
        /// </summary>
        /// <param name="info">Serialization information.</param>
        /// <param name="context">Streaming context.</param>
        public ReminderInteractionDT(SerializationInfo info, StreamingContext context)
        {
            int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
            int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

            // Only major version 1 is understood; the minor version is read only for the error
            // text.
            switch (schemaVersionMajor)
            {
                case 1:
                    ReminderGuid = (Guid)info.GetValue("reminderGuid", typeof(Guid));
                    InteractionGuid = (Guid)info.GetValue("interactionGuid", typeof(Guid));
                    CreatedBy = (Guid)info.GetValue("createdBy", typeof(Guid));
                    break;

                default:
                    throw new EncoreException("Invalid Schema Version, " + schemaVersionMajor + "." + schemaVersionMinor);
            }
        }

        /// <summary>
        /// Gets object data
        /// </summary>
        /// <param name="info">serialize info</param>
        /// <param name="context">streaming context</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("schemaVersionMajor", ReminderInteractionDT.SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", ReminderInteractionDT.SCHEMA_VERSION_MINOR);
            info.AddValue("reminderGuid", ReminderGuid);
            info.AddValue("interactionGuid", InteractionGuid);
            info.AddValue("createdBy", CreatedBy);
        }

        /// <summary>
        /// True if the containers are equal.
        /// </summary>
        /// <param name="other">The container to compare to</param>
        /// <returns>True if containers are equal, false otherwise.</returns>
        public bool Equals(ReminderInteractionDT other)
        {
            bool result = false;

            // Guid equality compares values, so matching all three guids is enough; a null other
            // throws instead of returning false.
            if (this.InteractionGuid == other.InteractionGuid
                    && this.ReminderGuid == other.ReminderGuid
                    && this.CreatedBy == other.CreatedBy)
            {
                result = true;
            }

            return result;
        }
    }
}
