using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Encore.CoreExceptions;
using Encore.EDI.DataContainers.Base;

namespace Encore.EDI.DataContainers.Types.Interaction
{
	/// <summary>
	/// Serializable set of therapy downloads for one patient.
	/// </summary>
	[Serializable]
	public class TherapyDownloadsDT : DataContainerBase, ISerializable
	{
		#region Public Constructors

		public TherapyDownloadsDT()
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

		public IList<DownloadDT> Downloads
		{
			get;
			set;
		}

		public Guid PatientGuid
		{
			get;
			set;
		}
		#endregion

		#region ISerializable Implementation

		/// <summary>
		/// This method puts all of the data values from this object into the serialization info object.
		/// </summary>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// patientGuid uses an explicit Guid type and downloads uses IList<DownloadDT>,
			// matching the GetValue calls in the constructor.
			info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
			info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);
			info.AddValue("patientGuid", PatientGuid, typeof(Guid));
			info.AddValue("downloads", Downloads, typeof(IList<DownloadDT>));
		}


		/// <summary>
		/// This constructor builds this instance with the data from the serialization info object.  
		/// </summary>
		protected TherapyDownloadsDT(SerializationInfo info, StreamingContext context)
		{
			int schemaMajor = info.GetInt32("schemaVersionMajor");
			int schemaMinor = info.GetInt32("schemaVersionMinor");

			switch (schemaMajor)
			{
				case 1:
					PatientGuid = (Guid)info.GetValue("patientGuid", typeof(Guid));
					// The list comes back as whatever concrete type was saved; null stays null.
					Downloads = (IList<DownloadDT>) info.GetValue("downloads", typeof (IList<DownloadDT>));
					break;

				default:
					throw new EncoreException("Invalid Schema Version, " + schemaMajor + "." + schemaMinor);
			}
		}

		#endregion
	}
}
