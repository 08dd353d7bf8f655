/*
 * Carries one sleep lab's contact, location, time zone, status and external ID fields across
 * binary serialization in a single 1.0 layout. GetObjectData writes the version pair and then
 * eighteen named entries. The protected constructor checks the major number and reads the same
 * eighteen names back. The two name lists must stay in step: a name that is read but not written
 * makes GetString throw, and a name that is written but not read is dropped.
 */
using System;
using Encore.EDI.DataContainers.Base;
using Encore.CoreExceptions;
using System.Text;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Encore.EDI.DataContainers.Types.BusinessUnits
{
    /// <summary>
    /// Encore-internal SleepLab business unit.
    /// </summary>
    [Serializable()]
    public class SleepLab : DataContainerBase, ISerializable
    {
        /// <summary>
        /// These numbers go into every payload. The constructor accepts any payload whose major
        /// equals 1, whatever its minor.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;

        /// <summary>
        /// Constructor.
        /// </summary>
        public SleepLab() : base()
        { }
        public string SleepLabName { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string WorkPhone { get; set; }
        public string AlternatePhone { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string ContactName { get; set; }
        public TimeZones TimeZone { get; set; }
        public string EntityId { get; set; }
        public string Url { get; set; }
        public bool Active { get; set; }
        public DateTime LastUpdate { get; set; }
        public string CompanySleepLabExternalID { get; set; }

        /// <summary>
        /// Overriden deserialization constructor. <seealso cref="IDataContainer.GetObjectData"/>
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected SleepLab(SerializationInfo info, StreamingContext context)
        {
            // Deserialize version Information 
            int majorVersion = info.GetInt32("schemaVersionMajor");
            // The minor number is only used in the error text, so data tagged 1.3 is read exactly
            // like 1.0.
            int minorVersion = info.GetInt32("schemaVersionMinor");
            // Any major other than 1 throws before a property is set; for example, 2.0 gives
            // "Invalid Schema Version, 2.0".
            switch(majorVersion)
            {
                case SCHEMA_VERSION_MAJOR:

                    // Deserialize self-Information
                    this.SleepLabName = info.GetString("sleepLabName");
                    this.Address1 = info.GetString("address1");
                    this.Address2 = info.GetString("address2");
                    this.City = info.GetString("city");
                    this.State = info.GetString("state");
                    this.PostalCode = info.GetString("postalCode");
                    this.Country = info.GetString("country");
                    this.WorkPhone = info.GetString("workPhone");
                    this.AlternatePhone = info.GetString("alternatePhone");
                    this.Fax = info.GetString("fax");
                    this.Email = info.GetString("email");
                    this.ContactName = info.GetString("contactName");
                    // GetObjectData stores the enum with typeof(TimeZones), and this line reads it
                    // back with the same type and casts it. The two type arguments must agree.
                    this.TimeZone = (TimeZones)info.GetValue("timeZone", typeof(TimeZones));
                    this.EntityId = info.GetString("entityID");
                    this.Url = info.GetString("url");
                    this.Active = info.GetBoolean("active");
                    // Read with GetDateTime to match the DateTime overload of AddValue used when
                    // writing.
                    this.LastUpdate = info.GetDateTime("lastUpdate");
                    // SerializationInfo looks entries up by key, so the order of these reads does
                    // not have to match the order of the writes; only the names must match.
                    this.CompanySleepLabExternalID = info.GetString("companySleepLabExternalID");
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
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // PCLint wants base.GetObjectData() to not be called by derived classes.

            // Serialize version information
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            // The constructor checks only the major, so data written with any minor under major 1
            // is read with this same list of names.
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

            // Serialize data.
            info.AddValue("sleepLabName", this.SleepLabName);
            info.AddValue("address1", this.Address1);
            info.AddValue("address2", this.Address2);
            info.AddValue("city", this.City);
            info.AddValue("state", this.State);
            info.AddValue("postalCode", this.PostalCode);
            info.AddValue("country", this.Country);
            info.AddValue("workPhone", this.WorkPhone);
            info.AddValue("alternatePhone", this.AlternatePhone);
            info.AddValue("fax", this.Fax);
            info.AddValue("email", this.Email);
            info.AddValue("contactName", this.ContactName);
            // The enum's type is passed explicitly so the constructor's GetValue call can request
            // the same type.
            info.AddValue("timeZone", this.TimeZone, typeof(TimeZones));
            info.AddValue("entityID", this.EntityId);
            info.AddValue("url", this.Url);
            info.AddValue("active", this.Active);
            info.AddValue("lastUpdate", this.LastUpdate);
            info.AddValue("companySleepLabExternalID", this.CompanySleepLabExternalID);
        }
    }
}
