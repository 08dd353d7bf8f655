using System;
using System.Security.Permissions;
using Encore.CoreExceptions;
using System.Runtime.Serialization;
using Encore.EDI.DataContainers.Base;

namespace Encore.EDI.DataContainers.Types.Interaction
{
    /// <summary>
    /// One ESS answer; serialized on its own, not through the interaction base header.
    /// </summary>
    [Serializable]
    public class ESSQuestionDT : DataContainerBase, ISerializable
    {
        #region Public Constructors

        public ESSQuestionDT()
        {
        }

        #endregion

        #region Schema Version

        /// <summary>
        /// The major version of the schema for the one of the containers deserialization.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 1;

        /// <summary>
        /// The minor version of the schema for the one of the container's deserialization.
        /// </summary>
        private const int SCHEMA_VERSION_MINOR = 0;

        #endregion

        #region Public Properties

        public int QuestionNumber
        {
            get;
            set;
        }

        public int Answer
        {
            get;
            set;
        }
        #endregion

        #region ISerializable Implementation

        // This section contains methods to aid with .NET serialization of this DataContainer instance.  Refer to
        // the Microsoft documentation for more information



        /// <summary>
        /// This constructor builds this instance with the data from the serialization info object.  
        /// </summary>
        protected ESSQuestionDT(SerializationInfo info, StreamingContext context)
        {
            // Only major 1 is accepted; the minor value is read just for the error message.
            int schemaMajor = info.GetInt32("schemaVersionMajor");
            int schemaMinor = info.GetInt32("schemaVersionMinor");

            switch (schemaMajor)
            {
                // Major 1 holds exactly questionNumber and answer; a missing key throws
                // SerializationException.
                case 1:
                    QuestionNumber = info.GetInt32("questionNumber");
                Answer =info.GetInt32("answer");
                break;

                default:
                    throw new EncoreException("Invalid Schema Version, " + schemaMajor.ToString() + "." + schemaMinor.ToString());
            }
        }



        /// <summary>
        /// This method puts all of the data values from this object into the serialization info object.
        /// </summary>
        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Writing version keys first lets a later reader branch before reading the fields.
            info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

            
            info.AddValue("questionNumber", QuestionNumber);
            info.AddValue("answer", Answer);

           
        }

        #endregion
    }
}
