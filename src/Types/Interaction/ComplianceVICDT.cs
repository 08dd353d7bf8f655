using System;
using System.Linq;
using System.Runtime.Serialization;
using Encore.CoreExceptions;

namespace Encore.EDI.DataContainers.Types.Interaction
{
    /// <summary>
    /// Data Transfer object for Virtual Insight Compliance.
    /// </summary>
    [Serializable]
    public class ComplianceVICDT : InteractionBaseDT, ISerializable, IEquatable<ComplianceVICDT>
    {
        #region Constants

        /// <summary>
        /// Major version number for the Encore ComplianceVICDT serialization schema.
        /// </summary>
        private const int VIC_SCHEMA_VERSION_MAJOR = 1;

        /// <summary>
        /// Minor version number for the Encore ComplianceVICDT serialization schema.
        /// </summary>
        private const int VIC_SCHEMA_VERSION_MINOR = 0;

        #endregion Constants

        #region Constructor(S)

        /// <summary>
        /// Initializes a new instance of the <see cref="ComplianceVICDT"/> class. 
        /// </summary>
        public ComplianceVICDT()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComplianceVICDT"/> class.
        /// </summary>
        /// <param name="ediDataSource">The EDI data source type.</param>
        public ComplianceVICDT(EDIDataSourceType ediDataSource)
            : base(ediDataSource)
        {
        }

        #endregion Constructor(S)

        #region Properties

        /// <summary>
        /// Gets or sets the days more than4 hours.
        /// </summary>
        /// <value>
        /// The days more than4 hours.
        /// </value>
        public int DaysMoreThan4Hours
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the provided by.
        /// </summary>
        /// <value>
        /// The provided by.
        /// </value>
        public string ProvidedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the recorded by.
        /// </summary>
        /// <value>
        /// The recorded by.
        /// </value>
        public string RecordedBy
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the Check code.
        /// </summary>
        /// <value>
        /// The checkcode.
        /// </value>
        public string Checkcode
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the start date from device.
        /// </summary>
        /// <value>
        /// The start date from device.
        /// </value>
        public DateTime StartDateFromDevice
        {
            get;
            set;
        }

        #endregion

        #region ISerializable Members

        /// <summary>
        /// Populates a <see cref="T:System.Runtime.Serialization.SerializationInfo"/> with the data
        /// needed to serialize the target object.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> to populate with data.</param>
        /// <param name="context">The destination (see <see cref="T:System.Runtime.Serialization.StreamingContext"/>) for this serialization.</param>
        [System.Security.Permissions.SecurityPermissionAttribute(
            System.Security.Permissions.SecurityAction.LinkDemand,
            Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)
            ]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            // The VIC keys are prefixed so they do not clash with the base class keys in the same
            // info.
            info.AddValue("vicSchemaVersionMajor", VIC_SCHEMA_VERSION_MAJOR);
            info.AddValue("vicSchemaVersionMinor", VIC_SCHEMA_VERSION_MINOR);

            info.AddValue("daysMoreThan4Hours", this.DaysMoreThan4Hours);
            info.AddValue("providedBy", this.ProvidedBy);
            info.AddValue("recordedBy", this.RecordedBy);
            info.AddValue("checkcode", this.Checkcode);
            info.AddValue("startDateFromDevice", this.StartDateFromDevice);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ComplianceVICDT"/> class.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        /// <exception cref="EncoreException"> Invalid Interaction Base Schema Version"</exception>
        protected ComplianceVICDT(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Base version 1 is not handled and throws, unlike the prescription and accessory
            // types.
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
                    throw new EncoreException("Invalid Interaction Base Schema Version, " +
                                             Convert.ToString(versionMajor) + "." + Convert.ToString(versionMinor));
            }
        }

        #endregion ISerializable Members

        #region Equal

        /// <summary>
        /// REturns compare value of two VICTypes objects.
        /// </summary>
        /// <param name="other">other object.</param>
        /// <returns>compare value.</returns>
        public bool Equals(ComplianceVICDT other)
        {
            // other is dereferenced without a null check, so passing null throws
            // NullReferenceException.
            bool attributesEqual = false;

            // Only the compliance fields are compared; two objects from different interactions
            // with the same counts compare equal.
            if (this.DaysMoreThan4Hours == other.DaysMoreThan4Hours &&
                this.ProvidedBy == other.ProvidedBy &&
                this.RecordedBy == other.RecordedBy &&
                this.Checkcode == other.Checkcode &&
                this.StartDateFromDevice == other.StartDateFromDevice)
            {
                attributesEqual = true;
            }

            return attributesEqual;
        }

        #endregion

        #region Deserialize

        /// <summary>
        /// DEserializes version 2 container.
        /// </summary>
        /// <param name="info">The info.</param>
        private void DeserializeVersion2(SerializationInfo info)
        {
            DaysMoreThan4Hours = info.GetInt32("daysMoreThan4Hours");
            ProvidedBy = info.GetString("providedBy");
            RecordedBy = info.GetString("recordedBy");
            Checkcode = info.GetString("checkcode");
            StartDateFromDevice = info.GetDateTime("startDateFromDevice");
        }

        /// <summary>
        /// Deserializes version 4 contaienr.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <exception cref="EncoreException">Invalid Compliance Vic Version Majot Encountered. Version Major is :
        /// + versionMajor + . Version Minor is : + versionMinor</exception>
        private void DeserializeVersion4(SerializationInfo info)
        {
            // The nested VIC major is read only for base version 4 containers.
            int versionMajor = info.GetInt32("vicSchemaVersionMajor");
            int versionMinor = info.GetInt32("vicSchemaVersionMinor");

            switch (versionMajor)
            {
                case 1:
                    // Nested version 1 has the same field keys as the version 2 layout, so that
                    // reader is reused.
                    this.DeserializeVersion2(info);
                    break;
                default:
                    throw new EncoreException("Invalid Compliance Vic Version Majot Encountered. Version Major is : " +
                        versionMajor + ". Version Minor is : " + versionMinor);
            }
        }

        #endregion Deserialize
    }
}
