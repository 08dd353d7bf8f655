/*
 * Has the same fields as EquipmentListItem plus an external identifier and a Guid, serialized
 * under the same 1.0 stamp. GetObjectData consults SerializationVersion, but every value,
 * including unlisted ones, routes to SerializeVersion1, which writes all six data keys. The reader
 * requires all six keys for any major-1 stream and throws EncoreException for other majors.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Encore.CoreExceptions;
using Encore.EDI.DataContainers.Base;

namespace Encore.EDI.DataContainers.Types.Prescription
{
	/// <summary>
	/// Summary description for EquipmentListItem2.
	/// </summary>
	[Serializable]
	public class EquipmentListItem2 : DataContainerBase, ISerializable
	{
		#region Constants

		private const int SCHEMA_VERSION_MAJOR = 1;
		private const int SCHEMA_VERSION_MINOR = 0;

		#endregion Constants

		#region Constructors

		public EquipmentListItem2()
		{
		}

		#endregion Constructors

		#region Properties

		public int EquipmentTypeId { get; set; }

		public string Description {get; set;}

		public string Tag { get; set; }

		public bool Deleted { get; set; }

        public string ExternalID { get; set; }

        public Guid EquipmentGUID { get; set; }

		/// <summary>
		/// Not serialized; each new or deserialized instance starts at Version2.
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
		protected EquipmentListItem2( SerializationInfo info, StreamingContext context )
		{
			// Minor is read only for the error text.
			int schemaMajor = info.GetInt32( "schemaVersionMajor" );
			int schemaMinor = info.GetInt32( "schemaVersionMinor" );

			switch (schemaMajor)
			{
				case 1: // Any version of the schema number before, and since, 1.0.0.

                    this.EquipmentTypeId = info.GetInt32( "equipmentTypeID" );
					Description = info.GetString( "description" );
					Tag = info.GetString( "tag" );
					Deleted = info.GetBoolean( "deleted" );
                    // Read unconditionally; a major-1 stream missing externalID or equipmentGUID
                    // throws SerializationException.
                    ExternalID = info.GetString("externalID");
                    EquipmentGUID = (Guid)info.GetValue("equipmentGUID", typeof(Guid));

					break;
				default:
					throw new EncoreException( "Invalid Schema Version, " + schemaMajor + "." + schemaMinor );
			}
		}

		[SecurityPermission( SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter )]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Every branch produces the same output whatever SerializationVersion holds.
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
		/// Writes the stamp, then six data keys. The Guid goes through the typed overload that the
		/// reader's cast expects.
		/// </summary>
		private void SerializeVersion1(SerializationInfo info)
		{
			info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
			info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);
			info.AddValue("equipmentTypeID", EquipmentTypeId);
			info.AddValue("description", Description);
			info.AddValue("tag", Tag);
			info.AddValue("deleted", Deleted);
            info.AddValue("externalID", ExternalID);
            info.AddValue("equipmentGUID", EquipmentGUID, typeof(Guid));
		}

		#endregion serialization
	}
}
