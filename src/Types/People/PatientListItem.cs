/*
 * Carries a patient's name parts, facility identifier, two Guids, display name and deleted flag,
 * serialized through ISerializable under a 1.0 schema stamp. The protected constructor accepts any
 * major-1 stamp and reads the same eight keys whatever the minor is; other majors throw
 * EncoreException. SerializationVersion is a settable switch that GetObjectData consults. Each of
 * its values, including unlisted ones, leads to SerializeVersion1, so the written layout is the
 * same whatever it holds.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Encore.CoreExceptions;
using Encore.EDI.DataContainers.Base;

namespace Encore.EDI.DataContainers.Types.People
{
	/// <summary>
	/// Summary description for PatientListItem.
	/// </summary>
	[Serializable]
	public class PatientListItem : DataContainerBase, ISerializable
	{
		#region Constants

		private const int SCHEMA_VERSION_MAJOR = 1;
		private const int SCHEMA_VERSION_MINOR = 0;

		#endregion Constants

		#region Declarations
		private string firstName;
		private string lastName;
		private string middleName;
		private string facilityPatientId;
		private Guid eaGuid;
		private Guid officeGuid;
		private string displayName;
		private bool deleted;
		#endregion Declarations

        #region Constructors

        public PatientListItem()
		{
		}

        #endregion Constructors

        #region Properties

        public string FirstName
		{
			get {return this.firstName;}
			set { this.firstName = value;}
		}
		public string LastName
		{
			get {return this.lastName;}
			set { this.lastName = value;}
		}
		public string MiddleName
		{
			get {return this.middleName;}
			set { this.middleName = value;}
		}
		public string FacilityPatientId
		{
			get {return this.facilityPatientId;}
			set { this.facilityPatientId = value;}
		}
		public Guid EAGuid
		{
			get {return this.eaGuid;}
			set { this.eaGuid = value;}
		}
		public Guid OfficeGuid
		{
			get {return this.officeGuid;}
			set { this.officeGuid = value;}
		}
		public string DisplayName
		{
			get {return this.displayName;}
			set { this.displayName = value;}
		}
		public bool Deleted
		{
			get {return this.deleted;}
			set { this.deleted = value;}
		}

		/// <summary>
		/// Defaults to Version2 and is not itself serialized. Field initializers run in the
		/// deserializing constructor too, so a restored instance starts at Version2 again.
		/// </summary>
		private EncoreListItemSerializationVersion _serializationVersion = EncoreListItemSerializationVersion.Version2;
		public EncoreListItemSerializationVersion SerializationVersion
		{
			set { _serializationVersion = value; }
			get { return _serializationVersion; }
		}

		#endregion Properties

		#region Serialization

		/// <summary>
		/// This constructor is used when an object is created through deserialization.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected PatientListItem(SerializationInfo info, StreamingContext context)
		{
			// The minor stamp is read only for the error message; minor 3, say, is accepted as
			// long as major is 1.
			int schemaMajor = info.GetInt32( "schemaVersionMajor" );
			int schemaMinor = info.GetInt32( "schemaVersionMinor" );

			switch (schemaMajor)
			{
				case 1: // Any version of the schema number before, and since, 1.0.0.

					firstName = info.GetString( "firstName" );
					lastName = info.GetString( "lastName" );
					middleName = info.GetString( "middleName" );
                    // The key spelling 'facilityPatientID' differs from the field name and must
                    // match the writer.
                    facilityPatientId = info.GetString( "facilityPatientID" );
					eaGuid = (Guid)info.GetValue( "eaGuid", typeof(Guid) );
					officeGuid = (Guid)info.GetValue( "officeGuid", typeof(Guid) );
					displayName = info.GetString( "displayName" );
					deleted = info.GetBoolean( "deleted" );

					break;
				default:
					throw new EncoreException( "Invalid Schema Version, " + schemaMajor + "." + schemaMinor );
			}
		}

		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Version1, Version2 and the default branch all call SerializeVersion1, so the value
			// of SerializationVersion does not change the output.
			switch (_serializationVersion)
			{
				case EncoreListItemSerializationVersion.Version1:
				case EncoreListItemSerializationVersion.Version2:
					SerializeVersion1(info);
					break;
				default:
					SerializeVersion1(info);
					break;
			}
		}

		/// <summary>
		/// Writes the stamp first, then the eight fields under the keys the constructor reads.
		/// Dropping or renaming a key here makes that constructor throw on read.
		/// </summary>
		private void SerializeVersion1(SerializationInfo info)
		{
			info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
			info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);
			info.AddValue("firstName", firstName);
			info.AddValue("lastName", lastName);
			info.AddValue("middleName", middleName);
            info.AddValue("facilityPatientID", facilityPatientId);
			// Guids are stored with an explicit type so the reader's GetValue with typeof(Guid)
			// and its cast succeed.
			info.AddValue("eaGuid", eaGuid, typeof(Guid));
			info.AddValue("officeGuid", officeGuid, typeof(Guid));
			info.AddValue("displayName", displayName);
			info.AddValue("deleted", deleted);
		}
		#endregion Serialization
	}
}
