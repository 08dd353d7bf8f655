/*
 * Holds a physician's name, title, identifiers, specialty, practice and contact details as
 * auto-properties, and serializes them under a 2.0 schema stamp. The deserializing constructor
 * supports two layouts. In major 1, the minor stamp decides whether specialtyID is present, and
 * companyPhysicianExternalID is always absent. Major 2 reads every key. Fields missing from older
 * streams are filled with 0 or string.Empty. GetObjectData always writes major 2 with every key,
 * so an object read from a 1.x stream is upgraded to the 2.0 layout the next time it is written.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Encore.CoreExceptions;
using Encore.EDI.DataContainers.Base;

namespace Encore.EDI.DataContainers.Types.People
{
	/// <summary>
	/// Summary description for Physician.
	/// </summary>
	[Serializable]
	public class Physician : DataContainerBase, ISerializable
	{
		#region Constants

		/// <summary>
		/// Written on every save; major 2 is the only layout that carries
		/// companyPhysicianExternalID.
		/// </summary>
		private const int SCHEMA_VERSION_MAJOR = 2;
		/// <summary>
		/// The major-2 reader ignores the minor value, so for such streams it shows up only in
		/// error messages.
		/// </summary>
		private const int SCHEMA_VERSION_MINOR = 0;

		#endregion Constants

		#region Constructors


		public Physician()
		{
		}


		#endregion Constructors

		#region Properties

		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string MiddleName { get; set; }
		public string Title { get; set; }
		public string UniquePhysicianId { get; set; }
		public string Specialty { get; set; }
		public string GroupPractice { get; set; }
        public string HospitalAffiliation { get; set; }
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
		public string EntityId { get; set; }
		public bool Active { get; set; }
		public DateTime LastUpdate { get; set; }
        /// <summary>
        /// Stays 0 for streams stamped 1.0, which have no specialtyID key.
        /// </summary>
        public int SpecialtyID { get; set; }
        /// <summary>
        /// Set to string.Empty for every major-1 stream.
        /// </summary>
        public string CompanyPhysicianExternalID { get; set; }
	

		#endregion Properties

		#region Serialization

		/// <summary>
		/// This constructor is used when an object is created through deserialization.
		/// </summary>
		protected Physician(SerializationInfo info, StreamingContext context )
		{
			// Both stamps come first. Major picks the branch below, and inside major 1, minor
			// decides whether specialtyID is read.
			int schemaMajor = info.GetInt32( "schemaVersionMajor" );
			int schemaMinor = info.GetInt32( "schemaVersionMinor" );

            switch (schemaMajor)
            {
                // Major 1 layout: the 21 keys common to all versions, then the minor-dependent
                // specialtyID.
                case 1: // Any version of the schema number before, and since, 1.0.0.

                    this.FirstName = info.GetString("firstName");
                    this.LastName = info.GetString("lastName");
                    this.MiddleName = info.GetString("middleName");

                    this.Title = info.GetString("title");
                    this.UniquePhysicianId = info.GetString("uniquePhysicianID");
                    this.Specialty = info.GetString("specialty");
                    this.GroupPractice = info.GetString("groupPractice");
                    this.HospitalAffiliation = info.GetString("hospitalAffiliation");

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
                    this.EntityId = info.GetString("entityID");

                    this.Active = info.GetBoolean("active");
                    this.LastUpdate = info.GetDateTime("lastUpdate");

                    // Example: stamp 1.0 sets SpecialtyID to 0 and stamp 1.1 reads it. Stamp 1.2
                    // throws EncoreException after the other fields were already assigned.
                    switch (schemaMinor)
                    {
                        case 0:
                            this.SpecialtyID = 0;
                            break;
                        case 1:
                            this.SpecialtyID = info.GetInt32("specialtyID");
                            break;
                        default:
                            throw new EncoreException("Invalid Schema Version, " + schemaMajor + "." + schemaMinor);
                    }
                    // Comes after the minor switch, so it runs only if that switch did not throw.
                    this.CompanyPhysicianExternalID = string.Empty;
                    break;

                // Major 2 reads the same 21 keys plus specialtyID and companyPhysicianExternalID
                // without any minor check. A stream lacking either key throws
                // SerializationException.
                case 2:

                    this.FirstName = info.GetString("firstName");
                    this.LastName = info.GetString("lastName");
                    this.MiddleName = info.GetString("middleName");

                    this.Title = info.GetString("title");
                    this.UniquePhysicianId = info.GetString("uniquePhysicianID");
                    this.Specialty = info.GetString("specialty");
                    this.GroupPractice = info.GetString("groupPractice");
                    this.HospitalAffiliation = info.GetString("hospitalAffiliation");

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
                    this.EntityId = info.GetString("entityID");

                    this.Active = info.GetBoolean("active");
                    this.LastUpdate = info.GetDateTime("lastUpdate");
                    this.SpecialtyID = info.GetInt32("specialtyID");
                    this.CompanyPhysicianExternalID = info.GetString("companyPhysicianExternalID");
                    break;
                default:
                    // Majors 0 and 3 and above end here.
                    throw new EncoreException("Invalid Schema Version, " + schemaMajor + "." + schemaMinor);
			}
		}

		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Always emits stamp 2.0 and all 23 data keys, so objects written here are always read
			// back through the major-2 branch.
			info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
			info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

		    info.AddValue("firstName", this.FirstName);
		    info.AddValue("lastName", this.LastName);
		    info.AddValue("middleName", this.MiddleName);

		    info.AddValue("title", this.Title);
		    info.AddValue("uniquePhysicianID", this.UniquePhysicianId);
		    info.AddValue("specialty", this.Specialty);
		    info.AddValue("groupPractice", this.GroupPractice);
		    info.AddValue("hospitalAffiliation", this.HospitalAffiliation);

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
		    info.AddValue("entityID", this.EntityId);

		    info.AddValue("active", this.Active);
		    info.AddValue("lastUpdate", this.LastUpdate);
            // Written through the Int32 overload, matching GetInt32 on read.
            info.AddValue("specialtyID", this.SpecialtyID);
            info.AddValue("companyPhysicianExternalID", this.CompanyPhysicianExternalID);
		}

		#endregion Serialization
	}
}
