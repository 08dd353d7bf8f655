using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Encore.CoreExceptions;
using Encore.DataContainers;

namespace Encore.EDI.DataContainers.Types.Interaction
{
    /// <summary>
    /// Device Prescription 2 Data Transfer Object.
    /// </summary>
    [Serializable]
    public class DevicePrescription2DT : InteractionBaseDT, ISerializable, IEquatable<DevicePrescription2DT>
    {
        #region Constants

        /// <summary>
        /// Major version number for the Encore DevicePrescription2DT serialization schema.
        /// </summary>
        private const int PRES_SCHEMA_VERSION_MAJOR = 1;

        /// <summary>
        /// Minor version number for the Encore DevicePrescription2DT serialization schema.
        /// </summary>
        private const int PRES_SCHEMA_VERSION_MINOR = 0;

        #endregion Constants

        #region Constructor(S)

        /// <summary>
        /// Initializes a new instance of the <see cref="DevicePrescription2DT" /> class. 
        /// </summary>
        public DevicePrescription2DT()
        {
            //Required by Data Contract contract Serializer.
        }
     
        /// <summary>
        /// Initializes a new instance of the <see cref="DevicePrescription2DT" /> class.
        /// </summary>
        /// <param name="ediDataSource">The EDI data source type.</param>
        public DevicePrescription2DT(EDIDataSourceType ediDataSource)
            : base(ediDataSource)
        {
        }

        #endregion Constructor(S)

        #region Properties

        /// <summary>
        /// Gets or sets the device ID.
        /// </summary>
        /// <value>
        /// The device ID.
        /// </value>
        public int DeviceID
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
        /// Gets or sets the comments.
        /// </summary>
        /// <value>
        /// The comments.
        /// </value>
        public string Comments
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
        /// Gets or sets the prescription ID.
        /// </summary>
        /// <value>
        /// The prescription ID.
        /// </value>
        public int PrescriptionID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the serial number_ lot number.
        /// </summary>
        /// <value>
        /// The serial number_ lot number.
        /// </value>
        public string SerialNumber_LotNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the unit model number.
        /// </summary>
        /// <value>
        /// The unit model number.
        /// </value>
        public string UnitModelNumber
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the check sum.
        /// </summary>
        /// <value>
        /// The check sum.
        /// </value>
        public int CheckSum
        {
            get;
            set;
        }
    
        /// <summary>
        /// Gets or sets the deleted.
        /// </summary>
        /// <value>
        /// The deleted.
        /// </value>
        public bool Deleted
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the prescription histories.
        /// </summary>
        /// <value>
        /// The prescription histories.
        /// </value>
        public IList<PrescriptionHistoryDT> PrescriptionHistories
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
        public IList<DeviceSettingsData2DT> Settings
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
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // These nested version keys are read back only for base version 4.
            info.AddValue("presSchemaVersionMajor", PRES_SCHEMA_VERSION_MAJOR);
            info.AddValue("presSchemaVersionMinor", PRES_SCHEMA_VERSION_MINOR);
            info.AddValue("deviceID", this.DeviceID);
            // UnitMode is written as an int so the reader can use GetInt32 and cast back.
            info.AddValue("unitMode", (int)this.UnitMode);
            info.AddValue("comments", Comments);
            info.AddValue("prescribedBy", this.PrescribedBy, typeof(Guid));
            // The key is spelled "prescritptionID" and the reader uses the same spelling; changing
            // only one side breaks every stored container.
            info.AddValue("prescritptionID", this.PrescriptionID);
            info.AddValue("serialNumber_LotNumber", this.SerialNumber_LotNumber);
            info.AddValue("unitModelNumber", this.UnitModelNumber, typeof(String));
            info.AddValue("checkSum", this.CheckSum);
            info.AddValue("deleted", this.Deleted, typeof(bool));
            // The lists are written with their declared interface type; each element serializes
            // itself through DeviceSettingsData2DT or its own type.
            info.AddValue("prescriptionHistories", this.PrescriptionHistories, 
                    typeof(IList<PrescriptionHistoryDT>));
            info.AddValue("prescriptionSettings", this.Settings, typeof(IList<DeviceSettingsData2DT>));
        }

        /// <summary>
        /// Deserializes the DevicePrescription.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected DevicePrescription2DT(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Base version 1 is not accepted for this type and falls to the exception.
            int versionMajor = info.GetInt32("schemaVersionMajor");
            int versionMinor = info.GetInt32("schemaVersionMinor");

            switch (versionMajor)
            {
                //Version 2.0 and version 3.0 has same serialization/deserialization logic.
                case 2:
                case 3:
                    this.DeserializeVersion2(info);
                    break;
                    
                case 4:
                    this.DeserializeVersion4(info);
                    break;

                default:
                    throw new EncoreException(
                        "Invalid Schema Version, " + Convert.ToString(versionMajor) + "." +
                        Convert.ToString(versionMinor));
            }
        }

        #endregion ISerializable Members

        #region Equal

        /// <summary>
        /// Returns compare value of two VICTypes objects.
        /// </summary>
        /// <param name="other">other object.</param>
        /// <returns>compare value.</returns>
        public bool Equals(DevicePrescription2DT other)
        {
            // other is dereferenced without a null check.
            bool attributesEqual = false;
            // PrescriptionHistories and Settings are left out, so equality ignores the lists.
            if (
                    this.InteractionGUID == other.InteractionGUID &&
                    this.InteractionType == other.InteractionType &&
                    this.InteractionTime == other.InteractionTime &&
                    this.LastUpdate == other.LastUpdate &&
                    this.CreatedBy == other.CreatedBy &&
                    this.EntityId == other.EntityId &&
                    this.DeviceID == other.DeviceID &&
                    this.UnitMode == other.UnitMode &&
                    this.Comments == other.Comments &&
                    this.PrescribedBy == other.PrescribedBy &&
                    this.PrescriptionID == other.PrescriptionID &&
                    this.SerialNumber_LotNumber == other.SerialNumber_LotNumber &&
                    this.CheckSum == other.CheckSum &&
                    this.UnitModelNumber == other.UnitModelNumber &&
                    this.Deleted == other.Deleted
                )
            {
                attributesEqual = true;
            }

            return attributesEqual;
        }

        #endregion

        #region Deserialize

        /// <summary>
        /// Deserializes version 2.0.0 and 3.0.0 Container.
        /// </summary>
        /// <param name="info">The info.</param>
        private void DeserializeVersion2(SerializationInfo info)
        {
            this.DeviceID = info.GetInt32("deviceID");
            this.UnitMode = (UnitModes)info.GetInt32("unitMode");
            Comments = info.GetString("comments");
            this.PrescribedBy = (Guid)info.GetValue("prescribedBy", typeof(Guid));
            this.PrescriptionID = info.GetInt32("prescritptionID");
            this.SerialNumber_LotNumber = info.GetString("serialNumber_LotNumber");
            this.UnitModelNumber = info.GetString("unitModelNumber");
            this.CheckSum = info.GetInt32("checkSum");
            this.Deleted = info.GetBoolean("deleted");
            // The lists come back as whatever concrete list was written, cast to the interface.
            this.PrescriptionHistories = 
                    (IList<PrescriptionHistoryDT>)info.GetValue("prescriptionHistories", 
                    typeof(IList<PrescriptionHistoryDT>));
            this.Settings = (IList<DeviceSettingsData2DT>)info.GetValue("prescriptionSettings",
                    typeof(IList<DeviceSettingsData2DT>));
        }

        /// <summary>
        /// Deserializes the version4.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <exception cref="EncoreException">Invalid Prescription Major Encountered. Version Major :
        /// + versionMajor +   Version Minor : + versionMinor</exception>
        private void DeserializeVersion4(SerializationInfo info)
        {
            // Only nested prescription major 1 exists; its layout matches the version 2 reader.
            int versionMajor = info.GetInt32("presSchemaVersionMajor");
            int versionMinor = info.GetInt32("presSchemaVersionMinor");

            switch (versionMajor)
            {
                case 1:
                    this.DeserializeVersion2(info);
                    break;
                default:
                    throw new EncoreException("Invalid Prescription Major Encountered. Version Major : " +
                        versionMajor + "  Version Minor : " + versionMinor);
            }
        }

        #endregion Deserialize
    }
}
