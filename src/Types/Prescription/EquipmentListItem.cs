/*
 * Carries an equipment list entry made of a numeric type id, description, tag and deleted flag,
 * serialized through ISerializable under a 1.0 schema stamp. The deserializing constructor reads
 * the same four keys for any major-1 stream and throws EncoreException otherwise.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Encore.CoreExceptions;
using Encore.EDI.DataContainers.Base;

namespace Encore.EDI.DataContainers.Types.Prescription
{
	/// <summary>
	/// Summary description for EquipmentListItem.
	/// </summary>
	[Serializable]
	public class EquipmentListItem : DataContainerBase, ISerializable
	{
		#region Constants

		private const int SCHEMA_VERSION_MAJOR = 1;
		private const int SCHEMA_VERSION_MINOR = 0;

		#endregion Constants

		#region Constructors

		public EquipmentListItem()
		{
		}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Stored under 'equipmentTypeID' as a plain int, not as the EquipmentType enum that
		/// Equipment uses.
		/// </summary>
		public int EquipmentTypeId { get; set; }

		public string Description {get; set;}

		public string Tag { get; set; }

		public bool Deleted { get; set; }

		#endregion Properties

		#region Serialization

		/// <summary>
		/// This constructor is used when an object is created through deserialization.
		/// </summary>
		protected EquipmentListItem( SerializationInfo info, StreamingContext context )
		{
			// Minor is used only in the error message; any minor under major 1 is accepted.
			int schemaMajor = info.GetInt32( "schemaVersionMajor" );
			int schemaMinor = info.GetInt32( "schemaVersionMinor" );

			switch (schemaMajor)
			{
				case 1: // Any version of the schema number before, and since, 1.0.0.

                    this.EquipmentTypeId = info.GetInt32( "equipmentTypeID" );
					Description = info.GetString( "description" );
					Tag = info.GetString( "tag" );
					Deleted = info.GetBoolean( "deleted" );

					break;
				default:
					throw new EncoreException( "Invalid Schema Version, " + schemaMajor + "." + schemaMinor );
			}
		}

		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// These key names are the ones the constructor reads; renaming one on either side
			// breaks the round trip.
			info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
			info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);
            info.AddValue("equipmentTypeID", EquipmentTypeId);
			info.AddValue("description", Description);
			info.AddValue("tag", Tag);
			info.AddValue("deleted", Deleted);
		}

		#endregion serialization
	}
}
