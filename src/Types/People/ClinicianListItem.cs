/*
 * Deserializable list entry for a user record that declares no members of its own. Its
 * serialization constructor runs the UserListItem constructor first and then re-reads the schema-1
 * fields from the same keys.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Encore.EDI.DataContainers.Base;
using Encore.CoreExceptions;

namespace Encore.EDI.DataContainers.Types.People
{
    [Serializable]
    public class ClinicianListItem : UserListItem
    {

        #region Constructors

        /// <summary>
        /// Parameterless constructor for building an item in code; inherited properties stay at
        /// their defaults until set.
        /// </summary>
        public ClinicianListItem()
        {
           
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Runtime serialization constructor. Writing uses the inherited
        /// UserListItem.GetObjectData, since this class declares none, so it must read the key
        /// names that method writes.
        /// </summary>
        protected ClinicianListItem(SerializationInfo info, StreamingContext context): base (info, context)
        {
            int schemaMajor = info.GetInt32("schemaVersionMajor");
            int schemaMinor = info.GetInt32("schemaVersionMinor");

            switch (schemaMajor)
            {
                case 1:
                    // Repeats the base constructor's assignments from the same keys. ExternalID is
                    // left as the base set it from the minor number.
                    this.FirstName = info.GetString("firstName");
                    this.LastName = info.GetString("lastName");
                    this.MiddleName = info.GetString("middleName");
                    this.Title = info.GetString("title");
                    this.EAGuid = (Guid)info.GetValue("eaGuid", typeof(Guid));
                    this.OfficeGuid = (Guid)info.GetValue("officeGuid", typeof(Guid));
                    this.DisplayName = info.GetString("displayName");
                    this.Deleted = info.GetBoolean("deleted");
                    break;
                default:
                    throw new EncoreException("Invalid Schema Version, " + schemaMajor.ToString() + "." + schemaMinor.ToString());
            }
        }
      
        #endregion
    }
}
