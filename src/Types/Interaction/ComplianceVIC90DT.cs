/*
 * Adds compliance figures to the shared interaction fields: day counts, date ranges, a best-30
 * window, average hours, flags and text codes. Serialization is layered. The base class first
 * writes its own version and fields, and then this class writes its own version and keys into the
 * same SerializationInfo. On restore, the base constructor runs first, this class checks the base
 * major version, and then it reads its own major version before the fields. Equals compares only
 * the properties declared here.
 */
using Encore.DataAccessLayer.Serialization;
using Encore.DataContainers;
using Encore.EDI.DataContainers.Base;
using Encore.CoreExceptions;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Encore.EDI.DataContainers.Types.Interaction
{
    /// <summary>
    /// The ISerializable interface is listed again so that its explicit implementation below is the
    /// one the formatter reaches through the interface.
    /// </summary>
    [Serializable]
    public class ComplianceVIC90DT : InteractionBaseDT, ISerializable, IEquatable<ComplianceVIC90DT>
    {
        /// <summary>
        /// Notes regarding Schema versions
        /// Only update the Major schema version to create a new schema. A new method to desearilze the schema must be created.
        /// Only update the minor schema version for edits to the current serialization / deserialization methods.
        /// </summary>
        private const int VIC90_SCHEMA_VERSION_MAJOR = 1;
        /// <summary>
        /// This version is separate from the base schema version and is written under its own keys,
        /// so the two can change apart.
        /// </summary>
        private const int VIC90_SCHEMA_VERSION_MINOR = 0;

        #region Constructors
        public ComplianceVIC90DT()
            : base()
        {
        }

        public ComplianceVIC90DT(EDIDataSourceType ediDataSource)
            : base(ediDataSource)
        {
        }
        #endregion

        #region Properties
        /// <summary>
        /// Nullable bytes keep "no value" apart from 0; a set value ranges from 0 to 255.
        /// </summary>
        public byte? CompliantDays { get; set; }
        public byte? DaysWithUsage { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        /// <summary>
        /// The best-30 dates are nullable and restored as null when they were saved as null.
        /// </summary>
        public DateTime? Best30StartDate { get; set; }
        public DateTime? Best30EndDate { get; set; }
        public byte? Best30CompliantDays { get; set; }
        /// <summary>
        /// Stored as a double and read back with GetDouble.
        /// </summary>
        public double AverageTherapyHoursPerDay { get; set; }
        public bool AverageCode { get; set; }
        public bool RangeAchieved { get; set; }
        public string ProvidedBy { get; set; }
        public string RecordedBy { get; set; }
        public string VIC90Code { get; set; }
        #endregion

        #region Serialize/Deserialize

        /// <summary>
        /// A call through an InteractionBaseDT reference to the virtual GetObjectData runs only the
        /// base method, because this class does not override it.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            //Call the Parent's Base Class Method before Serializing the remainder of the Derived Class
            base.GetObjectData(info, context);

            //Schema Version 
            info.AddValue("vic90SchemaVersionMajor", VIC90_SCHEMA_VERSION_MAJOR);
            // The version keys use a vic90 prefix so they differ from the base's
            // "schemaVersionMajor" keys in the same SerializationInfo.
            info.AddValue("vic90SchemaVersionMinor", VIC90_SCHEMA_VERSION_MINOR);

            // Nullable values are stored with their nullable type, so a null comes back as null
            // through GetValue and the cast.
            info.AddValue("cd", CompliantDays, typeof(byte?));
            info.AddValue("dwu", DaysWithUsage, typeof(byte?));
            info.AddValue("sd", StartDate);
            info.AddValue("ed", EndDate);
            info.AddValue("b30sd", Best30StartDate, typeof(DateTime?));
            info.AddValue("b30ed", Best30EndDate, typeof(DateTime?));
            info.AddValue("b30cd", Best30CompliantDays, typeof(byte?));
            info.AddValue("athpd", AverageTherapyHoursPerDay);
            info.AddValue("ac", AverageCode);
            info.AddValue("ra", RangeAchieved);
            info.AddValue("pb", ProvidedBy);
            info.AddValue("rb", RecordedBy);
            info.AddValue("v90c", VIC90Code);
        }

        /// <summary>
        /// The base constructor has already read the base fields by the time this body runs, and
        /// any base version error has already been thrown.
        /// </summary>
        protected ComplianceVIC90DT(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            //Retrieve the schema version (major and minor)
            int majorSchemaVersion = info.GetInt32("schemaVersionMajor");
            int minorSchemaVersion = info.GetInt32("schemaVersionMinor");

            // Only base major 4 is accepted here, even though the base constructor also reads
            // majors 1 to 3; for base 3.0 this throws "Invalid Interaction Base Schema Version,
            // 3.0".
            switch (majorSchemaVersion)
            {
                case 4:
                    DeserializeVersion4(info);
                    break;
                default:
                    throw new EncoreException("Invalid Interaction Base Schema Version, " + majorSchemaVersion.ToString() + "." + minorSchemaVersion.ToString());
            }
        }

        /// <summary>
        /// Called only after the base major version is confirmed as 4; from there the vic90 major
        /// version chooses which keys are read.
        /// </summary>
        private void DeserializeVersion4(SerializationInfo info)
        {
            int vic90SchemaVersionMajor = info.GetInt32("vic90SchemaVersionMajor");
            int vic90SchemaVersionMinor = info.GetInt32("vic90SchemaVersionMinor");

            // Vic90 major 1 is the only layout; for example, vic90 version 2.0 throws with both
            // numbers in the message.
            switch (vic90SchemaVersionMajor)
            {
                case 1:
                    CompliantDays = (byte?)info.GetValue("cd", typeof(byte?));
                    DaysWithUsage = (byte?)info.GetValue("dwu", typeof(byte?));
                    StartDate = info.GetDateTime("sd");
                    EndDate = info.GetDateTime("ed");
                    Best30StartDate = (DateTime?)info.GetValue("b30sd", typeof(DateTime?));
                    Best30EndDate = (DateTime?)info.GetValue("b30ed", typeof(DateTime?));
                    Best30CompliantDays = (byte?)info.GetValue("b30cd", typeof(byte?));
                    AverageTherapyHoursPerDay = info.GetDouble("athpd");
                    AverageCode = info.GetBoolean("ac");
                    RangeAchieved = info.GetBoolean("ra");
                    ProvidedBy = info.GetString("pb");
                    RecordedBy = info.GetString("rb");
                    VIC90Code = info.GetString("v90c");
                    break;
                default:
                    throw new EncoreException("Invalid Compliance Vic Version Major Encountered. Version Major is : " + vic90SchemaVersionMajor + ". Version Minor is : " + vic90SchemaVersionMinor);
            }
        }

        #endregion

        /// <summary>
        /// Base-class data such as InteractionGUID or EntityId takes no part, so two interactions
        /// with matching compliance figures count as equal.
        /// </summary>
        public bool Equals(ComplianceVIC90DT other)
        {
            bool isEqual = false;
            // Doubles are compared exactly, so 7.5 and 7.500001 hours are not equal; nullable
            // values are equal when both are null.
            if (this.AverageCode == other.AverageCode
                && this.AverageTherapyHoursPerDay == other.AverageTherapyHoursPerDay
                && this.Best30CompliantDays == other.Best30CompliantDays
                && this.Best30EndDate == other.Best30EndDate
                && this.Best30StartDate == other.Best30StartDate
                && this.CompliantDays == other.CompliantDays
                && this.DaysWithUsage == other.DaysWithUsage
                && this.EndDate == other.EndDate
                && this.ProvidedBy == other.ProvidedBy
                && this.RangeAchieved == other.RangeAchieved
                && this.RecordedBy == other.RecordedBy
                && this.StartDate == other.StartDate
                && this.VIC90Code == other.VIC90Code)
            { isEqual = true; }

            return isEqual;
        }
    }
}
