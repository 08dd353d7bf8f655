/*
 * Carries one insurance provider list entry (name, GUID, deleted flag and external ID) across
 * binary serialization. GetObjectData switches on SerializationVersion, but every branch calls
 * SerializeVersion1, which writes version 1.0 and the four entries. The protected constructor
 * accepts major 1 and reads the same four names back.
 */
using System;
using Encore.EDI.DataContainers.Base;
using Encore.CoreExceptions;
using System.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Encore.EDI.DataContainers.Types.Insurance
{
    [Serializable()]
    public class InsuranceProviderListItem2 : DataContainerBase, ISerializable
    {
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;
        /// <summary>
        /// This initializer runs in every constructor, including the deserializing one, which never
        /// overwrites it. No value of this field changes the output.
        /// </summary>
        private EncoreListItemSerializationVersion _serializationVersion = EncoreListItemSerializationVersion.Version2;

        /// <summary>
        /// Constructor.
        /// </summary>
        public InsuranceProviderListItem2() : base()
        { }

        public string Name { get; set; }
        public Guid EAGuid { get; set; }
        public bool Deleted { get; set; }
        /// <summary>
        /// Part of the 1.0 layout here, so it is always written and always read. A payload without
        /// externalID makes the constructor's GetString throw.
        /// </summary>
        public string ExternalID { get; set; }

        /// <summary>
        /// Gets or sets the serialization version for this DataContainer.
        /// </summary>
        public EncoreListItemSerializationVersion SerializationVersion
        {
            get { return this._serializationVersion; }
            set { this._serializationVersion = value; }
        }

        /// <summary>
        /// Overriden deserialization constructor. <seealso cref="IDataContainer.GetObjectData"/>
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected InsuranceProviderListItem2(SerializationInfo info, StreamingContext context)
        {
            // Deserialize version Information 
            int majorVersion = info.GetInt32("schemaVersionMajor");
            int minorVersion = info.GetInt32("schemaVersionMinor");
            // Any major other than 1 throws before a field is set. The minor shows only in the
            // message, so 1.4 is read like 1.0.
            switch (majorVersion)
            {
                case SCHEMA_VERSION_MAJOR:
                    // Deserialize self-Information
                    this.Name = info.GetString("name");
                    this.EAGuid = (Guid)info.GetValue("eaGuid", typeof(Guid));
                    this.Deleted = info.GetBoolean("deleted");
                    this.ExternalID = info.GetString("externalID");
                    break;

                default:
                    throw new EncoreException("Invalid Schema Version, " + majorVersion + "." + minorVersion);
            }
        }

        /// <summary>
        /// Serializes the object into a <see cref="SerializationInfo"/> object, for remote transport.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The named cases and the default branch all lead to the same call, so the payload is
            // identical for Version1, Version2 or any other value.
            switch (this._serializationVersion)
            {
                case EncoreListItemSerializationVersion.Version1:
                case EncoreListItemSerializationVersion.Version2:
                    this.SerializeVersion1(info);
                    break;

                default:
                    this.SerializeVersion1(info);
                    break;
            }
        }

        /// <summary>
        /// Writes the version pair the constructor checks, then the four field entries under the
        /// names it reads. Renaming a key here without renaming it in the constructor makes reading
        /// fail.
        /// </summary>
        private void SerializeVersion1(SerializationInfo info)
        {
            // PCLint wants base.GetObjectData() to not be called by derived classes.

            // Serialize version information
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

            // Serialize data.
            info.AddValue("name", this.Name);
            info.AddValue("eaGuid", this.EAGuid, typeof(Guid));
            info.AddValue("deleted", this.Deleted);
            info.AddValue("externalID", this.ExternalID);
        }
    }
}
