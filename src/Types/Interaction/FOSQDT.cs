/*
 * Holds a list of FOSQ question answers as an interaction record and versions it for .NET
 * serialization. On write, the base class adds its entries, then this class adds a FOSQ version
 * pair and the question list. On read, the base constructor runs first, and the shared major
 * number decides the path. Majors 1, 2 and 3 go straight to the list. Major 4 first reads the FOSQ
 * pair and only then reads the list.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;
using Encore.CoreExceptions;
using System.Runtime.Serialization;
using Encore.EDI.DataContainers.Base;
using Encore.DataContainers;

namespace Encore.EDI.DataContainers.Types.Interaction
{
    [Serializable]
    public class FOSQDT : InteractionBaseDT, ISerializable
    {
        #region Public Constructors

        public FOSQDT()
        {
        }
 /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ediSourceType"></param>
        public FOSQDT (EDIDataSourceType ediSourceType) : base(ediSourceType)
        {}
        #endregion

        #region Schema Version

        /// <summary>
        /// Stored under fosqSchemaVersionMajor; the major-4 reader accepts only 1, so raising this
        /// requires a new case in DeserializeVersion4Container.
        /// </summary>
        private const int FOSQ_SCHEMA_VERSION_MAJOR = 1;
        private const int FOSQ_SCHEMA_VERSION_MINOR = 0;
        #endregion
        #region Public Properties

        public List<FOSQQuestionDT> Questions
        {
            get;
            set;
        }

        #endregion

        #region ISerializable Implementation

        protected FOSQDT(SerializationInfo info, StreamingContext context) : base(info, context)
        {

            // Neither version key is written by this class; they come from what the base class
            // serialized.
            var schemaMajor = info.GetInt32("schemaVersionMajor");
            var schemaMinor = info.GetInt32("schemaVersionMinor");

            // An unknown major, for example 0 or 5, throws EncoreException whose message gives
            // major and minor as "major.minor".
            switch (schemaMajor)
            {
                case 1: case 2: case 3:
                    DeserializeVersion1Container(info);
                    break;
                case 4:
                    DeserializeVersion4Container(info);
                    break;
                default:
                    throw new EncoreException("Invalid Schema Version, " +
                                              schemaMajor.ToString() + "." +
                                              schemaMinor.ToString());
            }
        }

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("fosqSchemaVersionMajor", FOSQ_SCHEMA_VERSION_MAJOR);
            info.AddValue("fosqSchemaVersionMinor", FOSQ_SCHEMA_VERSION_MINOR);
            // Questions goes in under the key "questions" with its declared list type, matching
            // the cast in DeserializeVersion1Container.
            info.AddValue("questions", Questions, typeof(List<FOSQQuestionDT>));

        }


        #region Private Methods

        private void DeserializeVersion1Container(SerializationInfo info)
        {
            Questions = (List<FOSQQuestionDT>)info.GetValue("questions", typeof(List<FOSQQuestionDT>));
        }

        /// <summary>
        /// Method to be used to deserialize the Version 4 Serialization.
        /// </summary>
        /// <param name="info"></param>
        private void DeserializeVersion4Container(SerializationInfo info)
        {
            // Reading these is what separates major 4 from older data: majors 1 to 3 have no fosq
            // keys, and GetInt32 throws on a missing key.
            int fosqSchemaVersionMajor = info.GetInt32("fosqSchemaVersionMajor");
            int fosqSchemaVersionMinor = info.GetInt32("fosqSchemaVersionMinor");

            switch (fosqSchemaVersionMajor)
            {
                case 1:
                    DeserializeVersion1Container(info);
                    break;
                default:
                    throw new EncoreException("Invalid FOSQ Version Major Encountered. Version Major is : " +
                                                 fosqSchemaVersionMajor + " Version Minor is : " +
                                                fosqSchemaVersionMinor);
            }
        }

        #endregion

        #endregion
    }
}
