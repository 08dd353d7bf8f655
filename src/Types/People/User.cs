using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Encore.CoreExceptions;
using Encore.EDI.DataContainers.Base;

namespace Encore.EDI.DataContainers.Types.People
{
	/// <summary>
	/// Serializable staff user; version 2.1 added ExternalID.
	/// </summary>
	[Serializable]
	public class User : DataContainerBase, ISerializable
	{
		#region Public Constructors

		public User()
		{
		}

		#endregion

		#region Schema Version

		/// <summary>
		/// The major version of the schema for the one of the containers deserialization.
		/// </summary>
		private const int SCHEMA_VERSION_MAJOR = 2;

		/// <summary>
		/// The minor version of the schema for the one of the container's deserialization.
		/// </summary>
		private const int SCHEMA_VERSION_MINOR = 1;

		#endregion

		#region Public Properties

		public String FirstName { get; set; }

		public String LastName { get; set; }

		public String MiddleName { get; set; }

		public String Title { get; set; }

		public String EntityId { get; set; }

		public Guid OfficeGuid { get; set; }

		public Boolean Active { get; set; }

		public DateTime LastUpdate { get; set; }

		public List<EncoreRoleType> UserRoles { get; set; }

		public String UserName { get; set; }

		public String ExternalID { get; set; }

		#endregion

		#region Protected Constructor

		/// <summary> 
		/// This constructor builds this instance with the data from the serialization info object.  
		/// </summary>
		protected User(SerializationInfo info, StreamingContext context)
		{
			Int32 schemaMajor = info.GetInt32("schemaVersionMajor");
			Int32 schemaMinor = info.GetInt32("schemaVersionMinor");

			switch (schemaMajor)
			{
				case 1:
				case 2:
					this.FirstName = info.GetString("firstName");
					this.LastName = info.GetString("lastName");
					this.MiddleName = info.GetString("middleName");
					this.Title = info.GetString("title");
					this.EntityId = info.GetString("entityID");
					this.OfficeGuid = (Guid)info.GetValue("officeGuid", typeof(Guid));
					this.Active = info.GetBoolean("active");
					this.LastUpdate = info.GetDateTime("lastUpdate");
					// Major 1 has no role list and no externalID.
					if (schemaMajor == 1)
					{
						this.ExternalID = string.Empty;
						break;
					}
					this.UserRoles = (List<EncoreRoleType>)info.GetValue("userRoles", typeof(List<EncoreRoleType>));
					// Minor 0 streams have no externalID key, so it defaults to empty, and a minor
					// above 1 is rejected.
					if (schemaMinor == 0)
					{
						this.ExternalID = string.Empty;
					}
					else if (schemaMinor == 1)
					{
						this.ExternalID = info.GetString("externalID");
					}
					else
					{
						throw new EncoreException("Invalid Schema Version, " +
										  schemaMajor.ToString() + "." +
										  schemaMinor.ToString());
					}
					
					break;
				default:
					throw new EncoreException("Invalid Schema Version, " +
											  schemaMajor.ToString() + "." +
											  schemaMinor.ToString());
			}
		}

		#endregion

		#region ISerializable Implementation

		/// <summary> 
		/// This method puts all of the data values from this object into the serialization info object.
		/// </summary>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
			info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

			info.AddValue("firstName", this.FirstName);
			info.AddValue("lastName", this.LastName);
			info.AddValue("middleName", this.MiddleName);
			info.AddValue("title", this.Title);
			info.AddValue("entityID", this.EntityId);
			info.AddValue("officeGuid", this.OfficeGuid, typeof(Guid));
			info.AddValue("active", this.Active);
			info.AddValue("lastUpdate", this.LastUpdate);
			// Saved with its runtime type; the constructor casts it to List<EncoreRoleType>.
			info.AddValue("userRoles", this.UserRoles);
			info.AddValue("externalID", this.ExternalID);
		}

		#endregion
	}
}
