using Encore.EDI.DataContainers.Base;
using Encore.CoreExceptions;
using System;
using System.Runtime.Serialization;
using System.Collections.Generic;
using Encore.DataContainers.Prescription;
using System.Security.Permissions;

namespace Encore.EDI.DataContainers.Types.Interaction
{
    /// <summary>
    /// Intended to exchange prescription related data between broadstructre and handheld.
    /// </summary>
    [Serializable()]
    public class DevicePrescription3DT:InteractionBaseDT, ISerializable, IEquatable<DevicePrescription3DT>
    {
        /// <summary>
        /// The prescription layout has its own version, written under the "presSchemaVersion" keys.
        /// The base class handles the "schemaVersion" keys, so the two versions can change
        /// independently.
        /// </summary>
        private const int PRES_SCHEMA_VERSION_MAJOR = 1;
        private const int PRES_SCHEMA_VERSION_MINOR = 1;

        public DevicePrescription3DT(): base()
        {
        }


        public DevicePrescription3DT(EDIDataSourceType ediDataSource)
            : base(ediDataSource)
        {
        }        

        /// <summary>
        /// This is the part numberlikefield we use in EDI to get to the device details. We will get this information while interaction both for non ediconnect
        /// device as well as for ediconnect device. So it's a common piece of information for us to get the details of the device and create appropriate prescription for the
        /// device from both interfaces (broadstructure and device communications).
        /// </summary>
        public string DeviceCode { get; set; }
        public string Comments { get; set; }
        public Guid PrescribedBy { get; set; }
        public int PrescriptionID { get; set; }
        public string SerialNumber_LotNumber { get; set; }
        public string UnitModelNumber { get; set; }        
        public int CheckSum { get; set; }  
        public bool Deleted { get; set; }
        public IList<PrescriptionHistoryDT> PrescriptionHistories { get; set; }
        public IList<PrescriptionSettingsDataDT> Settings { get; set; }
        public string CircuitType { get; set; }
        public PrescriptionState PrescriptionState { get; set; }

        #region Serialization Methods

        /// <summary>
        /// Overriden serialization constructor.
        /// <seealso cref="IDataContainer.GetObjectData"/>
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected DevicePrescription3DT(SerializationInfo info,   StreamingContext context)
            : base(info, context)
        {
            // Deserialize version Information 
            int majorVersion = info.GetInt32("schemaVersionMajor");
            int minorVersion = info.GetInt32("schemaVersionMinor");
            // Outer majors 1 to 4 all lead to the same reader for this class's own fields. The
            // field layout is chosen by the prescription version read inside DeserializeVersion4.
            // Any other outer major throws, and the message holds both major and minor.
            switch(majorVersion)
            {
                case 1:
                case 2:
                case 3:
                case 4:
                    DeserializeVersion4(info);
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
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Serialize the base class information.
            base.GetObjectData(info, context);
            // The reader looks these keys up before any field, so they must always be written.
            // Only a prescription major equal to PRES_SCHEMA_VERSION_MAJOR can be read back.
            info.AddValue("presSchemaVersionMajor", PRES_SCHEMA_VERSION_MAJOR);
            info.AddValue("presSchemaVersionMinor", PRES_SCHEMA_VERSION_MINOR);
            // The key stays "deviceID" although the property is DeviceCode. The reader asks for
            // the same key, so renaming it on one side alone breaks the round trip.
            info.AddValue("deviceID", DeviceCode);
            info.AddValue("comments", Comments);
            info.AddValue("prescribedBy", PrescribedBy, typeof(Guid));
            info.AddValue("prescriptionID", PrescriptionID);
            info.AddValue("serialNumber_LotNumber", SerialNumber_LotNumber);
            info.AddValue("unitModelNumber", UnitModelNumber, typeof(string));
            info.AddValue("checkSum", CheckSum);
            info.AddValue("deleted", Deleted, typeof(bool));
            info.AddValue("circuitType", CircuitType);
            // The key is spelled "precriptionState" on both sides and must stay matched. The enum
            // travels as its int number.
            info.AddValue("precriptionState", (int)PrescriptionState);
            // Both lists are written as their interface types, and the reader casts them back to
            // these same types.
            info.AddValue("prescriptionHistories", PrescriptionHistories, typeof(IList<PrescriptionHistoryDT>));
            info.AddValue("prescriptionSettings", Settings, typeof(IList<PrescriptionSettingsDataDT>));
        }

        /// <summary>
        /// For deserialization of the container.
        /// </summary>
        /// <param name="info"></param>
        private void DeserializeVersion4(SerializationInfo info)
        {
            // Deserialize version Information 
            int prescriptionMajorVersion = info.GetInt32("presSchemaVersionMajor");
            int prescriptionMinorVersion = info.GetInt32("presSchemaVersionMinor");

            // Only prescription major 1 has a reader. Minor 1 added PrescriptionID; minor 0 data
            // leaves it 0.
            switch (prescriptionMajorVersion)
            {
                case PRES_SCHEMA_VERSION_MAJOR:                                    
                    DeviceCode = info.GetString("deviceID");
                    Comments = info.GetString("comments");
                    PrescribedBy = (Guid)info.GetValue("prescribedBy",  typeof(Guid));
                    if (prescriptionMinorVersion >= 1)
                        PrescriptionID = info.GetInt32("prescriptionID");
                    SerialNumber_LotNumber = info.GetString("serialNumber_LotNumber");
                    UnitModelNumber = info.GetString("unitModelNumber");
                    CheckSum = info.GetInt32("checkSum");
                    Deleted = info.GetBoolean("deleted");
                    CircuitType = info.GetString("circuitType");
                    // Casting an int to the enum accepts any number, including one that names no
                    // defined member.
                    PrescriptionState = (PrescriptionState)info.GetInt32("precriptionState");
                    PrescriptionHistories = (IList<PrescriptionHistoryDT>)info.GetValue("prescriptionHistories", typeof(IList<PrescriptionHistoryDT>));
                    Settings = (IList<PrescriptionSettingsDataDT>)info.GetValue("prescriptionSettings", typeof(IList<PrescriptionSettingsDataDT>));
                    break;
                default:
                    throw new EncoreException("Invalid Prescription Major Encountered. Version Major : "+prescriptionMajorVersion + "  Version Minor : "+prescriptionMinorVersion);

            }
        }

        #endregion

        /// <summary>
        /// Reference Comparison
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(DevicePrescription3DT other)
        {
            // Equality covers the interaction fields and the scalar fields. PrescriptionHistories
            // and Settings are not compared, so two containers with different lists can be equal.
            bool ret = false;
            if(InteractionGUID == other.InteractionGUID &&
            InteractionType == other.InteractionType &&
            InteractionTime == other.InteractionTime &&
            LastUpdate == other.LastUpdate &&
            CreatedBy == other.CreatedBy &&
            EntityId == other.EntityId &&
            DeviceCode == other.DeviceCode &&
            Comments == other.Comments &&
            PrescribedBy == other.PrescribedBy &&
            PrescriptionID == other.PrescriptionID &&
            SerialNumber_LotNumber == other.SerialNumber_LotNumber &&
            CheckSum == other.CheckSum &&
            UnitModelNumber == other.UnitModelNumber &&
            Deleted == other.Deleted &&
            CircuitType == other.CircuitType &&
            PrescriptionState == other.PrescriptionState)                       
                ret = true;
            return ret;
        }
    }

    /// <summary>
    /// One device setting: a code, a value kept as object, and the value's declared Type.
    /// </summary>
    [Serializable()]
    public class DeviceSettingsData3DT : DataContainerBase, ISerializable, IEquatable<DeviceSettingsData3DT>
    {
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;

        public DeviceSettingsData3DT():base()
        {        
        }

        public int PrescriptionSettingsID { get; set; }
        public object SettingValue { get; set; }
        public string SettingCode { get; set; }
        public Type ValueType { get; set; }        

        #region Serialization
        /// <summary>
        /// Serializes the object into a <see cref="SerializationInfo"/> object, for remote transport.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Serialize version information
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

            // The Type is written alongside the value so a reader knows what the object-typed
            // value was declared as. PrescriptionSettingsID is not written, so after a round trip
            // it is 0.
            info.AddValue("type", ValueType, typeof(Type));
            info.AddValue("settingValue", SettingValue, typeof(object));
            info.AddValue("settingCode", SettingCode);
        }

        /// <summary>
        /// Overriden serialization constructor. <seealso cref="IDataContainer.GetObjectData"/>
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected DeviceSettingsData3DT(SerializationInfo info, StreamingContext context) 
        {
            // Deserialize version Information 
            int majorVersion = info.GetInt32("schemaVersionMajor");
            int minorVersion = info.GetInt32("schemaVersionMinor");
            // Only major 1 is readable; any other major throws with major and minor in the
            // message.
            switch (majorVersion)
            {
                case SCHEMA_VERSION_MAJOR:
                    ValueType = (Type)info.GetValue("type", typeof(Type));
                    SettingValue = info.GetValue("settingValue", typeof(object));
                    SettingCode = info.GetString("settingCode");
                    break;
                default:
                    throw new EncoreException("Invalid Schema Version, " + majorVersion + "." + minorVersion);
            }
        }
        #endregion

        /// <summary>
        /// Reference Comparison
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(DeviceSettingsData3DT other)
        {
            bool ret = false;
                        
            // Values are compared by their ToString text, so values whose text matches are equal
            // when SettingCode and ValueType also match. For example, int 5 and string "5" both
            // give "5"; two unset values are equal. PrescriptionSettingsID is not compared.
            if (this.SettingValue?.ToString() == other.SettingValue?.ToString() &&
                this.SettingCode == other.SettingCode &&
                this.ValueType == other.ValueType)
                ret = true;

            return ret;
        }
        
    }
    /// <summary>
    /// A ranked group of device settings for one unit mode and unit mode attribute.
    /// </summary>
    [Serializable()]
    public class PrescriptionSettingsDataDT : DataContainerBase, ISerializable, IEquatable<PrescriptionSettingsDataDT>
    {
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;

        public PrescriptionSettingsDataDT():base()
        {        
        }

        public int PrescriptionId { get; set; }
        public int Rank { get; set; }
        public string UnitMode { get; set; }
        public string UnitModeAttribute { get; set; }
        public int PrescriptionSettingsID { get; set; }
        public IList<DeviceSettingsData3DT> DeviceSettings { get; set; }        
        

        #region Serialization
        /// <summary>
        /// Serializes the object into a <see cref="SerializationInfo"/> object, for remote transport.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Serialize version information
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

            // PrescriptionId and PrescriptionSettingsID are not written, so both read back as 0.
            info.AddValue("rank", Rank);
            info.AddValue("unitMode", UnitMode);
            info.AddValue("unitModeAttribute", UnitModeAttribute);
            // DeviceSettings goes under the key "prescriptionSettings", and the reader must use
            // that key, not the property name.
            info.AddValue("prescriptionSettings", DeviceSettings, typeof(IList<DeviceSettingsData3DT>));            
        }

        /// <summary>
        /// Overriden serialization constructor. <seealso cref="IDataContainer.GetObjectData"/>
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected PrescriptionSettingsDataDT(SerializationInfo info, StreamingContext context): base()
        {
            // Deserialize version Information 
            int majorVersion = info.GetInt32("schemaVersionMajor");
            int minorVersion = info.GetInt32("schemaVersionMinor");
            // Only major 1 is readable; any other major throws.
            switch (majorVersion)
            {
                case SCHEMA_VERSION_MAJOR:
                    Rank = info.GetInt32("rank");
                    UnitMode = info.GetString("unitMode");
                    UnitModeAttribute = info.GetString("unitModeAttribute");
                    DeviceSettings = (IList<DeviceSettingsData3DT>)info.GetValue("prescriptionSettings", typeof(IList<DeviceSettingsData3DT>));                    
                    break;
                default:
                    throw new EncoreException("Invalid Schema Version, " + majorVersion + "." + minorVersion);
            }
        }
        #endregion

        /// <summary>
        /// Reference Comparison
        /// </summary>
        /// <param name="other"></param>
        /// <returns></returns>
        public bool Equals(PrescriptionSettingsDataDT other)
        {
            bool ret = false;
                        
            // Only Rank, UnitMode and UnitModeAttribute decide equality; DeviceSettings and the
            // ids are ignored.
            if (
                this.Rank == other.Rank &&
                this.UnitMode == other.UnitMode &&
                this.UnitModeAttribute == other.UnitModeAttribute)
                ret = true;

            return ret;
        }        
    }    
}
