/*
 * Holds the interaction fields that derived interaction containers share, and saves and restores
 * them under a major/minor schema version. GetObjectData writes major 4 with the enums as ints.
 * The constructor reads major 1 through its own method and majors 2 to 4 through a shared method.
 * Derived classes write and read their own keys in the same SerializationInfo after this class.
 */
using Encore.CoreExceptions;
using Encore.DataContainers;
using Encore.EDI.DataContainers.Base;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Encore.EDI.DataContainers.Types.Interaction
{
    /// <summary>
    /// Derived classes call the serialization constructor and GetObjectData of this class before
    /// handling their own keys.
    /// </summary>
    [Serializable]
    public class InteractionBaseDT : DataContainerBase, ISerializable
    {
        #region Constructors
        public InteractionBaseDT()
        {
            // Without an argument, the data source defaults to EncorePro2.
            this.EDIDataSource = EDIDataSourceType.EncorePro2;
        }

        public InteractionBaseDT(EDIDataSourceType ediDataSource)
        {
            this.EDIDataSource = ediDataSource;
        }
        #endregion

        #region Properties
        public Guid InteractionGUID { get; set; }
        public InteractionTypes InteractionType { get; set; }
        /// <summary>
        /// The second type comes from the Encore.DataContainers namespace and is stored as an int
        /// under its own key.
        /// </summary>
        public Encore.DataContainers.InteractionTypes InteractionType2 { get; set; }
        public DateTime InteractionTime { get; set; }
        public DateTime LastUpdate { get; set; }
        public Guid CreatedBy { get; set; }
        public string EntityId { get; set; }
        public EDIDataSourceType EDIDataSource { get; set; }
        #endregion

        #region Serialization Section

        /// <summary>
        /// The current major version is the value derived classes check for; ComplianceVIC90DT
        /// accepts only 4.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 4;
        private const int SCHEMA_VERSION_MINOR = 0;

        /// <summary>
        /// A missing version key makes GetInt32 throw before any branch is chosen.
        /// </summary>
        protected InteractionBaseDT(SerializationInfo info, StreamingContext context)
        {
            int majorSchemaVersion = info.GetInt32("schemaVersionMajor");
            int minorSchemaVersion = info.GetInt32("schemaVersionMinor");

            // Only the major version picks a branch; the minor version appears only in the error
            // text.
            switch (majorSchemaVersion)
            {
                case 1: DeserializeVersionMajor1(info);
                        break;
                // Majors 2, 3 and 4 share the same keys, so they fall through to one reader.
                case 2: 
                case 3:
                case 4: DeserializeVersionMajor2(info);
                        break;
                default:
                    throw new EncoreException("Invalid Schema Version, " + majorSchemaVersion.ToString() + "." + minorSchemaVersion.ToString());
            }
        }

        /// <summary>
        /// Virtual so that derived classes can extend it; ComplianceVIC90DT instead calls it from
        /// its own explicit interface implementation.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //Schema Version 
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

            //Schema Version 2 fields
            info.AddValue("ediDataSource", (int)EDIDataSource);
            // GUIDs are stored with their type named and read back with GetValue and a cast.
            info.AddValue("interactionGUID", InteractionGUID, typeof(Guid));
            info.AddValue("interactionType", (int)InteractionType);
            info.AddValue("interactionType2", (int)InteractionType2);
            info.AddValue("interactionTime", InteractionTime);
            info.AddValue("lastUpdate", LastUpdate);
            info.AddValue("createdBy", CreatedBy, typeof(Guid));
            info.AddValue("entityId", EntityId);
        }

        private void DeserializeVersionMajor1(SerializationInfo info)
        {
            // Major-1 data carries no data-source key, so the source is set to EncorePro18 and
            // InteractionType2 keeps its default value.
            EDIDataSource = EDIDataSourceType.EncorePro18;
            InteractionGUID = (System.Guid)info.GetValue("interactionGUID", typeof(System.Guid));
            // Major 1 stored the enum as an object and reads it with GetValue; later majors store
            // an int.
            InteractionType = (InteractionTypes)info.GetValue("interactionType", typeof(InteractionTypes));
            InteractionTime = info.GetDateTime("interactionTime");
            LastUpdate = info.GetDateTime("lastUpdate");
            CreatedBy = (System.Guid)info.GetValue("createdBy", typeof(System.Guid));
            EntityId = info.GetString("entityId");
        }

        private void DeserializeVersionMajor2(SerializationInfo info)
        {
            // The int is cast straight to the enum without a range check, so any stored number is
            // accepted.
            EDIDataSource = (EDIDataSourceType)info.GetInt32("ediDataSource");
            InteractionGUID = (System.Guid)info.GetValue("interactionGUID", typeof(System.Guid));
            InteractionType = (InteractionTypes)info.GetInt32("interactionType");
            InteractionType2 = (Encore.DataContainers.InteractionTypes)info.GetInt32("interactionType2");
            InteractionTime = info.GetDateTime("interactionTime");
            LastUpdate = info.GetDateTime("lastUpdate");
            CreatedBy = (System.Guid)info.GetValue("createdBy", typeof(System.Guid));
            EntityId = info.GetString("entityId");
        }
        #endregion
    }

}
