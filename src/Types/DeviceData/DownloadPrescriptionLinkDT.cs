/*
 * Holds a pair of GUIDs that links a download record to a prescription record, and saves and
 * restores the pair through ISerializable with a two-part schema version. Only schema major 1 can
 * be read; any other major version throws.
 */
using System;
using Encore.DataAccessLayer.Serialization;
using Encore.EDI.DataContainers.Base;
using Encore.CoreExceptions;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Encore.EDI.DataContainers.Types.DeviceData
{
    [Serializable]
    public class DownloadPrescriptionLinkDT : DataContainerBase, ISerializable
    {
        // Notes regarding schema version:
        // Only update the Major schema version to create a new schema. A new method to desearilze the schema must be created.
        // Only update the minor schema version for edits to the current serialization / deserialization methods.

        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;
        private const string SCHEMAVERSIONMAJOR = "svma";
        private const string SCHEMAVERSIONMINOR = "svmi";
        /// <summary>
        /// These key values are the stored format, and each GUID is written and read under the same
        /// constant, so the pairing stays consistent as long as neither string changes.
        /// </summary>
        private const string DLGUID = "rx";
        private const string RXGUID = "dl";

        public DownloadPrescriptionLinkDT()
        {
        }

        /// <summary>
        /// Both GUIDs default to Guid.Empty until they are set.
        /// </summary>
        public Guid DownloadGUID { get; set; }

        public Guid PrescriptionGUID { get; set; }


        #region Serialization methods

        /// <summary>
        /// Reads the version first and then both GUIDs; a missing key makes GetInt32 or GetValue
        /// throw.
        /// </summary>
        protected DownloadPrescriptionLinkDT(SerializationInfo info, StreamingContext context)
        {
            int majorSchemaVersion = info.GetInt32(SCHEMAVERSIONMAJOR);
            int minorSchemaVersion = info.GetInt32(SCHEMAVERSIONMINOR);

            switch (majorSchemaVersion)
            {
                case 1:
                    {
                        // GetValue returns an object, so it is cast back to Guid.
                        this.DownloadGUID = (System.Guid)info.GetValue(DLGUID, typeof(System.Guid));
                        this.PrescriptionGUID = (System.Guid)info.GetValue(RXGUID, typeof(System.Guid));
                    }
                    break;
                default:
                    {
                        // For stored version 2.1 the message reads "Invalid Schema Version, 2.1".
                        throw new EncoreException("Invalid Schema Version, " + majorSchemaVersion.ToString() + "." + minorSchemaVersion.ToString());
                    }
            }
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Unlike the reader, the writer has no version branching: it always writes major 1.0
            // followed by the two GUIDs.
            info.AddValue(SCHEMAVERSIONMAJOR, SCHEMA_VERSION_MAJOR);
            info.AddValue(SCHEMAVERSIONMINOR, SCHEMA_VERSION_MINOR);

            info.AddValue(DLGUID, this.DownloadGUID);
            info.AddValue(RXGUID, this.PrescriptionGUID);
        }

        #endregion
    }
}
