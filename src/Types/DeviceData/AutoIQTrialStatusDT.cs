/*
 * Holds a device's auto-trial status (identity strings, trial day counts, therapy-hour flags, mode
 * and capability flags) and saves and restores it through custom ISerializable code. GetObjectData
 * writes a major and minor schema version first and then each property under a short key. The
 * protected constructor reads the major version, rebuilds the properties only for major 1, and
 * throws otherwise. The key strings are the stored format, so they must stay fixed for data that
 * was already written. DeviceStatusDT reads these same keys when it meets major-1 data.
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
    /// The ISerializable constructor below replaces default field-by-field serialization, so the
    /// stored layout is set by the key constants and not by property names.
    /// </summary>
    [Serializable]
    public class AutoIQTrialStatusDT : DataContainerBase, ISerializable
    {
        // Notes regarding schema version:
        // Only update the Major schema version to create a new schema. A new method to desearilze the schema must be created.
        // Only update the minor schema version for edits to the current serialization / deserialization methods.

        private const int SCHEMA_VERSION_MAJOR = 1;
        /// <summary>
        /// The minor version is written but never used to pick a branch; readers only put it into
        /// the error message.
        /// </summary>
        private const int SCHEMA_VERSION_MINOR = 0;
        /// <summary>
        /// Key names inside the SerializationInfo; each must be unique, because adding the same
        /// name twice throws.
        /// </summary>
        private const string SCHEMAVERSIONMAJOR = "svma";
        private const string SCHEMAVERSIONMINOR = "svmi";
        /// <summary>
        /// These property keys match the ones DeviceStatusDT reads in its major-1 branch, so
        /// changing a value here stops that branch from finding the data.
        /// </summary>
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

        public AutoIQTrialStatusDT()
        {
        }

        public string SerialNumber { get; set; }

        public string UnitModel { get; set; }

        public string DeviceFirmwareVersion { get; set; }

        /// <summary>
        /// UInt16 covers 0 to 65535 days; it is stored with its type named and read back the same
        /// way.
        /// </summary>
        public UInt16 TotalAutoTrialDays { get; set; }

        /// <summary>
        /// Byte fields hold 0 to 255 only.
        /// </summary>
        public byte AutoTrialRxDaysIssued { get; set; }

        public byte AutoTrialRxdaysUsed { get; set; }

        public bool MinimumTherapyHoursAchieved { get; set; }

        public bool ContinuousTherapyHoursAchieved { get; set; }

        public bool IsInAutoTrialMode { get; set; }

        public bool IsInAutoCheckMode { get; set; }

        public bool AutoBiLevelTrialCapable { get; set; }

        public bool AutoCheckCapable { get; set; }

        public bool AutoTrialCapable { get; set; }

        public bool BiLevelTrialCapable { get; set; }

        #region Serialization methods
        /// <summary>
        /// Runtime deserialization entry point; it fills properties straight from the stored keys
        /// and needs every major-1 key to be present, because a missing key makes GetString,
        /// GetByte or GetBoolean throw.
        /// </summary>
        protected AutoIQTrialStatusDT(SerializationInfo info, StreamingContext context)
        {
            int majorSchemaVersion = info.GetInt32(SCHEMAVERSIONMAJOR);
            int minorSchemaVersion = info.GetInt32(SCHEMAVERSIONMINOR);

            // The major version alone picks the reading code; for example, stored versions 1.0 and
            // 1.3 are both read by case 1.
            switch (majorSchemaVersion)
            {
                case 1:

                    this.SerialNumber = info.GetString(SERIALNUMBER);
                    this.UnitModel = info.GetString(UNITMODEL);
                    this.DeviceFirmwareVersion = info.GetString(DEVICEFIRMWAREVERSION);
                    // GetValue returns an object, so it is cast back to UInt16 to match how
                    // GetObjectData stored it.
                    this.TotalAutoTrialDays = (UInt16)info.GetValue(TOTALAUTOTRIALDAYS, typeof(UInt16));
                    this.AutoTrialRxDaysIssued = info.GetByte(AUTOTRIALRXDAYSISSUED);
                    this.AutoTrialRxdaysUsed = info.GetByte(AUTOTRIALRXDAYSUSED);
                    this.MinimumTherapyHoursAchieved = info.GetBoolean(MINIMUMTHERAPYHOURSACHIEVED);
                    this.ContinuousTherapyHoursAchieved = info.GetBoolean(CONTINUOUSTHERAPYHOURSACHIEVED);
                    this.IsInAutoTrialMode = info.GetBoolean(ISINAUTOTRIALMODE);
                    this.IsInAutoCheckMode = info.GetBoolean(ISINAUTOCHECKMODE);
                    this.AutoBiLevelTrialCapable = info.GetBoolean(AUTOBILEVELTRIALCAPABLE);
                    this.AutoCheckCapable = info.GetBoolean(AUTOCHECKCAPABLE);
                    this.AutoTrialCapable = info.GetBoolean(AUTOTRIALCAPABLE);
                    this.BiLevelTrialCapable = info.GetBoolean(BILVELTRIALCAPABLE);
                    break;
                default:
                    {
                        // For stored version 2.0 the message reads "Invalid Schema Version, 2.0".
                        throw new EncoreException("Invalid Schema Version, " + majorSchemaVersion.ToString() + "." + minorSchemaVersion.ToString());
                    }
            }
        }

        /// <summary>
        /// LinkDemand requires the immediate caller to hold the serialization formatter permission.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // With a null info nothing is written and no exception is raised.
            if (info != null)
            {
                // The versions are written before the data so the constructor can read them first
                // and pick a branch.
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
                info.AddValue(ISINAUTOCHECKMODE, this.IsInAutoCheckMode);
                info.AddValue(AUTOBILEVELTRIALCAPABLE, this.AutoBiLevelTrialCapable);
                info.AddValue(AUTOCHECKCAPABLE, this.AutoCheckCapable);
                info.AddValue(AUTOTRIALCAPABLE, this.AutoTrialCapable);
                info.AddValue(BILVELTRIALCAPABLE, this.BiLevelTrialCapable);
            }
        }
        #endregion
    }
}
