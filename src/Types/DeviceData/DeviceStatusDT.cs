/*
 * Holds device status (identity, trial counts, therapy-hour flags, mode and capability flags) and
 * saves and restores it through ISerializable using short string keys. GetObjectData always writes
 * schema major 2 with the current key set. The protected constructor reads the stored major
 * version. Major 1 is the AutoIQTrialStatusDT layout, and its auto-check keys are mapped onto the
 * CPAP-check properties. Major 2 reads the current keys, including three extra capability flags.
 * After a restore and a new save, data that began as major 1 is written in the major-2 layout.
 */
using System;
using System.Text;
using Encore.EDI.DataContainers.Base;
using System.Runtime.Serialization;
using Encore.DataAccessLayer.Serialization;
using Encore.CoreExceptions;
using System.Security.Permissions;

namespace Encore.EDI.DataContainers.Types.DeviceData
{
    /// <summary>
    /// Stored data keeps working only while each key constant and each version branch stays as it
    /// is; a format change needs a new major case.
    /// </summary>
    [Serializable]
    public class DeviceStatusDT : DataContainerBase, ISerializable
    {
        // Notes regarding schema version:
        // Only update the Major schema version to create a new schema. A new method to desearilze the schema must be created.
        // Only update the minor schema version for edits to the current serialization / deserialization methods.

        private const int SCHEMA_VERSION_MAJOR = 2;
        /// <summary>
        /// Only the major version picks a deserialization branch; the minor version is used only in
        /// error text.
        /// </summary>
        private const int SCHEMA_VERSION_MINOR = 0;
        /// <summary>
        /// Keys shared with AutoIQTrialStatusDT let the major-1 branch read data in that type's
        /// format without translation.
        /// </summary>
        private const string SCHEMAVERSIONMAJOR = "svma";
        private const string SCHEMAVERSIONMINOR = "svmi";
        private const string SERIALNUMBER = "sn";
        private const string UNITMODEL = "um";
        private const string DEVICEFIRMWAREVERSION = "dfv";
        private const string TOTALAUTOTRIALDAYS = "tatd";
        private const string AUTOTRIALRXDAYSISSUED = "atrdi";
        private const string AUTOTRIALRXDAYSUSED = "atrdu";
        private const string MINIMUMTHERAPYHOURSACHIEVED = "mtha";
        private const string CONTINUOUSTHERAPYHOURSACHIEVED = "ctha";
        private const string ISINAUTOTRIALMODE = "iiatm";
        private const string ISINAUTOCHECKMODE = "iiacm";
        private const string AUTOBILEVELTRIALCAPABLE = "abltc";
        private const string AUTOCHECKCAPABLE = "acc";
        private const string AUTOTRIALCAPABLE = "atc";
        private const string BILVELTRIALCAPABLE = "bltc";
        private const string GPAPCAPABLE = "gc";
        /// <summary>
        /// Major-2-only keys; major-1 data has none of them, so the major-1 branch must not read
        /// them.
        /// </summary>
        private const string ISINCPAPCHECKMODE = "iicpapm";
        private const string CPAPCHECKCAPABLE = "cpapcc";
        private const string AUTOMODECAPABLE = "amc";
        private const string SUPERCOMPLIANCECAPABLE = "scc";

        /// <summary>
        /// Creates an empty status with every flag false, counts 0 and strings null.
        /// </summary>
        public DeviceStatusDT()
        {

        }

        public string SerialNumber { get; set; }

        public string UnitModel { get; set; }

        public string DeviceFirmwareVersion { get; set; }

        public UInt16 TotalAutoTrialDays { get; set; }

        public byte AutoTrialRxDaysIssued { get; set; }

        public byte AutoTrialRxdaysUsed { get; set; }

        public bool MinimumTherapyHoursAchieved { get; set; }

        public bool ContinuousTherapyHoursAchieved { get; set; }

        public bool IsInAutoTrialMode { get; set; }

        public bool AutoBiLevelTrialCapable { get; set; }

        public bool AutoTrialCapable { get; set; }

        public bool BiLevelTrialCapable { get; set; }

        public bool GPAPCapable { get; set; }

        /// <summary>
        /// In major-1 data this is filled from the old auto-check-mode key, so both names map to
        /// this one property.
        /// </summary>
        public bool IsInCPAPCheckMode { get; set; }

        public bool CPAPCheckCapable { get; set; }

        public bool AutoModeCapable { get; set; }

        public bool SuperComplianceCapable { get; set; }

        #region Serialization methods
        /// <summary>
        /// The stored major version decides which set of keys is read; any version other than 1 or
        /// 2 ends in an exception.
        /// </summary>
        protected DeviceStatusDT(SerializationInfo info, StreamingContext context)
        {
            int majorSchemaVersion = info.GetInt32(SCHEMAVERSIONMAJOR);
            int minorSchemaVersion = info.GetInt32(SCHEMAVERSIONMINOR);

            switch (majorSchemaVersion)
            {
                // Major-1 data leaves GPAPCapable, AutoModeCapable and SuperComplianceCapable at
                // false, because that layout has no keys for them.
                case 1:
                    {
                        // The source of (DeviceStatusDT)Major 1.0 is (AutoIQTrialStatusDT)Major 1.0;
                        // This is just a container name change from AutoIQTrialStatusDT to DeviceStatusDT

                        this.SerialNumber = info.GetString(SERIALNUMBER);
                        this.UnitModel = info.GetString(UNITMODEL);
                        this.DeviceFirmwareVersion = info.GetString(DEVICEFIRMWAREVERSION);
                        this.TotalAutoTrialDays = (UInt16)info.GetValue(TOTALAUTOTRIALDAYS, typeof(UInt16));
                        this.AutoTrialRxDaysIssued = info.GetByte(AUTOTRIALRXDAYSISSUED);
                        this.AutoTrialRxdaysUsed = info.GetByte(AUTOTRIALRXDAYSUSED);
                        this.MinimumTherapyHoursAchieved = info.GetBoolean(MINIMUMTHERAPYHOURSACHIEVED);
                        this.ContinuousTherapyHoursAchieved = info.GetBoolean(CONTINUOUSTHERAPYHOURSACHIEVED);
                        this.IsInAutoTrialMode = info.GetBoolean(ISINAUTOTRIALMODE);
                        // The old auto-check-mode key "iiacm" feeds the CPAP-check-mode property.
                        this.IsInCPAPCheckMode = info.GetBoolean(ISINAUTOCHECKMODE);
                        this.AutoBiLevelTrialCapable = info.GetBoolean(AUTOBILEVELTRIALCAPABLE);
                        // Likewise the old auto-check-capable key "acc" feeds CPAPCheckCapable.
                        this.CPAPCheckCapable = info.GetBoolean(AUTOCHECKCAPABLE);
                        this.AutoTrialCapable = info.GetBoolean(AUTOTRIALCAPABLE);
                        this.BiLevelTrialCapable = info.GetBoolean(BILVELTRIALCAPABLE);
                    }
                    break;
                // Major 2 is the layout GetObjectData writes, so these reads must mirror its keys
                // exactly.
                case 2:
                    {
                        this.SerialNumber = info.GetString(SERIALNUMBER);
                        this.UnitModel = info.GetString(UNITMODEL);
                        this.DeviceFirmwareVersion = info.GetString(DEVICEFIRMWAREVERSION);
                        this.TotalAutoTrialDays = (UInt16)info.GetValue(TOTALAUTOTRIALDAYS, typeof(UInt16));
                        this.AutoTrialRxDaysIssued = info.GetByte(AUTOTRIALRXDAYSISSUED);
                        this.AutoTrialRxdaysUsed = info.GetByte(AUTOTRIALRXDAYSUSED);
                        this.MinimumTherapyHoursAchieved = info.GetBoolean(MINIMUMTHERAPYHOURSACHIEVED);
                        this.ContinuousTherapyHoursAchieved = info.GetBoolean(CONTINUOUSTHERAPYHOURSACHIEVED);
                        this.IsInAutoTrialMode = info.GetBoolean(ISINAUTOTRIALMODE);
                        this.IsInCPAPCheckMode = info.GetBoolean(ISINCPAPCHECKMODE);
                        this.AutoBiLevelTrialCapable = info.GetBoolean(AUTOBILEVELTRIALCAPABLE);
                        this.CPAPCheckCapable = info.GetBoolean(CPAPCHECKCAPABLE);
                        this.AutoTrialCapable = info.GetBoolean(AUTOTRIALCAPABLE);
                        this.BiLevelTrialCapable = info.GetBoolean(BILVELTRIALCAPABLE);
                        this.GPAPCapable = info.GetBoolean(GPAPCAPABLE);
                        this.AutoModeCapable = info.GetBoolean(AUTOMODECAPABLE);
                        this.SuperComplianceCapable = info.GetBoolean(SUPERCOMPLIANCECAPABLE);
                        break;
                    }
                default:
                    {
                        // For stored version 3.0 the message reads "Invalid Schema Version, 3.0".
                        throw new EncoreException("Invalid Schema Version, " + majorSchemaVersion.ToString() + "." + minorSchemaVersion.ToString());
                    }
            }
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Unlike AutoIQTrialStatusDT, this method does not check info for null before writing.
            info.AddValue(SCHEMAVERSIONMAJOR, SCHEMA_VERSION_MAJOR);
            info.AddValue(SCHEMAVERSIONMINOR, SCHEMA_VERSION_MINOR);

            info.AddValue(SERIALNUMBER, this.SerialNumber);
            info.AddValue(UNITMODEL, this.UnitModel);
            info.AddValue(DEVICEFIRMWAREVERSION, this.DeviceFirmwareVersion);
            info.AddValue(TOTALAUTOTRIALDAYS, this.TotalAutoTrialDays, typeof(UInt16));
            info.AddValue(AUTOTRIALRXDAYSISSUED, this.AutoTrialRxDaysIssued, typeof(byte));
            info.AddValue(AUTOTRIALRXDAYSUSED, this.AutoTrialRxdaysUsed, typeof(byte));
            info.AddValue(MINIMUMTHERAPYHOURSACHIEVED, this.MinimumTherapyHoursAchieved);
            info.AddValue(CONTINUOUSTHERAPYHOURSACHIEVED, this.ContinuousTherapyHoursAchieved);
            info.AddValue(ISINAUTOTRIALMODE, this.IsInAutoTrialMode);
            // Only the major-2 keys are written here, so the "iiacm" and "acc" names are never
            // produced again.
            info.AddValue(ISINCPAPCHECKMODE, this.IsInCPAPCheckMode);
            info.AddValue(AUTOBILEVELTRIALCAPABLE, this.AutoBiLevelTrialCapable);
            info.AddValue(CPAPCHECKCAPABLE, this.CPAPCheckCapable);
            info.AddValue(AUTOTRIALCAPABLE, this.AutoTrialCapable);
            info.AddValue(BILVELTRIALCAPABLE, this.BiLevelTrialCapable);
            info.AddValue(GPAPCAPABLE, this.GPAPCapable);
            info.AddValue(AUTOMODECAPABLE, this.AutoModeCapable);
            info.AddValue(SUPERCOMPLIANCECAPABLE, this.SuperComplianceCapable);
        }
        #endregion
    }
}
