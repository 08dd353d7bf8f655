/*
 * Deserializes a clinician on top of User, handling two stream layouts chosen by the major schema
 * stamp. Major 1 streams have no stored roles, so the clinician gets a single ClinicalUser role.
 * Major 2 streams carry the role list under userRoles. Any other major throws EncoreException.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Encore.CoreExceptions;
using Encore.DataContainers;
using Encore.EDI.DataContainers.Base;

namespace Encore.EDI.DataContainers.Types.People
{
	/// <summary>
	/// Summary description for Clinician.
	/// </summary>
	[Serializable]
	public class Clinician : User
	{
		#region Constructors

		public Clinician()
		{
		}

		/// <summary>
		/// This constructor is used when an object is created through deserialization.
		/// </summary>
        protected Clinician(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // These stamps are read from the same SerializationInfo already handed to the base
            // constructor, which has finished by this point. The minor value appears only in the
            // error message.
            int schemaMajor = info.GetInt32("schemaVersionMajor");
            int schemaMinor = info.GetInt32("schemaVersionMinor");

            switch (schemaMajor)
            {
                case 1: // SchemaVersion 1.0.0
                    this.FirstName = info.GetString("firstName");
                    this.LastName = info.GetString("lastName");
                    this.MiddleName = info.GetString("middleName");
                    this.Title = info.GetString("title");
                    this.EntityId = info.GetString("entityID");
                    this.OfficeGuid = (Guid)info.GetValue("officeGuid", typeof(Guid));
                    this.Active = info.GetBoolean("active");
                    this.LastUpdate = info.GetDateTime("lastUpdate");
                    // Builds the role list here because major 1 streams have no userRoles key to
                    // read.
                    this.UserRoles = new List<EncoreRoleType>();
                    this.UserRoles.Add(EncoreRoleType.ClinicalUser);
                    break;
                case 2:
                    this.FirstName = info.GetString("firstName");
                    this.LastName = info.GetString("lastName");
                    this.MiddleName = info.GetString("middleName");
                    this.Title = info.GetString("title");
                    this.EntityId = info.GetString("entityID");
                    this.OfficeGuid = (Guid)info.GetValue("officeGuid", typeof(Guid));
                    this.Active = info.GetBoolean("active");
                    this.LastUpdate = info.GetDateTime("lastUpdate");
                    // Takes the list stored by the writer; a missing userRoles key throws
                    // SerializationException.
                    this.UserRoles = (List<EncoreRoleType>)info.GetValue("userRoles", typeof(List<EncoreRoleType>));
                    break;
                default:
                    throw new EncoreException("Invalid Schema Version, " + schemaMajor + "." + schemaMinor);
            }
        }
		#endregion Constructors
	}
}
