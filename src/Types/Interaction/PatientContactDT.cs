/*
 * Carries a patient contact record as an interaction and keeps it readable across several
 * serialized layouts. GetObjectData lets the base write first, then writes a contact version pair
 * and all eight contact fields. The protected constructor picks a reader from the shared major
 * number. The readers build on each other: version 2 calls version 1 and adds the date, and
 * version 4 calls version 2 and adds four identifier fields. Paths that lack those identifiers
 * fill them with empty values, so no property is left null after reading.
 */
using System;
using System.Security.Permissions;
using Encore.CoreExceptions;
using System.Runtime.Serialization;
using Encore.EDI.DataContainers.Base;
using Encore.DataContainers;

namespace Encore.EDI.DataContainers.Types.Interaction
{
    [Serializable]
    public class PatientContactDT : InteractionBaseDT, ISerializable
    {
        #region Public Constructors

        public PatientContactDT()
        {
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ediSourceType"></param>
        public PatientContactDT (EDIDataSourceType ediSourceType) : base(ediSourceType)
        {}
        #endregion

        #region Schema Version

        /// <summary>
        /// Read back under contactSchemaVersionMajor; DeserializeVersion4Container accepts only
        /// major 1.
        /// </summary>
        private const int CONTACT_SCHEMA_VERSION_MAJOR = 1;
        private const int CONTACT_SCHEMA_VERSION_MINOR = 0;
        #endregion


        #region Public Properties

        public string ContactReason
        {
            get;
            set;
        }

        public string Notes
        {
            get;
            set;
        }

        public string ContactType
        {
            get;
            set;
        }

        public DateTime ContactDate
        {
            get;
            set;
        }

        public string ContactReasonExternalID
        {
            get;
            set;
        }

        public Guid ContactReasonGUID
        {
            get;
            set;
        }

        public string ContactTypeExternalID
        {
            get;
            set;
        }

        public Guid ContactTypeGUID
        {
            get;
            set;
        }
        #endregion

        #region ISerializable Implementation

        protected PatientContactDT(SerializationInfo info, StreamingContext context) : base(info, context)
        {

            var schemaMajor = info.GetInt32("schemaVersionMajor");
            var schemaMinor = info.GetInt32("schemaVersionMinor");

            // This is the base's schemaVersionMajor, not the contact pair; the contact pair is
            // only looked at on the major 4 path.
            switch (schemaMajor)
            {
                // Major 1 data has no contactDate, so ContactDate keeps the DateTime default
                // (0001-01-01 00:00:00) after this branch.
                case 1:
                    DeserializeVersion1Container(info);
                    // The four identifier fields are not in major 1 to 3 data; setting them to
                    // string.Empty and Guid.Empty gives callers non-null values instead of leaving
                    // the strings null.
                    ContactReasonExternalID = string.Empty;
                    ContactReasonGUID = Guid.Empty;
                    ContactTypeExternalID = string.Empty;
                    ContactTypeGUID = Guid.Empty;
                    break;
                // Majors 2 and 3 share a layout that adds contactDate to the three major 1
                // strings.
                case 2: case 3:
                    DeserializeVersion2Container(info);
                    ContactReasonExternalID = string.Empty;
                    ContactReasonGUID = Guid.Empty;
                    ContactTypeExternalID = string.Empty;
                    ContactTypeGUID = Guid.Empty;
                    break;
                // Only major 4 data reads the identifiers, and it first validates the contact
                // version pair.
                case 4 :
                    DeserializeVersion4Container(info);
                    break;
                default:
                    throw new EncoreException("Invalid Interaction Base Schema Version, " +
                                              schemaMajor.ToString() + "." +
                                              schemaMinor.ToString());
            }
        }

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("contactSchemaVersionMajor", CONTACT_SCHEMA_VERSION_MAJOR);
            info.AddValue("contactSchemaVersionMinor", CONTACT_SCHEMA_VERSION_MINOR);
            // Keys written here must keep exactly the names that the readers request, since
            // GetString and GetValue look entries up by name.
            info.AddValue("contactReason", ContactReason);
            info.AddValue("notes", Notes);
            info.AddValue("contactType", ContactType);
            info.AddValue("contactDate", ContactDate);
            info.AddValue("contactReasonExternalID", ContactReasonExternalID);
            // The Guids are stored with an explicit type so that GetValue(..., typeof(Guid)) in
            // the major 4 reader can cast them straight back.
            info.AddValue("contactReasonGUID", ContactReasonGUID, typeof(Guid));
            info.AddValue("contactTypeExternalID", ContactTypeExternalID);
            info.AddValue("contactTypeGUID", ContactTypeGUID, typeof(Guid));
        }


        #region Private Methods

        /// <summary>
        /// Only the three text fields are read here; every later reader starts by calling this
        /// method.
        /// </summary>
        private void DeserializeVersion1Container(SerializationInfo info)
        {
            ContactReason = info.GetString("contactReason");
            Notes = info.GetString("notes");
            ContactType = info.GetString("contactType");
        }

        /// <summary>
        /// Runs the major 1 reader, then adds the date.
        /// </summary>
        private void DeserializeVersion2Container(SerializationInfo info)
        {
            DeserializeVersion1Container(info);

            ContactDate = info.GetDateTime("contactDate");
        }


        private void DeserializeVersion4Container(SerializationInfo info)
        {
            int contactSchemaVersionMajor = info.GetInt32("contactSchemaVersionMajor");
            int contactSchemaVersionMinor = info.GetInt32("contactSchemaVersionMinor");


            // Contact major 1 within base major 4 means the version 2 fields plus the four
            // identifiers; any other contact major throws with both numbers in the message.
            if (contactSchemaVersionMajor == 1)
            {
                DeserializeVersion2Container(info);

                ContactReasonExternalID = info.GetString("contactReasonExternalID");
                ContactReasonGUID = (Guid) info.GetValue("contactReasonGUID", typeof (Guid));
                ContactTypeExternalID = info.GetString("contactTypeExternalID");
                ContactTypeGUID = (Guid) info.GetValue("contactTypeGUID", typeof (Guid));
            }
            else
            {
                throw new EncoreException("Invalid Contact Version Major Encountered. Version Major is : " +
                                          contactSchemaVersionMajor + " Version Minor is : " +
                                          contactSchemaVersionMinor);
            }
        }
        #endregion

        #endregion
    }
}
