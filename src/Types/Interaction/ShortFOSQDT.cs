/*
 * Holds a list of Short FOSQ question answers as an interaction record and carries it through .NET
 * serialization. GetObjectData writes the base data, then a Short FOSQ version pair and the
 * question list. The protected constructor relies on the base having read its data and dispatches
 * on the shared major number. Majors 1 to 3 store only the list, while major 4 adds the sFosq
 * version pair, which must be major 1 before the list is read.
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
    public class ShortFOSQDT : InteractionBaseDT, ISerializable
    {
        #region Public Constructors

        public ShortFOSQDT()
        {
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ediSourceType"></param>
        public ShortFOSQDT (EDIDataSourceType ediSourceType) : base(ediSourceType)
        {}
        #endregion

        #region Schema Version

        /// <summary>
        /// The only value DeserializeVersion4Container accepts for sFosqSchemaVersionMajor is 1, so
        /// raising this needs a matching case there.
        /// </summary>
        private const int SFOSQ_SCHEMA_VERSION_MAJOR = 1;
        private const int SFOSQ_SCHEMA_VERSION_MINOR = 0;

        #endregion

        #region Public Properties

        public List<ShortFOSQQuestionDT> Questions
        {
            get;
            set;
        }

        #endregion

        #region ISerializable Implementation

        protected ShortFOSQDT(SerializationInfo info, StreamingContext context) : base(info, context)
        {

            // These two keys are written by the base class, not by this class's GetObjectData.
            var schemaMajor = info.GetInt32("schemaVersionMajor");
            var schemaMinor = info.GetInt32("schemaVersionMinor");

            // The minor number changes no path and appears only in the exception message for an
            // unknown major.
            switch (schemaMajor)
            {
                case 1: case 2: case 3:
                    DeserializeVersion1Container(info);
                    break;
                case 4:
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

            info.AddValue("sFosqSchemaVersionMajor", SFOSQ_SCHEMA_VERSION_MAJOR);
            info.AddValue("sFosqSchemaVersionMinor", SFOSQ_SCHEMA_VERSION_MINOR);
            // The list is written with its declared type so that the reader's GetValue with
            // List<ShortFOSQQuestionDT> and its cast match what was stored.
            info.AddValue("questions", Questions, typeof(List<ShortFOSQQuestionDT>));

        }


        #region Private Methods

        private void DeserializeVersion1Container(SerializationInfo info)
        {
            Questions = (List<ShortFOSQQuestionDT>)info.GetValue("questions", typeof(List<ShortFOSQQuestionDT>));
        }

        /// <summary>
        /// Method to be used to deserialize the Version 4 Serialization.
        /// </summary>
        /// <param name="info"></param>
        private void DeserializeVersion4Container(SerializationInfo info)
        {
            // Majors 1 to 3 never carry these keys, which is why only the major 4 path reads them;
            // GetInt32 throws if they are absent.
            int sFosqSchemaVersionMajor = info.GetInt32("sFosqSchemaVersionMajor");
            int sFosqSchemaVersionMinor = info.GetInt32("sFosqSchemaVersionMinor");

            switch (sFosqSchemaVersionMajor)
            {
                case 1:
                    DeserializeVersion1Container(info); 
                    break;
                default:
                    throw new EncoreException("Invalid Short Fosq version Major encountered. Version Major is : " +
                                                 sFosqSchemaVersionMajor + " Version Minor is : " +
                                                sFosqSchemaVersionMinor);
            }
        }
        #endregion

        #endregion
    }
}
