/*
 * Holds an equipment description, type, deleted flag, external identifier and Guid, and serializes
 * them under a 2.0 schema stamp. The reader accepts major 1 streams, which carry only type,
 * description and deleted; for these it sets ExternalID to string.Empty and gives EquipmentGUID
 * the default Guid. Major 2 streams carry all five keys. Other majors throw EncoreException.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Encore.CoreExceptions;
using Encore.EDI.DataContainers.Base;

namespace Encore.EDI.DataContainers.Types.Prescription
{
	/// <summary>
	/// Summary description for Equipment.
	/// </summary>
	[Serializable]
	public class Equipment : DataContainerBase, ISerializable
	{
		#region Constants

		/// <summary>
		/// Written on every save, so an object read from a major-1 stream is written back with all
		/// five keys.
		/// </summary>
		private const int SCHEMA_VERSION_MAJOR = 2;
		private const int SCHEMA_VERSION_MINOR = 0;

		#endregion Constants

		#region Constructors

		public Equipment()
		{
			
		}

		#endregion Constructors

		#region Properties

		public string Description {get; set;}

		public EquipmentType EquipmentType { get; set; }

		public bool Deleted { get; set; }

        public string ExternalID { get; set; }

        public Guid EquipmentGUID { get; set; }
		#endregion Properties

		#region Serialization

		/// <summary>
		/// This constructor is used when an object is created through deserialization.
		/// </summary>
		protected Equipment( SerializationInfo info, StreamingContext context )
		{
			int schemaMajor = info.GetInt32( "schemaVersionMajor" );
			int schemaMinor = info.GetInt32( "schemaVersionMinor" );

			switch (schemaMajor)
			{
			    case 1: // Any version of the schema number before, and since, 1.0.0.

			        // The enum is read as a typed value. Lookups are by key name, so the order of
			        // entries in the stream does not matter.
			        this.EquipmentType = (EquipmentType)info.GetValue("equipmentType", typeof(EquipmentType));
			        this.Description = info.GetString("description");
			        this.Deleted = info.GetBoolean("deleted");
			        this.ExternalID = string.Empty;
			        this.EquipmentGUID = Guid.Empty;

			        break;

			    // Major 2 reads both later keys without a minor check; a missing key throws
			    // SerializationException.
			    case 2:

			        this.EquipmentType = (EquipmentType)info.GetValue("equipmentType", typeof(EquipmentType));
			        this.Description = info.GetString("description");
			        this.Deleted = info.GetBoolean("deleted");
			        this.ExternalID = info.GetString("externalID");
			        this.EquipmentGUID = (Guid)info.GetValue("equipmentGUID", typeof(Guid));

			        break;

			    default:
					throw new EncoreException( "Invalid Schema Version, " + schemaMajor + "." + schemaMinor );
			}
		}

		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Stamp 2.0 plus five keys, matching the major-2 branch of the constructor.
			info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
			info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);
			info.AddValue("equipmentType", this.EquipmentType, typeof(EquipmentType));
			info.AddValue("description", Description);
			info.AddValue("deleted", Deleted);
            info.AddValue("externalID", this.ExternalID);
            info.AddValue("equipmentGUID", this.EquipmentGUID, typeof(Guid));
		}

		#endregion Serialization
	}
}
