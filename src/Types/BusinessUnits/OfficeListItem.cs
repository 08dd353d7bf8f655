/*
 * Carries one office entry (name, type number, GUID, deleted flag and external ID) across binary
 * serialization, in one of two layouts. GetObjectData looks at SerializationVersion and writes
 * either the 1.0 layout, which has no externalID, or the 1.1 layout, which has it. The protected
 * constructor reads the major and minor numbers back and picks the matching layout. Both layouts
 * use major 1, so only the minor number tells them apart.
 */
using System;
using Encore.EDI.DataContainers.Base;
using Encore.CoreExceptions;
using System.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;


namespace Encore.EDI.DataContainers.Types.BusinessUnits
{
    [Serializable()]
    public class OfficeListItem : DataContainerBase, ISerializable
    {
        private const int VERSION1_SCHEMA_VERSION_MAJOR = 1;
        private const int VERSION1_SCHEMA_VERSION_MINOR = 0;

        /// <summary>
        /// Both constant pairs have major 1, so the deserializing constructor separates the layouts
        /// by the minor value alone.
        /// </summary>
        private const int VERSION2_SCHEMA_VERSION_MAJOR = 1;
        private const int VERSION2_SCHEMA_VERSION_MINOR = 1;

        string name;
        int typeId;
        Guid eaGuid;
        bool deleted;
        /// <summary>
        /// The deserializing constructor calls base(), so this initializer runs there too and the
        /// value stays Version2. An object read from 1.0 data is therefore written back in the 1.1
        /// layout unless a caller sets SerializationVersion first.
        /// </summary>
        private EncoreListItemSerializationVersion serializationVersion = EncoreListItemSerializationVersion.Version2;


        /// <summary>
        /// Constructor.
        /// </summary>
        public OfficeListItem():base()
        { 
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        public int TypeId
        {
            get { return typeId; }
            set { typeId = value; }
        }
        public Guid EAGuid
        {
            get { return eaGuid; }
            set { eaGuid = value; }
        }
        public bool Deleted
        {
            get { return deleted; }
            set { deleted = value; }
        }

        /// <summary>
        /// Gets or sets the serialization version for this DataContainer.
        /// </summary>
        public EncoreListItemSerializationVersion SerializationVersion
        {
            get { return serializationVersion; }
            set { serializationVersion = value; }
        }

        /// <summary>
        /// Only the 1.1 layout writes it. Reading 1.0 data sets it to String.Empty rather than
        /// leaving it null.
        /// </summary>
        public string ExternalID { get; set; }

        /// <summary>
        /// Overriden deserialization constructor. <seealso cref="IDataContainer.GetObjectData"/>
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected OfficeListItem(SerializationInfo info, StreamingContext context)
            : base()
        {
            // Deserialize version Information 
            int majorVersion = info.GetInt32("schemaVersionMajor");
            int minorVersion = info.GetInt32("schemaVersionMinor");
            // Only major 1 is accepted. Any other major throws before a field is read; for
            // example, 2.0 gives "Invalid Schema Version, 2.0".
            switch(majorVersion)
            {
                case VERSION1_SCHEMA_VERSION_MAJOR:
                    #region Version 1

                    // Deserialize self-Information
                    this.Name = info.GetString("name");
                    this.TypeId = info.GetInt32("typeID");
                    this.EAGuid = (Guid)info.GetValue("eaGuid", typeof(Guid));
                    this.Deleted = info.GetBoolean("deleted");
                    
                    // Minor 0 is the 1.0 layout, which has no externalID entry, so the value is
                    // not read. Minor 1 reads it. Any other minor, such as 1.2, throws after the
                    // four shared fields are already set.
                    if (minorVersion == 0)
                    {
                        // Value was not serialized for this version
                        this.ExternalID = String.Empty;
                    }
                    else if (minorVersion == VERSION2_SCHEMA_VERSION_MINOR) // Version 2
                    {
                        this.ExternalID = info.GetString("externalID");
                    }
                    else
                    {
                        throw new EncoreException("Invalid Schema Version, " + majorVersion + "." + minorVersion);
                    }

                    #endregion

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
            // Version1 gives the 1.0 layout. Version2, and any value outside the two named cases,
            // falls through to the 1.1 layout.
            switch (this.SerializationVersion)
            {
                case EncoreListItemSerializationVersion.Version1:
                    this.SerializeVersion1(info);
                    break;

                case EncoreListItemSerializationVersion.Version2:
                default:
                    this.SerializeVersion2(info);
                    break;
            }
        }

        /// <summary>
        /// Writes the four shared fields from their backing fields under minor 0. ExternalID is not
        /// written, so it reads back as String.Empty.
        /// </summary>
        private void SerializeVersion1(SerializationInfo info)
        {
            // PCLint wants base.GetObjectData() to not be called by derived classes.

            // Serialize Version Information.
            info.AddValue("schemaVersionMajor", VERSION1_SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", VERSION1_SCHEMA_VERSION_MINOR);

            // Serialize data.
            info.AddValue("name", this.name);
            info.AddValue("typeID", this.typeId);
            info.AddValue("eaGuid", this.eaGuid, typeof(Guid));
            info.AddValue("deleted", this.deleted);
        }

        private void SerializeVersion2(SerializationInfo info)
        {
            // PCLint wants base.GetObjectData() to not be called by derived classes.

            // Serialize Version Information.
            info.AddValue("schemaVersionMajor", VERSION2_SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", VERSION2_SCHEMA_VERSION_MINOR);

            // Serialize data.
            info.AddValue("name", this.name);
            info.AddValue("typeID", this.typeId);
            info.AddValue("eaGuid", this.eaGuid, typeof(Guid));
            info.AddValue("deleted", this.deleted);
            // This is the only entry that differs from the 1.0 layout. The constructor reads it
            // only when the minor number is 1.
            info.AddValue("externalID", this.ExternalID);
        }
    }
}
