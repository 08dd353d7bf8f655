/*
 * Holds a list of ESS question answers as an interaction record and carries it through .NET
 * serialization with two layers of version numbers. GetObjectData lets the base class write its
 * entries first, then adds an ESS-specific version pair and the questions list. The protected
 * constructor lets the base read first, then uses the shared schemaVersionMajor entry to pick a
 * reader. Majors 1 to 3 hold only the list, while major 4 also carries the ESS version pair, which
 * is checked before the list is read.
 */
using System.Collections.Generic;
using System.Security.Permissions;
using Encore.CoreExceptions;
using System.Runtime.Serialization;
using Encore.EDI.DataContainers.Base;
using Encore.DataContainers;
using System;

namespace Encore.EDI.DataContainers.Types.Interaction
{
    [Serializable]
    public class ESSDT : InteractionBaseDT, ISerializable
    {
        #region Public Constructors

        public ESSDT()
        {
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ediSourceType"></param>
        public ESSDT (EDIDataSourceType ediSourceType) : base(ediSourceType)
        {}
        #endregion

        #region Schema Version

        /// <summary>
        /// Written under essSchemaVersionMajor, and DeserializeVersion4Container accepts only 1
        /// there, so a new value here needs a matching case in that switch.
        /// </summary>
        private const int ESS_SCHEMA_VERSION_MAJOR = 1;
        private const int ESS_SCHEMA_VERSION_MINOR = 0;
        #endregion
        
        #region Public Properties

        public List<ESSQuestionDT> Questions
        {
            get;
            set;
        }

        #endregion

        #region ISerializable Implementation

        protected ESSDT(SerializationInfo info, StreamingContext context) : base(info, context)
        {

            // This class never writes schemaVersionMajor or schemaVersionMinor itself, so both
            // come from the entries the base class put in.
            var schemaMajor = info.GetInt32("schemaVersionMajor");
            var schemaMinor = info.GetInt32("schemaVersionMinor");

            // The minor part only feeds the error text: major 5, minor 2 throws with "... Version,
            // 5.2".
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

            info.AddValue("essSchemaVersionMajor", ESS_SCHEMA_VERSION_MAJOR);
            info.AddValue("essSchemaVersionMinor", ESS_SCHEMA_VERSION_MINOR);
            // The list is stored as List<ESSQuestionDT>, and both readers cast back to that exact
            // type, so the stored type and the casts must change together.
            info.AddValue("questions", Questions, typeof(List<ESSQuestionDT>));
            
        }


        #region Private Methods

        private void DeserializeVersion1Container(SerializationInfo info)
        {
            Questions = (List<ESSQuestionDT>)info.GetValue("questions", typeof(List<ESSQuestionDT>));
        }


        private void DeserializeVersion4Container(SerializationInfo info)
        {
            // These keys exist only in major 4 data, and a missing key makes GetInt32 throw before
            // the switch is reached.
            int essSchemaVersionMajor = info.GetInt32("essSchemaVersionMajor");
            int essSchemaVersionMinor = info.GetInt32("essSchemaVersionMinor");

            switch (essSchemaVersionMajor)
            {
                case 1:
                    DeserializeVersion1Container(info);
                    break;
                default:
                    throw new EncoreException("Invalid ESS Version Major Encountered. Version Major is : " +
                                                 essSchemaVersionMajor + ". Version Minor is : " +
                                                essSchemaVersionMinor);
            }
        }


        #endregion

        #endregion
        }

}
