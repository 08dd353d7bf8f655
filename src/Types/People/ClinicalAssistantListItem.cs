/*
 * Deserializable list entry for a user record that declares no members of its own. Its
 * serialization constructor lets the UserListItem constructor fill every field first, and then
 * reads the schema-1 fields again from the same keys.
 */
using System;
using System.Text;
using System.Runtime.Serialization;
using Encore.EDI.DataContainers.Base;
using Encore.CoreExceptions;

namespace Encore.EDI.DataContainers.Types.People
{
    [Serializable]
    public class ClinicalAssistantListItem : UserListItem
    {

        #region Constructors

        /// <summary>
        /// Parameterless constructor for building an item in code; every inherited property keeps
        /// its default until a caller sets it.
        /// </summary>
        public ClinicalAssistantListItem()
        {
            
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Runtime serialization constructor. Writing goes through the inherited
        /// UserListItem.GetObjectData, since this class declares none, so the keys read here are
        /// the ones that method writes.
        /// </summary>
        protected ClinicalAssistantListItem(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            int schemaMajor = info.GetInt32("schemaVersionMajor");
            int schemaMinor = info.GetInt32("schemaVersionMinor");

            switch (schemaMajor)
            {
                case 1:
                    // Reassigns the eight fields the base constructor already set from these keys.
                    // ExternalID is not touched, so the value the base chose from the minor number
                    // stays.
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
