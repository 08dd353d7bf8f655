/*
 * Holds an office's name, type, postal and contact details, time zone, identifiers and status as
 * plain get/set fields, and moves them through .NET custom serialization. GetObjectData writes
 * every field under a fixed string key, together with a major/minor schema stamp. The protected
 * constructor reads that stamp first to decide which keys exist. A 1.0 stream lacks the externalID
 * key, so the reader substitutes an empty string, while a 1.1 stream carries it. Any other stamp
 * makes deserialization throw EncoreException, so the key names and the stamp written here must
 * stay in step with the reader.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Encore.CoreExceptions;
using Encore.EDI.DataContainers.Base;


namespace Encore.EDI.DataContainers.Types.BusinessUnits
{
	/// <summary>
	/// Summary description for Office.
	/// </summary>
	[Serializable]
	public class Office : DataContainerBase, ISerializable
	{
		#region Constants

		/// <summary>
		/// Written into every stream by GetObjectData; the reader accepts only major 1.
		/// </summary>
		private const int SCHEMA_VERSION_MAJOR = 1;
		/// <summary>
		/// Minor 1 marks streams that carry externalID. Raising this without adding a matching case
		/// to the reader's inner switch would make newly written objects unreadable.
		/// </summary>
		private const int SCHEMA_VERSION_MINOR = 1;

		#endregion Constants

		#region Declarations

		private string officeName;
		private OfficeType officeType;
		private string address1;
		private string address2;
		private string city;
		private string state;
		private string postalCode;
		private string country;
		private string workPhone;
		private string alternatePhone;
		private string fax;
		private string email;
		private string contactName;
		private TimeZones timeZone;
		private string entityId;
		private string url;
		private bool active;
		private DateTime lastUpdate;
        /// <summary>
        /// Objects restored from a 1.0 stream get string.Empty here rather than null.
        /// </summary>
        private string externalID;

		#endregion Declarations

		#region Constructors
		
		/// <summary>
		/// Leaves every field at its default: null strings, false Active, DateTime.MinValue for
		/// LastUpdate, and the zero value of the two enums.
		/// </summary>
		public Office()
		{
		}

        #endregion Constructors

        #region Properties
        
        public string OfficeName
		{
			get {return this.officeName;}
			set { this.officeName = value;}
		}
		public OfficeType OfficeType
		{
			get {return this.officeType;}
			set { this.officeType = value;}
		}
		public string Address1
		{
			get {return this.address1;}
			set { this.address1 = value;}
		}
		public string Address2
		{
			get {return this.address2;}
			set { this.address2 = value;}
		}
		public string City
		{
			get {return this.city;}
			set { this.city = value;}
		}
		public string State
		{
			get {return this.state;}
			set { this.state = value;}
		}
		public string PostalCode
		{
			get {return this.postalCode;}
			set { this.postalCode = value;}
		}
		public string Country
		{
			get {return this.country;}
			set { this.country = value;}
		}
		public string WorkPhone
		{
			get {return this.workPhone;}
			set { this.workPhone = value;}
		}
		public string AlternatePhone
		{
			get {return this.alternatePhone;}
			set { this.alternatePhone = value;}
		}
		public string Fax
		{
			get {return this.fax;}
			set { this.fax = value;}
		}
		public string Email
		{
			get {return this.email;}
			set { this.email = value;}
		}
		public string ContactName
		{
			get {return this.contactName;}
			set { this.contactName = value;}
		}
		public TimeZones TimeZone
		{
			get { return this.timeZone; }
			set { this.timeZone = value; }
		}
		public string EntityId
		{
			get {return this.entityId;}
			set { this.entityId = value;}
		}
		public string Url
		{
			get {return this.url;}
			set { this.url = value;}
		}
		public bool Active
		{
			get {return this.active;}
			set { this.active = value;}
		}
		public DateTime LastUpdate
		{
			get {return this.lastUpdate;}
			set { this.lastUpdate = value;}
		}

		public string ExternalID
		{
			get { return this.externalID; }
			set { this.externalID = value; }
		}

		#endregion Properties

		#region Serialization
        /// <summary>
        /// This constructor is used when an object is created through deserialization.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected Office(SerializationInfo info, StreamingContext context)
        {
            // Both stamps are read before any data so the switch below can pick the key set. A
            // stream without these keys makes GetInt32 throw SerializationException.
            int schemaMajor = info.GetInt32("schemaVersionMajor");
            int schemaMinor = info.GetInt32("schemaVersionMinor");

            switch (schemaMajor)
            {
                case 1: // Any version of the schema number before, and since, 1.0.0.

                    // Values are assigned through the public setters, which store them unchanged
                    // in the backing fields.
                    this.OfficeName = info.GetString("officeName");

                    // Enums are stored as typed values, so the reader asks for the same type the
                    // writer passed to AddValue.
                    this.OfficeType = (OfficeType)info.GetValue("officeType", typeof(OfficeType));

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

					this.TimeZone = (TimeZones)info.GetValue("timeZone", typeof(TimeZones));
                    
                    // The key is spelled 'entityID' although the property is EntityId; reader and
                    // writer must keep this exact spelling.
                    this.EntityId = info.GetString("entityID");

                    this.Url = info.GetString("url");
                    this.Active = info.GetBoolean("active");
                    this.LastUpdate = info.GetDateTime("lastUpdate");

                    // Example: a 1.0 stream takes case 0 and never asks for externalID, and a 1.1
                    // stream reads it. A 1.2 stream throws even though all other fields were
                    // already assigned.
                    switch (schemaMinor)
                    {
                        case 0:
                            this.ExternalID = string.Empty;
                            break;

                        case 1:
                            this.ExternalID = info.GetString("externalID");
                            break;

                        default:
                            throw new EncoreException("Invalid Schema Version, " + schemaMajor + "." + schemaMinor);
                    }
                    
                    break;

                default:
                    // Reached for major 0 or for 2 and up; the message quotes both numbers, for
                    // example 'Invalid Schema Version, 2.0'.
                    throw new EncoreException("Invalid Schema Version, " + schemaMajor + "." + schemaMinor);
            }
        }

        /// <summary>
        /// LinkDemand requires the immediate caller to hold SerializationFormatter permission to
        /// bind to this method.
        /// </summary>
        [SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// The stamp is always 1.1 however the object was built, so an object read from a 1.0
			// stream gains an externalID key holding its empty string when written back out.
			info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
			info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);
			info.AddValue("officeName", officeName);

            info.AddValue("officeType", officeType, typeof(OfficeType));
            
            info.AddValue("address1", address1);
			// Some values go through properties rather than fields; both read the same backing
			// field, so the output is identical.
			info.AddValue("address2", this.Address2);
			info.AddValue("city", city);
			info.AddValue("state", state);
			info.AddValue("postalCode", postalCode);
			info.AddValue("country", country);

			info.AddValue("workPhone", workPhone);
			info.AddValue("alternatePhone", alternatePhone);
			info.AddValue("fax", fax);
			info.AddValue("email", email);
			info.AddValue("contactName", contactName);
			info.AddValue("timeZone", this.timeZone, typeof(TimeZones));

			info.AddValue("entityID", entityId);
			info.AddValue("url", url);
			info.AddValue("active", active);
			info.AddValue("lastUpdate", lastUpdate);
            info.AddValue("externalID", this.ExternalID);
		}
		#endregion Serialization
	}
}
