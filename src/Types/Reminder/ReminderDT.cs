using System;
using System.Linq;
using System.Runtime.Serialization;
using Encore.CoreExceptions;
using Encore.EDI.DataContainers.Base;

namespace Encore.EDI.DataContainers.Types.Reminder
{
    /// <summary>
    /// Defines a reminder.
    /// Version: Schema 2.0
    /// </summary>
    [Serializable]
    public class ReminderDT : DataContainerBase, ISerializable
    {
        /// <summary>
        /// GetObjectData writes these through VersionMajor and VersionMinor.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 2;
        private const int SCHEMA_VERSION_MINOR = 0;

        /// <summary>
        /// Initializes a new instance of the ReminderDT class.
        /// </summary>
        public ReminderDT()
        {
            // A reminder built without a source is taken to come from EncorePro2, the source that
            // writes schema 2.
            EDIDataSource = EDIDataSourceType.EncorePro2;
        }

        /// <summary>
        /// Initializes a new instance of the ReminderDT class.
        /// </summary>
        /// <param name="ediDataSource">The sender who sent the reminder data.</param>
        public ReminderDT(EDIDataSourceType ediDataSource)
        {
            EDIDataSource = ediDataSource;
        }

        /// <summary>
        /// The completion status of the reminder.
        /// </summary>
        public bool Completed { get; set; }

        /// <summary>
        /// Gets or sets the date that the reminder was completed.
        /// </summary>
        public DateTime CompletedDate { get; set; }

        /// <summary>
        /// Gets or sets the date that the reminder was created.
        /// </summary>
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Gets or sets the date that the reminder is scheduled for.
        /// </summary>
        public DateTime DueDate { get; set; }

        /// <summary>
        /// Gets or sets the date that the reminder was last updated.
        /// </summary>
        public DateTime LastUpdate { get; set; }

        /// <summary>
        /// Gets or sets the reminder GUID.
        /// </summary>
        public Guid ReminderGUID { get; set; }

        /// <summary>
        /// Gets or sets the message associated with the reminder.
        /// </summary>
        public string ReminderText { get; set; }

        /// <summary>
        /// Gets or sets the entityID of the Patient that the reminder is for.
        /// </summary>
        public string EntityId { get; set; }

        /// <summary>
        /// Gets or sets the reminder message duration.
        /// </summary>
        public int Duration { get; set; }

        /// <summary>
        /// Gets or sets the reminder message increment.
        /// </summary>
        public int Increment { get; set; }

        /// <summary>
        /// Gets or sets the createdBy guid from the reminder message.
        /// </summary>
        public Guid CreatedByGuid { get; set; }

        /// <summary>
        /// Gets or sets the source of the reminder data
        /// </summary>
        public EDIDataSourceType EDIDataSource { get; set; }

        /// <summary>
        /// Gets or sets the deleted state that the reminder was left in before being sent.
        /// </summary>
        public bool Deleted { get; set; }

        /// <summary>
        /// The schema major version. 
        /// </summary>
        public int VersionMajor
        {
            // This value is written into every serialized reminder and decides which case of the
            // deserialization constructor a reader takes.
            get { return SCHEMA_VERSION_MAJOR; }
        }

        /// <summary>
        /// The schema minor version.
        /// </summary>
        public int VersionMinor
        {
            get { return SCHEMA_VERSION_MINOR; }
        }

        /// <summary>
        /// Deserialization Constructor.
        /// </summary>
        /// <param name="info">Serialization information.</param>
        /// <param name="context">Streaming context.</param>
        protected ReminderDT(SerializationInfo info, StreamingContext context)
        {
            int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
            int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

            switch (schemaVersionMajor)
            {
                // Schema 1 data has no source field, so its source is fixed as EncorePro18.
                // Duration, Increment, CreatedByGuid and Deleted keep their defaults of zero,
                // empty guid and false.
                case 1:
                    EDIDataSource = EDIDataSourceType.EncorePro18;
                    Completed = info.GetBoolean("completed");
                    CompletedDate = info.GetDateTime("completedDate");
                    CreationDate = info.GetDateTime("creationDate");
                    DueDate = info.GetDateTime("dueDate");
                    LastUpdate = info.GetDateTime("lastUpdate");
                    ReminderGUID = (Guid)info.GetValue("reminderGUID", typeof(Guid));
                    ReminderText = info.GetString("reminderText");
                    EntityId = info.GetString("entityId");
                    break;

                case 2:
                    // The stored int is cast without a range check, so an unknown number becomes
                    // an undefined enum value rather than an error.
                    EDIDataSource = (EDIDataSourceType)info.GetInt32("ediDataSource");
                    Completed = info.GetBoolean("completed");
                    CompletedDate = info.GetDateTime("completedDate");
                    CreationDate = info.GetDateTime("creationDate");
                    DueDate = info.GetDateTime("dueDate");
                    LastUpdate = info.GetDateTime("lastUpdate");
                    ReminderGUID = (Guid)info.GetValue("reminderGUID", typeof(Guid));
                    ReminderText = info.GetString("reminderText");
                    EntityId = info.GetString("entityId");
                    Duration = info.GetInt32("duration");
                    Increment = info.GetInt32("increment");
                    CreatedByGuid = (Guid)info.GetValue("createdByGuid", typeof(Guid));
                    Deleted = info.GetBoolean("deleted");
                    break;

                default:
                    // Major versions other than 1 and 2 are rejected, so a reader must be updated
                    // before any writer emits a new major version.
                    throw new EncoreException("Invalid Schema Version, " + schemaVersionMajor + "." + schemaVersionMinor);
            }
        }

        /// <summary>
        /// Gets object data
        /// </summary>
        /// <param name="info">serialize info</param>
        /// <param name="context">streaming context</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("schemaVersionMajor", VersionMajor);
            info.AddValue("schemaVersionMinor", VersionMinor);
            // The source is written as its int value; renumbering EDIDataSourceType would change
            // what older stored data means.
            info.AddValue("ediDataSource", (int)EDIDataSource);
            info.AddValue("completed", Completed);
            info.AddValue("completedDate", CompletedDate);
            info.AddValue("creationDate", CreationDate);
            info.AddValue("dueDate", DueDate);
            info.AddValue("lastUpdate", LastUpdate);
            info.AddValue("reminderGUID", ReminderGUID);
            info.AddValue("reminderText", ReminderText);
            info.AddValue("entityId", EntityId);
            info.AddValue("duration", Duration);
            info.AddValue("increment", Increment);
            info.AddValue("createdByGuid", CreatedByGuid);
            info.AddValue("deleted", Deleted);
        }
    }
}
