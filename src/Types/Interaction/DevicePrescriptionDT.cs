using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Encore.CoreExceptions;

namespace Encore.EDI.DataContainers.Types.Interaction
{
    /// <summary>
    /// Device Prescription Data Transfer Object.
    /// </summary>
    [Serializable]
    public class DevicePrescriptionDT : InteractionBaseDT, ISerializable
    {
        #region Constants

        /// <summary>
        /// Major version number for the Encore DevicePrescriptionDT serialization schema.
        /// </summary>
        private const int PRES_SCHEMA_VERSION_MAJOR = 1;

        /// <summary>
        /// Minor version number for the Encore DevicePrescriptionDT serialization schema.
        /// </summary>
        private const int PRES_SCHEMA_VERSION_MINOR = 0;

        #endregion Constants

        #region Constructor(S)

        /// <summary>
        /// Initializes a new instance of the <see cref="DevicePrescriptionDT" /> class. 
        /// </summary>
        public DevicePrescriptionDT()
        {
        }
     
        /// <summary>
        /// Initializes a new instance of the <see cref="DevicePrescriptionDT" /> class.
        /// </summary>
        /// <param name="ediDataSource">The EDI data source type.</param>
        public DevicePrescriptionDT(EDIDataSourceType ediDataSource)
            : base(ediDataSource)
        {
        }

        #endregion Constructor(S)

        #region Properties

        /// <summary>
        /// Gets or sets the type of the device.
        /// </summary>
        /// <value>
        /// The type of the device.
        /// </value>
        public DeviceTypes DeviceType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [sent via smart card].
        /// </summary>
        /// <value>
        /// <c>true</c> if [sent via smart card]; otherwise, <c>false</c>.
        /// </value>
        public bool SentViaSmartCard
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the settings.
        /// </summary>
        /// <value>
        /// The settings.
        /// </value>
        public List<DeviceSettingsDataDT> Settings
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the unit mode.
        /// </summary>
        /// <value>
        /// The unit mode.
        /// </value>
        public UnitModes UnitMode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the prescribed by.
        /// </summary>
        /// <value>
        /// The prescribed by.
        /// </value>
        public Guid PrescribedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the serial number.
        /// </summary>
        /// <value>
        /// The serial number.
        /// </value>
        public String SerialNumber
        {
            get;
            set;
        }

        #endregion Properties

        #region ISerializable Members

        /// <summary>
        /// Gets the object data.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        [System.Security.Permissions.SecurityPermissionAttribute(
            System.Security.Permissions.SecurityAction.LinkDemand,
            Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)
            ]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("presSchemaVersionMajor", PRES_SCHEMA_VERSION_MAJOR);
            info.AddValue("presSchemaVersionMinor", PRES_SCHEMA_VERSION_MINOR);

            // DeviceType and UnitMode are written as typed enum values, not ints, and the reader
            // uses GetValue with the same types.
            info.AddValue("deviceType", this.DeviceType, typeof(DeviceTypes));
            info.AddValue("sentViaSmartCard", this.SentViaSmartCard);
            // Settings may be null and is written as is; each element uses DeviceSettingsDataDT's
            // own version fields.
            info.AddValue("settings", this.Settings, typeof(List<DeviceSettingsDataDT>));
            info.AddValue("unitMode", this.UnitMode, typeof(UnitModes));
            info.AddValue("prescribedBy", this.PrescribedBy, typeof(Guid));
            info.AddValue("serialNumber", this.SerialNumber);
        }

        /// <summary>
        /// Deserializes the DevicePrescription.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected DevicePrescriptionDT(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Base versions 1 to 3 share one layout with no nested prescription version.
            int versionMajor = info.GetInt32("schemaVersionMajor");
            int versionMinor = info.GetInt32("schemaVersionMinor");

            switch (versionMajor)
            {
                //Version 1.0 Version 2.0 and version 3.0 has same serialization/deserialization logic.
                case 1:
                case 2:
                case 3:
                    this.DeserializeVersion1(info);
                    break;
                case 4:
                    this.DeserializeVersion4(info);
                    break;

                default:
                    throw new EncoreException("Invalid Schema Version, " +
                    Convert.ToString(versionMajor) + "." + Convert.ToString(versionMinor));
            }
        }

        #endregion ISerializable Members

        #region Deserialize

        /// <summary>
        /// Deserializes version 1.0.0, 2.0.0 and 3.0.0 Container.
        /// </summary>
        /// <param name="info">The info.</param>
        private void DeserializeVersion1(SerializationInfo info)
        {
            this.DeviceType = (DeviceTypes)info.GetValue("deviceType", typeof(DeviceTypes));
            this.SentViaSmartCard = info.GetBoolean("sentViaSmartCard");
            this.Settings = (List<DeviceSettingsDataDT>)info.GetValue("settings", typeof(List<DeviceSettingsDataDT>));
            this.UnitMode = (UnitModes)info.GetValue("unitMode", typeof(UnitModes));
            this.PrescribedBy = (Guid)info.GetValue("prescribedBy", typeof(Guid));
            this.SerialNumber = info.GetString("serialNumber");
        }

        /// <summary>
        /// Deserializes the version4.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <exception cref="EncoreException">Invalid Prescription Major Encountered. Version Major : 
        /// versionMajor +   Version Minor : + versionMinor</exception>
        private void DeserializeVersion4(SerializationInfo info)
        {
            // The nested version keys exist only in containers written at base version 4 or later.
            int versionMajor = info.GetInt32("presSchemaVersionMajor");
            int versionMinor = info.GetInt32("presSchemaVersionMinor");

            switch (versionMajor)
            {
                case 1:
                    this.DeserializeVersion1(info);
                    break;

                default:
                    throw new EncoreException(
                        "Invalid Prescription Major Encountered. Version Major : " + versionMajor +
                        "  Version Minor : " + versionMinor);
            }
        }
        #endregion Deserialize
    }
}
