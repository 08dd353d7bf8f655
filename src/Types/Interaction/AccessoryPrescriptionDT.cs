using System;
using System.Runtime.Serialization;
using Encore.CoreExceptions;
using Encore.DataContainers;

namespace Encore.EDI.DataContainers.Types.Interaction
{
    /// <summary>
    /// Accessory Prescription Data Transfer Object.
    /// </summary>
    [Serializable]
    public class AccessoryPrescriptionDT : InteractionBaseDT, ISerializable
    {
        #region Constants

        /// <summary>
        /// Major version number for the Encore AccessoryPrescriptionDT serialization schema.
        /// </summary>
        private const int ACCESSORY_SCHEMA_VERSION_MAJOR = 1;

        /// <summary>
        /// Minor version number for the Encore AccessoryPrescriptionDT serialization schema.
        /// </summary>
        private const int ACCESSORY_SCHEMA_VERSION_MINOR = 0;

        #endregion Constants

        #region Constructor(S)

        /// <summary>
        /// Initializes a new instance of the <see cref="AccessoryPrescriptionDT" /> class. 
        /// </summary>
        public AccessoryPrescriptionDT()
        {
            //Required by Data Contract contract Serializer.
        }
     
        /// <summary>
        /// Initializes a new instance of the <see cref="AccessoryPrescriptionDT" /> class.
        /// </summary>
        /// <param name="ediDataSource">The EDI data source type.</param>
        public AccessoryPrescriptionDT(EDIDataSourceType ediDataSource)
            : base(ediDataSource)
        {
        }

        #endregion Constructor(S)

        #region Properties

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the equipment type.
        /// </summary>
        /// <value>
        /// The equipment type.
        /// </value>
        public EquipmentType EquipmentType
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
        /// Gets or sets the equipment type2.
        /// </summary>
        /// <value>
        /// The equipment type2.
        /// </value>
        public Encore.DataContainers.EquipmentType EquipmentType2
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the equipment GUID.
        /// </summary>
        /// <value>
        /// The equipment GUID.
        /// </value>
        public Guid EquipmentGUID
        {
            get;
            set;
        }

        #endregion Properties

        #region ISerializable Members

        /// <summary>
        /// Deserializes the DevicePrescription.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected AccessoryPrescriptionDT(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The outer major is the base interaction schema version read by the base
            // constructor's data; the accessory's own version is only written from base version 4
            // on.
            int versionMajor = info.GetInt32("schemaVersionMajor");
            int versionMinor = info.GetInt32("schemaVersionMinor");

            switch (versionMajor)
            {
                case 1:
                    DeserializeVersion1Container(info);
                    // Containers before base version 4 never carried an equipment GUID, so it is
                    // reset to empty rather than left unread.
                    EquipmentGUID = Guid.Empty;
                    break;

                //2.0 and 3.0 has same serialization/deserialization logic.
                case 2:
                case 3:
                    DeserializeVersion2Container(info);
                    // Versions 2 and 3 carry equipmentType2 but still no equipment GUID.
                    EquipmentGUID = Guid.Empty;
                    break;

                case 4:
                    // Base version 4 nests the accessory schema version, checked inside this call.
                    DeserializeVersion4Container(info);
                    break;

                default:
                    throw new EncoreException("Invalid Interaction Base Schema Version, " +
                        Convert.ToString(versionMajor) + "." + Convert.ToString(versionMinor));
            }
        }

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

            // These keys are what DeserializeVersion4Container reads; a renamed key makes every
            // new container fail to load.
            info.AddValue("accessorySchemaVersionMajor", ACCESSORY_SCHEMA_VERSION_MAJOR);
            info.AddValue("accessorySchemaVersionMinor", ACCESSORY_SCHEMA_VERSION_MINOR);

            info.AddValue("description", Description);
            // Enums are written as int here, and the version 2 reader reads them back with
            // GetInt32, so the two must stay matched.
            info.AddValue("equipmentType", (int)EquipmentType);
            info.AddValue("equipmentType2", (int)EquipmentType2);
            info.AddValue("comments", Comments);
            info.AddValue("prescribedBy", PrescribedBy, typeof(Guid));
            info.AddValue("serialNumber_LotNumber", SerialNumber_LotNumber);
            info.AddValue("equipmentGUID", EquipmentGUID, typeof(Guid));
        }

        #endregion

        #region Deserialize

        /// <summary>
        /// Deserializes version 1.0.0 container.
        /// </summary>
        /// <param name="info">The info.</param>
        private void DeserializeVersion1Container(SerializationInfo info)
        {
            Description = info.GetString("description");
            // Version 1 stored the enum as a typed value rather than an int, so it is read through
            // GetValue with the enum type.
            this.EquipmentType = (EquipmentType)info.GetValue("equipmentType", typeof(EquipmentType));
            Comments = info.GetString("comments");
            PrescribedBy = (Guid)info.GetValue("prescribedBy", typeof(Guid));
            SerialNumber_LotNumber = info.GetString("serialNumber_LotNumber");
        }

        /// <summary>
        /// Deserializes version 2.0.0 and 3.0.0 Container.
        /// </summary>
        /// <param name="info">The info.</param>
        private void DeserializeVersion2Container(SerializationInfo info)
        {
            Description = info.GetString("description");
            this.EquipmentType = (EquipmentType)info.GetInt32("equipmentType");
            EquipmentType2 = (Encore.DataContainers.EquipmentType)info.GetInt32("equipmentType2");
            Comments = info.GetString("comments");
            PrescribedBy = (Guid)info.GetValue("prescribedBy", typeof(Guid));
            SerialNumber_LotNumber = info.GetString("serialNumber_LotNumber");
        }

        /// <summary>
        /// Deserializes the version4 container.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <exception cref="EncoreException">Invalid Accessory Version Major Encountered. Version Major is  : +
        /// versionMajor + . Version Minor is : + versionMinor</exception>
        private void DeserializeVersion4Container(SerializationInfo info)
        {
            // Accessory major 1 is the only nested version this class writes or reads; raising the
            // constant without a new case here breaks round trips.
            int versionMajor = info.GetInt32("accessorySchemaVersionMajor");
            int versionMinor = info.GetInt32("accessorySchemaVersionMinor");

            switch (versionMajor)
            {
                case 1:
                    // Nested version 1 fields are the version 2 layout plus the equipment GUID, so
                    // the version 2 reader is reused before it.
                    DeserializeVersion2Container(info);
                    EquipmentGUID = (Guid)info.GetValue("equipmentGUID", typeof(Guid));
                    break;
                default:
                    throw new EncoreException("Invalid Accessory Version Major Encountered. Version Major is : " +
                        versionMajor + ". Version Minor is : " + versionMinor);
            }
        }

        #endregion Deserialize
    }
}
