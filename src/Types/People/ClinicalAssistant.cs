/*
 * Rebuilds a clinical assistant, a User subtype, from serialized data by first letting User's
 * constructor read the stored fields and then reading them again itself.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Encore.CoreExceptions;

namespace Encore.EDI.DataContainers.Types.People
{
	[Serializable]
	public class ClinicalAssistant : User
	{
		#region Public Constructors

		public ClinicalAssistant()
		{
		}

		#endregion

		#region Protected Constructor

		/// <summary>
		///  This constructor builds this instance with the data from the serialization info object.  
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected ClinicalAssistant(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			var schemaMajor = info.GetInt32("schemaVersionMajor");
			var schemaMinor = info.GetInt32("schemaVersionMinor");

			// Unlike User, only major 2 is accepted here, so major 1 data throws even after User
			// has read it. The assignments repeat what User's constructor already set from the
			// same keys, and UserName and ExternalID are left as User set them.
			switch (schemaMajor)
			{
				case 2:
					FirstName = info.GetString("firstName");
					LastName = info.GetString("lastName");
					MiddleName = info.GetString("middleName");
					Title = info.GetString("title");
					EntityId = info.GetString("entityID");
					OfficeGuid = (Guid)info.GetValue("officeGuid", typeof(Guid));
					Active = info.GetBoolean("active");
					LastUpdate = info.GetDateTime("lastUpdate");
					UserRoles = (List<EncoreRoleType>) info.GetValue("userRoles", typeof (List<EncoreRoleType>));
					break;
				default:
					throw new EncoreException("Invalid Schema Version, " +
											schemaMajor + "." +
											schemaMinor);
			}
		}
		#endregion
	}
}
