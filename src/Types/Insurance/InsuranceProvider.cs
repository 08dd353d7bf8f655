/*
 * Carries one insurance provider's contact, location, status, plan name and external ID across
 * binary serialization. It writes the 3.0 layout and can read three layouts. The protected
 * constructor switches on the major number and calls a chain of readers: DeserializeVersion3 calls
 * DeserializeVersion2, which calls DeserializeVersion1, so each newer reader adds only its own
 * entry. Fields missing from an older layout are set to String.Empty rather than left null.
 */
using System;
using Encore.EDI.DataContainers.Base;
using System.Runtime.Serialization;
using Encore.CoreExceptions;
using System.Security.Permissions;


namespace Encore.EDI.DataContainers.Types.Insurance
{
    [Serializable()]
    public class InsuranceProvider : DataContainerBase, ISerializable
    {
        /// <summary>
        /// Major 3 is the only layout GetObjectData writes; majors 1 and 2 are accepted only when
        /// reading.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 3;
        private const int SCHEMA_VERSION_MINOR = 0;

        /// <summary>
        /// Constructor.
        /// </summary>
        public InsuranceProvider()
            : base()
        { }

		public string Name { get; set; }
		public string Address1 { get; set; }
		public string Address2 { get; set; }
		public string City { get; set; }
		public string State { get; set; }
		public string PostalCode { get; set; }
		public string Country { get; set; }
		public string WorkPhone { get; set; }
		public string Fax { get; set; }
		public string Email { get; set; }
		public string Url { get; set; }
		public string ContactName { get; set; }
        public string EntityId { get; set; }
		public bool Active { get; set; }
		public DateTime LastUpdate { get; set; }

        /// <summary>
        /// Version 2.0.
        /// </summary>
        public string PlanName { get; set; }

        /// <summary>
        /// Version 3.0.
        /// </summary>
        public string ExternalID { get; set; }

        /// <summary>
        /// Overriden deserialization constructor. <seealso cref="IDataContainer.GetObjectData"/>
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected InsuranceProvider(SerializationInfo info, StreamingContext context)
        {
            // Deserialize version Information 
            int majorVersion = info.GetInt32("schemaVersionMajor");
            int minorVersion = info.GetInt32("schemaVersionMinor");
            // Dispatch uses the major number alone. The minor appears only in the error text, so
            // 2.7 is read as 2.0 and 4.0 throws "Invalid Schema Version, 4.0".
            switch (majorVersion)
            {
                case 1:
                    this.DeserializeVersion1(info);
                    // Version 1 data has no planName or externalID entries, so both are filled
                    // with String.Empty instead of being read.
                    this.PlanName = String.Empty;
                    this.ExternalID = String.Empty;
                    break;

                case 2:
                    this.DeserializeVersion2(info);
                    // Version 2 data has planName but no externalID. For example, a 2.0 payload
                    // yields its stored PlanName and an empty ExternalID.
                    this.ExternalID = String.Empty;
                    break;

                case 3:
                    this.DeserializeVersion3(info);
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
            // Set the version information to the most current.
            info.AddValue("schemaVersionMajor", InsuranceProvider.SCHEMA_VERSION_MAJOR);
            // The minor is 0, and the constructor ignores it when choosing a reader.
            info.AddValue("schemaVersionMinor", InsuranceProvider.SCHEMA_VERSION_MINOR);

			info.AddValue("name", this.Name);
			info.AddValue("address1", this.Address1);
			info.AddValue("address2", this.Address2);
			info.AddValue("city", this.City);
			info.AddValue("state", this.State);
			info.AddValue("postalCode", this.PostalCode);
			info.AddValue("country", this.Country);
			info.AddValue("workPhone", this.WorkPhone);
			info.AddValue("fax", this.Fax);
			info.AddValue("email", this.Email);
			info.AddValue("url", this.Url);
			info.AddValue("contactName", this.ContactName);
			info.AddValue("entityID", this.EntityId);
			info.AddValue("active", this.Active);
			info.AddValue("lastUpdate", this.LastUpdate);
            // These two trailing entries make this the 3.0 layout. DeserializeVersion2 and
            // DeserializeVersion3 read them by these exact names.
            info.AddValue("planName", this.PlanName);
            info.AddValue("externalID", this.ExternalID);
        }

        /// <summary>
        /// Deseializes Version 1.0 of this Container.
        /// </summary>
        /// <param name="info"></param>
        private void DeserializeVersion1(SerializationInfo info)
        {
            // Reads the fifteen entries shared by every layout. GetString throws if an entry is
            // missing, so all fifteen must be present in any accepted payload.
            this.Name = info.GetString("name");
            this.Address1 = info.GetString("address1");
            this.Address2 = info.GetString("address2");
            this.City = info.GetString("city");
            this.State = info.GetString("state");
            this.PostalCode = info.GetString("postalCode");
            this.Country = info.GetString("country");
            this.WorkPhone = info.GetString("workPhone");
            this.Fax = info.GetString("fax");
            this.Email = info.GetString("email");
            this.Url = info.GetString("url");
            this.ContactName = info.GetString("contactName");
            this.EntityId = info.GetString("entityID");
            this.Active = info.GetBoolean("active");
            this.LastUpdate = info.GetDateTime("lastUpdate");
        }

        /// <summary>
        /// Deserializes Version 2.0.
        /// </summary>
        /// <param name="info"></param>
        private void DeserializeVersion2(SerializationInfo info)
        {
            // Reads the 1.0 fields first, then the one entry that 2.0 added.
            this.DeserializeVersion1(info);
            this.PlanName = info.GetString("planName");
        }

        /// <summary>
        /// Deserializes Version 3.0.
        /// </summary>
        /// <param name="info"></param>
        private void DeserializeVersion3(SerializationInfo info)
        {
            // Runs the whole chain down to 1.0 and then reads the entry that 3.0 added, so a 3.0
            // payload fills all seventeen properties.
            this.DeserializeVersion2(info);
            this.ExternalID = info.GetString("externalID");
        }
    }
}
