/*
 * Holds a person's name parts, two GUID links, display name, deleted flag and external ID as a
 * list item, and writes and reads them through .NET runtime serialization. GetObjectData picks one
 * of two key layouts according to SerializationVersion. The protected constructor reads either
 * layout back, guided by the stored major and minor schema numbers. Both layouts carry major 1;
 * minor 0 lacks externalID, while minor 1 includes it.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Encore.EDI.DataContainers.Base;
using  Encore.CoreExceptions;

namespace  Encore.EDI.DataContainers.Types.People
{
    [Serializable]
    public class UserListItem : DataContainerBase, ISerializable
    {
        #region Constants
        /// <summary>
        /// Both layouts share major 1 and differ only by minor, so the reader branches on the minor
        /// number to learn whether externalID was written.
        /// </summary>
        private const int VERSION1_SCHEMA_VERSION_MAJOR = 1;
        private const int VERSION1_SCHEMA_VERSION_MINOR = 0;

        private const int VERSION2_SCHEMA_VERSION_MAJOR = 1;
        private const int VERSION2_SCHEMA_VERSION_MINOR = 1;


        #endregion

        /// <summary>
        /// Defaults to Version2, so a new item writes the externalID key unless a caller switches
        /// to Version1 before serializing.
        /// </summary>
        private EncoreListItemSerializationVersion  _serializationVersion = EncoreListItemSerializationVersion.Version2;

        #region Constructors

        public UserListItem()
        {

        }

        #endregion

        #region Public properties

        public String FirstName
        {
            get;
            set;
        }

        public String LastName
        {
            get;
            set;
        }

        public String MiddleName
        {
            get;
            set;
        }

        public String Title
        {
            get;
            set;
        }

        public Guid EAGuid
        {
            get;
            set;
        }

        public Guid OfficeGuid
        {
            get;
            set;
        }

        public String DisplayName
        {
            get;
            set;
        }

        public Boolean Deleted
        {
            get;
            set;
        }

        /// <summary>
        /// Written only in the minor-1 layout; reading a minor-0 stream sets it to an empty string.
        /// </summary>
        public String ExternalID
        {
            get;
            set;
        }


        /// <summary>
        /// Chooses the layout GetObjectData writes. It is not itself serialized, so a deserialized
        /// item comes back with the Version2 default from the field initializer.
        /// </summary>
        public EncoreListItemSerializationVersion SerializationVersion
        {
            get
            {
                return _serializationVersion;
            }

            set
            {
                 _serializationVersion = value;
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Reads the keys written by SerializeVersion1 or SerializeVersion2. SerializationInfo
        /// getters throw SerializationException for a missing key, so the minor number must be
        /// checked before externalID is requested.
        /// </summary>
        protected UserListItem(SerializationInfo info, StreamingContext context)
        {
            int schemaMajor = info.GetInt32("schemaVersionMajor");
            int schemaMinor = info.GetInt32("schemaVersionMinor");

            switch (schemaMajor)
            {
                case VERSION1_SCHEMA_VERSION_MAJOR:
                    this.FirstName = info.GetString("firstName");
                    this.LastName = info.GetString("lastName");
                    this.MiddleName = info.GetString("middleName");
                    this.Title = info.GetString("title");
                    this.EAGuid = (Guid)info.GetValue("eaGuid", typeof(Guid));
                    this.OfficeGuid = (Guid)info.GetValue("officeGuid", typeof(Guid));
                    this.DisplayName = info.GetString("displayName");
                    this.Deleted = info.GetBoolean("deleted");

                    // Example: 1.0 yields ExternalID = "", and 1.1 reads externalID. Major 1 with
                    // any other minor falls through to break and leaves ExternalID null.
                    if (schemaMinor == VERSION1_SCHEMA_VERSION_MINOR)
                    {
                        ExternalID = String.Empty;
                        return;
                    }
                    else if (schemaMinor == VERSION2_SCHEMA_VERSION_MINOR)
                    {
                        ExternalID = info.GetString("externalID");
                        return;
                    }
                    break;
                default:
                    // Any major other than 1 fails; for example, 2.0 raises EncoreException with
                    // the text "Invalid Schema Version, 2.0".
                    throw new EncoreException("Invalid Schema Version, " + schemaMajor.ToString() + "." + schemaMinor.ToString());
            }
        }


        /// <summary>
        /// LinkDemand requires the immediate caller to hold SerializationFormatter permission.
        /// </summary>
        [System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand,
        Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Any enum value other than Version1 writes the minor-1 layout.
            switch(_serializationVersion)
            {
                case EncoreListItemSerializationVersion.Version1:
                    SerializeVersion1(info);
                    break;
                case EncoreListItemSerializationVersion.Version2:
                    SerializeVersion2(info);
                    break;
                default:
                    SerializeVersion2(info);
                    break;
            }
        }

        /// <summary>
        /// Writes the minor-0 layout of ten keys without externalID, for readers that only know
        /// that layout.
        /// </summary>
        private void SerializeVersion1(SerializationInfo info)
        {
            info.AddValue("schemaVersionMajor", VERSION1_SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", VERSION1_SCHEMA_VERSION_MINOR);
            info.AddValue("firstName", this.FirstName);
            info.AddValue("lastName", this.LastName);
            info.AddValue("middleName", this.MiddleName);
            info.AddValue("title", this.Title);
            info.AddValue("eaGuid", this.EAGuid, typeof(Guid));
            info.AddValue("officeGuid", this.OfficeGuid, typeof(Guid));
            info.AddValue("displayName", this.DisplayName);   
            info.AddValue("deleted", this.Deleted);
        }

        /// <summary>
        /// Same keys as SerializeVersion1 but with minor 1 and an added externalID. Key names must
        /// match the strings the constructor reads, or deserialization throws.
        /// </summary>
        private void SerializeVersion2(SerializationInfo info)
        {
            info.AddValue("schemaVersionMajor", VERSION2_SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", VERSION2_SCHEMA_VERSION_MINOR);
            info.AddValue("firstName", this.FirstName);
            info.AddValue("lastName", this.LastName);
            info.AddValue("middleName", this.MiddleName);
            info.AddValue("title", this.Title);
            info.AddValue("eaGuid", this.EAGuid, typeof(Guid));
            info.AddValue("officeGuid", this.OfficeGuid, typeof(Guid));
            info.AddValue("displayName", this.DisplayName);
            info.AddValue("deleted", this.Deleted);
            info.AddValue("externalID", this.ExternalID);
        }
        #endregion
    }
}
