/*
 * Pairs a device code string with a device file's raw bytes, serializes both under a 1.0 schema
 * stamp, and compares instances by content. The byte array is stored as a single typed value and
 * read back with a cast. Equals checks array length first, then the code, then each byte in order.
 * It returns true only when length, code and all bytes match.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Encore.CoreExceptions;
using Encore.EDI.DataContainers.Base;

namespace Encore.EDI.DataContainers.Types.Prescription
{
    /// <summary>
    /// Summary description for PrivateLabelDeviceDT.
    /// </summary>
    [Serializable]
    public class PrivateLabelDeviceDT : DataContainerBase, ISerializable, IEquatable<PrivateLabelDeviceDT>
    {
        #region Constants
        private const int SCHEMA_VERSION_MAJOR = 1;
        private const int SCHEMA_VERSION_MINOR = 0;
        #endregion Constants

        #region Constructors

        public PrivateLabelDeviceDT()
        {
        }
        #endregion Constructors

        #region Properties
        public string DeviceCode { set; get; }
        /// <summary>
        /// Stored as one byte[] value in the stream rather than as separate entries.
        /// </summary>
        public byte[] DeviceFile { set; get; }
        #endregion Properties

        #region Serialization

        /// <summary>
        /// This constructor is used when an object is created through deserialization.
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected PrivateLabelDeviceDT(SerializationInfo info, StreamingContext context)
        {
            int schemaMajor = info.GetInt32("schemaVersionMajor");
            int schemaMinor = info.GetInt32("schemaVersionMinor");

            // Any minor under major 1 is accepted; other majors throw EncoreException.
            switch (schemaMajor)
            {
                case 1: // Any version of the schema number before, and since, 1.0.0.
                    this.DeviceCode = info.GetString("deviceCode");
                    this.DeviceFile = (byte[])info.GetValue("deviceFile", typeof(byte[]));

                    break;
                default:
                    throw new EncoreException("Invalid Schema Version, " + schemaMajor + "." + schemaMinor);
            }
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);
            info.AddValue("deviceCode", DeviceCode);
            info.AddValue("deviceFile", DeviceFile, typeof(byte[]));
        }
        #endregion Serialization

        /// <summary>
        /// Example: files {1,2} and {1,3} with equal codes pass the length and code checks, then
        /// differ at index 1, so the result is false. The code check uses string ==, which is
        /// ordinal and case-sensitive.
        /// </summary>
        public bool Equals(PrivateLabelDeviceDT other)
        {
            // Different lengths return false at once, without comparing codes.
            if (this.DeviceFile.Length != other.DeviceFile.Length)
            {
                return false;
            }
            else
            {
                bool isEqual = true;
                // A code mismatch does not return early; the byte loop still runs, but the result
                // stays false.
                if (this.DeviceCode != other.DeviceCode)
                {
                    isEqual = false;
                }

                // Stops at the first differing byte; identical arrays are scanned to their full
                // length.
                for (int x = 0; x < this.DeviceFile.Length; x++)
                {
                    if (this.DeviceFile[x] != other.DeviceFile[x])
                    {
                        isEqual = false;
                        break;
                    }
                }

                return isEqual;
            }
        }
    }
}
