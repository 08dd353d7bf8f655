/*
 * Defines two physician list-entry containers, each serialized under a 1.0 schema stamp through
 * ISerializable. PhysicianListItem writes and reads seven fields. PhysicianListItem2 adds
 * companyPhysicianExternalID and a SerializationVersion switch; every value of that switch,
 * including unlisted ones, routes to the same SerializeVersion1 writer. Both readers accept any
 * minor under major 1 and throw EncoreException on any other major. The two classes share a stamp
 * but not a key set: a PhysicianListItem stream lacks the extra key that PhysicianListItem2's
 * reader requires.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Encore.CoreExceptions;
using Encore.EDI.DataContainers.Base;

namespace Encore.EDI.DataContainers.Types.People
{
	/// <summary>
	/// Summary description for PhysicianListItem.
	/// </summary>
	[Serializable]
	public class PhysicianListItem : DataContainerBase, ISerializable
	{
		#region Constants

		/// <summary>
		/// The reader checks only the major value; minor 0 is written but not used to choose
		/// fields.
		/// </summary>
		private const int SCHEMA_VERSION_MAJOR = 1;
		private const int SCHEMA_VERSION_MINOR = 0;

		#endregion Constants

		#region Constructors

		public PhysicianListItem()
		{
		}

		#endregion Constructors

		#region Properties

		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string MiddleName { get; set; }
		public string Title { get; set; }
		public Guid EAGuid { get; set; }
		public string DisplayName { get; set; }
		public bool Deleted { get; set; }

		#endregion Properties

		#region Serialization

		/// <summary>
		/// This constructor is used when an object is created through deserialization.
		/// </summary>
		protected PhysicianListItem( SerializationInfo info, StreamingContext context )
		{
			// Minor is read only to build the error text.
			int schemaMajor = info.GetInt32( "schemaVersionMajor" );
			int schemaMinor = info.GetInt32( "schemaVersionMinor" );

			switch (schemaMajor)
			{
				case 1: // Any version of the schema number before, and since, 1.0.0.

					FirstName = info.GetString( "firstName" );
					LastName = info.GetString( "lastName" );
					MiddleName = info.GetString( "middleName" );
					Title = info.GetString( "title" );
					// The cast is needed because GetValue returns object; the writer stores the
					// Guid through the typed AddValue overload.
					EAGuid = (Guid) info.GetValue( "eaGuid", typeof( Guid ) );
					DisplayName = info.GetString( "displayName" );
					Deleted = info.GetBoolean( "deleted" );

					break;
				default:
					throw new EncoreException( "Invalid Schema Version, " + schemaMajor + "." + schemaMinor );
			}
		}

		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Key names must match the constructor's reads exactly, for example 'eaGuid' for the
			// property EAGuid.
			info.AddValue( "schemaVersionMajor", SCHEMA_VERSION_MAJOR );
			info.AddValue( "schemaVersionMinor", SCHEMA_VERSION_MINOR );
			info.AddValue( "firstName", FirstName );
			info.AddValue( "lastName", LastName );
			info.AddValue( "middleName", MiddleName );
			info.AddValue( "title", Title );
			info.AddValue( "eaGuid", EAGuid, typeof( Guid ) );
			info.AddValue( "displayName", DisplayName );
			info.AddValue( "deleted", Deleted );
		}

		#endregion Serialization
	}

	/// <summary>
	/// Summary description for PhysicianListItem2.
	/// </summary>
	[Serializable]
	public class PhysicianListItem2 : DataContainerBase, ISerializable
	{
		#region Constants

		/// <summary>
		/// Same 1.0 stamp as PhysicianListItem, although the key set here has one more entry.
		/// </summary>
		private const int SCHEMA_VERSION_MAJOR = 1;
		private const int SCHEMA_VERSION_MINOR = 0;

		#endregion Constants

		#region Constructors

		public PhysicianListItem2()
		{
		}

		#endregion Constructors

		#region Properties

		public string FirstName { get; set; }
		public string LastName { get; set; }
		public string MiddleName { get; set; }
		public string Title { get; set; }
		public Guid EAGuid { get; set; }
		public string DisplayName { get; set; }
		public bool Deleted { get; set; }
		public string CompanyPhysicianExternalID { get; set; }

		/// <summary>
		/// Never written to the stream, so every instance, new or deserialized, starts at Version2.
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
		protected PhysicianListItem2( SerializationInfo info, StreamingContext context )
		{
			// Minor is read only to build the error text; any minor under major 1 is accepted.
			int schemaMajor = info.GetInt32( "schemaVersionMajor" );
			int schemaMinor = info.GetInt32( "schemaVersionMinor" );

			switch (schemaMajor)
			{
				case 1: // Any version of the schema number before, and since, 1.0.0.

					FirstName = info.GetString( "firstName" );
					LastName = info.GetString( "lastName" );
					MiddleName = info.GetString( "middleName" );
					Title = info.GetString( "title" );
					EAGuid = (Guid) info.GetValue( "eaGuid", typeof( Guid ) );
					DisplayName = info.GetString( "displayName" );
					Deleted = info.GetBoolean( "deleted" );
					// There is no minor check, so a stream without this key throws
					// SerializationException rather than falling back to a default.
					CompanyPhysicianExternalID = info.GetString( "companyPhysicianExternalID" );

					break;
				default:
					throw new EncoreException( "Invalid Schema Version, " + schemaMajor + "." + schemaMinor );
			}
		}

		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// All three branches call SerializeVersion1, so the chosen SerializationVersion does
			// not change the output.
			switch (_serializationVersion)
			{
				case EncoreListItemSerializationVersion.Version1:
				case EncoreListItemSerializationVersion.Version2:
					SerializeVersion1( info );
					break;
				default:
					SerializeVersion1( info );
					break;
			}
		}

		/// <summary>
		/// Writes eight data keys after the stamp, ending with companyPhysicianExternalID, which
		/// the constructor above requires.
		/// </summary>
		private void SerializeVersion1(SerializationInfo info)
		{
			info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
			info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);
			info.AddValue("firstName", FirstName);
			info.AddValue("lastName", LastName);
			info.AddValue("middleName", MiddleName);
			info.AddValue("title", Title);
			info.AddValue("eaGuid", EAGuid, typeof(Guid));
			info.AddValue("displayName", DisplayName);
			info.AddValue("deleted", Deleted);
			info.AddValue("companyPhysicianExternalID", CompanyPhysicianExternalID);
		}

		#endregion Serialization
	}
}
