using System;
using Encore.EDI.DataContainers.Base;
using Encore.CoreExceptions;
using System.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;


namespace Encore.EDI.DataContainers.Types.BusinessUnits
{
    [Serializable()]
    public class SleepLabListItem : DataContainerBase, ISerializable
    {
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SleepLabListItem()
          :base()
        { }

        /// <summary>
        /// Name, EAGuid and Deleted are the only state carried; this layout has no externalID.
        /// </summary>
        public string Name { get; set; }
        public Guid EAGuid { get; set; }
        public bool Deleted { get; set; }
        /// <summary>
        /// Overriden deserialization constructor. <seealso cref="IDataContainer.GetObjectData"/>
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected SleepLabListItem(SerializationInfo info, StreamingContext context): base()
        {

            // Deserialize version Information 
            int majorVersion = info.GetInt32("schemaVersionMajor");
            int minorVersion = info.GetInt32("schemaVersionMinor");
            // Only major 1 is readable; any other major throws with major and minor in the
            // message.
            switch(majorVersion)
            {
                case SCHEMA_VERSION_MAJOR:

                    // Deserialize self-Information
                    this.Name = info.GetString("name");
                    this.EAGuid = (Guid)info.GetValue("eaGuid", typeof(Guid));
                    this.Deleted = info.GetBoolean("deleted");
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
            // PCLint wants base.GetObjectData() to not be called by derived classes.

            // Serialize version information
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

            // Serialize data.
            info.AddValue("name", this.Name);
            info.AddValue("eaGuid", this.EAGuid, typeof(Guid));
            info.AddValue("deleted", this.Deleted);
        }
    }
}
