/*
 * PatientDTSetting pairs a setting definition id with an arbitrary object value, carried in
 * PatientDT's settings list. It serializes under its own 1.0 schema using the same version key
 * strings PatientDT uses, and compares by id plus value.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

using Encore.CoreExceptions;
using Encore.EDI.DataContainers.Base;

namespace Encore.EDI.DataContainers.Types.People
{
    [Serializable]
    public class PatientDTSetting : DataContainerBase, ISerializable, IEquatable<PatientDTSetting>
    {

        #region Constants

        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;

        #endregion

        #region Properties

        public int SettingDefinitionId { get; set; }

        /// <summary>
        /// The value is typed object, so whatever is stored must itself be serializable by the
        /// formatter for GetObjectData to succeed.
        /// </summary>
        public object SettingValue { get; set; }

        #endregion

        #region Constructors

        public PatientDTSetting()
            : base()
        {
        }

        protected PatientDTSetting(SerializationInfo info, StreamingContext context)
        {
            int versionMajor = info.GetInt32("schemaVersionMajor");
            int versionMinor = info.GetInt32("schemaVersionMinor");

            switch (versionMajor)
            {
                case 1:
                    // This key string must match the one written in GetObjectData exactly. The
                    // minor number is read but only appears in the error message.
                    this.SettingDefinitionId = info.GetInt32("settingDefintionID");
                    this.SettingValue = info.GetValue("settingValue", typeof(object));
                    break;
                default:
                    throw new EncoreException("Invalid Schema Version, " + versionMajor.ToString() + "." + versionMinor.ToString());
            }
        }

        #endregion

        #region ISerializable Members

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);
            info.AddValue("settingDefintionID", this.SettingDefinitionId);
            info.AddValue("settingValue", this.SettingValue);
        }

        #endregion

        #region IEquatable<PatientDTSetting> Members

        public bool Equals(PatientDTSetting other)
        {
            bool returnValue = false;

            // object.Equals treats two null values as equal and compares boxed values by value, so
            // id 4 with a boxed 5 equals another id 4 with a boxed 5.
            if (this.SettingDefinitionId == other.SettingDefinitionId && object.Equals(this.SettingValue, other.SettingValue))
            {
                returnValue = true;
            }


            return returnValue;
        }

        #endregion
    }
}
