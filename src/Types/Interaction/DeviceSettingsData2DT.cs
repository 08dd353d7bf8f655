using System;
using System.Runtime.Serialization;
using Encore.CoreExceptions;
using Encore.EDI.DataContainers.Base;

using Zentevik.Obtedex.TherapyDataContainers;

namespace Encore.EDI.DataContainers.Types.Interaction
{
    /// <summary>
    /// Data Transfer Object for Device Settings.
    /// </summary>
    [Serializable]
    public class DeviceSettingsData2DT : DataContainerBase, ISerializable, IEquatable<DeviceSettingsData2DT>
    {
        #region Constants

        /// <summary>
        /// Major version number for the Encore DeviceSettingsData2DT serialization schema.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 1;

        /// <summary>
        /// Minor version number for the Encore DeviceSettingsData2DT serialization schema.
        /// </summary>
        private const int SCHEMA_VERSION_MINOR = 0;

        #endregion Constants

        #region Constructor(S)

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceSettingsData2DT" /> class. 
        /// </summary>
        public DeviceSettingsData2DT()
        {
        }

        #endregion Constructor(S)

        #region Properties

        /// <summary>
        /// Gets or sets the prescription settings definition id.
        /// </summary>
        /// <value>
        /// The prescription settings definition id.
        /// </value>
        public DeviceSettingType PrescriptionSettingsDefinitionId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the prescription id.
        /// </summary>
        /// <value>
        /// The prescription id.
        /// </value>
        public int PrescriptionId
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the setting value.
        /// </summary>
        /// <value>
        /// The setting value.
        /// </value>
        public Object SettingValue
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of the setting.
        /// </summary>
        /// <value>
        /// The type of the setting.
        /// </value>
        public ValueFormatTypes SettingType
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
            Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // This type has no base class data, so its own version keys are the plain
            // "schemaVersionMajor/Minor".
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);
    
            info.AddValue("prescriptionSettingsDefinitionId", (int)this.PrescriptionSettingsDefinitionId);
            info.AddValue("prescriptionId", this.PrescriptionId);
            // SettingValue is an object, so its runtime type must itself be serializable or the
            // whole graph fails.
            info.AddValue("settingValue", this.SettingValue, typeof(Object));
            info.AddValue("settingType", (int)this.SettingType);
        }

        /// <summary>
        /// Initializes the type of the device settings data2.
        /// </summary>
        /// <param name="info">The information.</param>
        /// <param name="context">The context.</param>
        protected DeviceSettingsData2DT(SerializationInfo info, StreamingContext context)
        {
            int versionMajor = info.GetInt32("schemaVersionMajor");
            int versionMinor = info.GetInt32("schemaVersionMinor");

            // Only the current major is accepted; any other value throws, so a future major needs
            // a new branch here.
            if (versionMajor == SCHEMA_VERSION_MAJOR)
            {
                this.PrescriptionSettingsDefinitionId = (DeviceSettingType)info.GetInt32("prescriptionSettingsDefinitionId");
                this.PrescriptionId = info.GetInt32("prescriptionId");
                this.SettingValue = info.GetValue("settingValue", typeof(Object));
                this.SettingType = (ValueFormatTypes)info.GetInt32("settingType");
            }
            else
            {
                throw new EncoreException("Invalid Schema Version, " +
                         Convert.ToString(versionMajor) + "." + Convert.ToString(versionMinor));
            }
        }
        #endregion ISerializable Members

        #region Equal

        /// <summary>
        /// Returns compare value of two DeviceSettingsData2DT objects.
        /// </summary>
        /// <param name="other">other object.</param>
        /// <returns>compare value.</returns>
        public bool Equals(DeviceSettingsData2DT other)
        {
            bool attributesEqual = false;
            // SettingValue is compared by ToString, so two null values compare equal, and values
            // of different types with equal text compare equal.
            if (this.PrescriptionSettingsDefinitionId == other.PrescriptionSettingsDefinitionId &&
                this.PrescriptionId == other.PrescriptionId &&
                this.SettingValue?.ToString() == other.SettingValue?.ToString() &&
                this.SettingType == other.SettingType)
            {
                attributesEqual = true;
            }

            return attributesEqual;
        }

        #endregion equal
    }
}
