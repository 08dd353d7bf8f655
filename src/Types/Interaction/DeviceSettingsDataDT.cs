using System;
using System.Runtime.Serialization;
using Encore.CoreExceptions;

using Encore.EDI.DataContainers.Base;

namespace Encore.EDI.DataContainers.Types.Interaction
{
    /// <summary>
    /// Device settings data transfer object.
    /// </summary>
    [Serializable]
    public class DeviceSettingsDataDT : DataContainerBase, ISerializable
    {
        #region Constants

        /// <summary>
        /// Major version number for the Encore DeviceSettingsDataDT serialization schema.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 1;

        /// <summary>
        /// Minor version number for the Encore DeviceSettingsDataDT serialization schema.
        /// </summary>
        private const int SCHEMA_VERSION_MINOR = 0;

        #endregion Constants

        #region Constructor(S)

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceSettingsDataDT" /> class. 
        /// </summary>
        public DeviceSettingsDataDT()
        {
        }

        #endregion Constructor(S)

        #region Properties

        /// <summary>
        /// Gets or sets the device setting definition.
        /// </summary>
        /// <value>
        /// The device setting definition.
        /// </value>
        public DeviceSettingsTypes DeviceSettingDefinition
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the value.
        /// </summary>
        /// <value>
        /// The value.
        /// </value>
        public string Value
        {
            get;
            set;
        }

        #endregion Properties

        #region ISerializable Members

        /// <summary>
        /// Initializes the type of the device settings data.
        /// </summary>
        /// <param name="info">The information.</param>
        /// <param name="context">The context.</param>
        /// <exception cref="EncoreException">Invalid Schema Version,
        /// + Convert.ToString(versionMajor) + . +
        /// Convert.ToString(versionMinor)</exception>
        protected DeviceSettingsDataDT(SerializationInfo info, StreamingContext context)
        {
            // No base class data is read, so these keys belong to this object alone.
            int versionMajor = info.GetInt32("schemaVersionMajor");
            int versionMinor = info.GetInt32("schemaVersionMinor");

            // Only major 1 is read; the minor is used just in the error text.
            if (versionMajor == SCHEMA_VERSION_MAJOR)
            {
                this.DeviceSettingDefinition =
                   (DeviceSettingsTypes)info.GetValue("deviceSettingDefinition", typeof(DeviceSettingsTypes));
                this.Value = info.GetString("value");
            }
            else
            {
                throw new EncoreException("Invalid Schema Version, " +
                         Convert.ToString(versionMajor) + "." + Convert.ToString(versionMinor));
            }
        }

        /// <summary>
        /// Populates a <see cref="T:System.Runtime.Serialization.SerializationInfo" /> with the data
        /// needed to serialize the target object.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> to populate
        /// with data.</param>
        /// <param name="context">The destination (see <see cref="T:System.Runtime.Serialization.StreamingContext" />)
        /// for this serialization.</param>
        [System.Security.Permissions.SecurityPermissionAttribute(
            System.Security.Permissions.SecurityAction.LinkDemand,
            Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

            // The enum is stored as a typed value and must be read back with GetValue and the same
            // type.
            info.AddValue("deviceSettingDefinition", this.DeviceSettingDefinition, typeof(DeviceSettingsTypes));
            info.AddValue("value", this.Value);
        }

        #endregion ISerializable Members
    }
}
