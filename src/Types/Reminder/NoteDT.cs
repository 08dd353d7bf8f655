using System;
using System.Runtime.Serialization;
using Encore.CoreExceptions;
using Encore.EDI.DataContainers.Base;

namespace Encore.EDI.DataContainers.Types.Reminder
{
    /// <summary>
    /// Container for Reminder notes.
    /// Schema Version: 1.0
    /// </summary>
    [Serializable]
    public class NoteDT : DataContainerBase, ISerializable, IEquatable<NoteDT>
    {
        /// <summary> The schema major version. </summary>
        public const int SCHEMA_VERSION_MAJOR = 1;

        /// <summary> The schema minor version. </summary>
        public const int SCHEMA_VERSION_MINOR = 0;

        /// <summary>
        /// Initializes a new instance of the NoteDT class.
        /// </summary>
        public NoteDT()
            : base()
        {
        }

        /// <summary>
        /// Gets or sets the note type.
        /// </summary>
        public int NoteType { get; set; }

        /// <summary>
        /// Gets or sets the users guid who this note is for.
        /// </summary>
        public Guid ToUserGuid { get; set; }

        /// <summary>
        /// Gets or sets who sent the note.
        /// </summary>
        public Guid FromUserGuid { get; set; }

        /// <summary>
        /// Gets or sets the text of the note.
        /// </summary>
        public string NoteText { get; set; }

        /// <summary>
        /// Gets or sets the date the reminder was created.
        /// </summary>
        public DateTime DateCreated { get; set; }

        /// <summary>
        /// Gets or sets the guid of the note.
        /// </summary>
        public Guid NoteGuid { get; set; }

        /// <summary>
        /// Gets or sets the entity id that this note rolls up to, in case there are multiple entities in the people list.
        /// </summary>
        public string EntityID { get; set; }

        /// <summary>
        /// Gets object data
        /// </summary>
        /// <param name="info">serialize info</param>
        /// <param name="context">streaming context</param>
        [System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.LinkDemand, Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The version pair is written first so the deserialization constructor can read it
            // before choosing which field names to expect.
            info.AddValue("schemaVersionMajor", NoteDT.SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", NoteDT.SCHEMA_VERSION_MINOR);
            info.AddValue("noteType", NoteType);
            info.AddValue("toUserGuid", ToUserGuid);
            info.AddValue("fromUserGuid", FromUserGuid);
            info.AddValue("noteText", NoteText);
            info.AddValue("dateCreated", DateCreated);
            info.AddValue("noteGuid", NoteGuid);
            info.AddValue("entityID", EntityID);
        }

        /// <summary>
        /// Deserialization Constructor.
        /// </summary>
        /// <param name="info">Serialization information.</param>
        /// <param name="context">Streaming context.</param>
        protected NoteDT(SerializationInfo info, StreamingContext context)
        {
            int schemaVersionMajor = info.GetInt32("schemaVersionMajor");
            int schemaVersionMinor = info.GetInt32("schemaVersionMinor");

            // Only the major version selects a layout; the minor version is read only to report it
            // in the error message.
            switch (schemaVersionMajor)
            {
                case 1:
                    NoteType = info.GetInt32("noteType");
                    ToUserGuid = (Guid)info.GetValue("toUserGuid", typeof(Guid));
                    FromUserGuid = (Guid)info.GetValue("fromUserGuid", typeof(Guid));
                    NoteText = info.GetString("noteText");
                    DateCreated = info.GetDateTime("dateCreated");
                    NoteGuid = (Guid)info.GetValue("noteGuid", typeof(Guid));
                    EntityID = info.GetString("entityID");
                    break;

                default:
                    // Any major version other than 1 fails the whole deserialization rather than
                    // producing a partly filled note.
                    throw new EncoreException("Invalid Schema Version, " + schemaVersionMajor + "." + schemaVersionMinor);
            }
        }

        /// <summary>
        /// True if the containers are equal.
        /// </summary>
        /// <param name="other">The container to compare to</param>
        /// <returns>True if containers are equal, false otherwise.</returns>
        public bool Equals(NoteDT other)
        {
            bool result = false;

            // Every field must match, including NoteGuid, so two notes with the same text and
            // users but different guids are not equal. A null other throws here instead of
            // returning false.
            if (this.NoteType == other.NoteType)
            {
                if (this.ToUserGuid.Equals(other.ToUserGuid))
                {
                    if (this.FromUserGuid.Equals(other.FromUserGuid))
                    {
                        // string.Equals treats two null texts as equal and a null and an empty
                        // text as different.
                        if (string.Equals(this.NoteText, other.NoteText))
                        {
                            // DateTime.Equals compares ticks only, so the same instant with
                            // different Kind values still counts as equal.
                            if (this.DateCreated.Equals(other.DateCreated))
                            {
                                if (this.NoteGuid.Equals(other.NoteGuid))
                                {
                                    if (string.Equals(this.EntityID, other.EntityID))
                                    {
                                        result = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return result;
        }
    }
}
