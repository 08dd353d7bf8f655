using System;
using System.Security.Permissions;
using Encore.DataContainers;
using Encore.EDI.DataContainers.Base;
using System.Runtime.Serialization;
using Encore.CoreExceptions;

namespace Encore.EDI.DataContainers.Types.Interaction
{
	/// <summary>
	/// Serializable record of one prescription action, with its type stored as an integer.
	/// </summary>
	[Serializable()]
	public class PrescriptionHistoryDT : DataContainerBase, ISerializable, IEquatable<PrescriptionHistoryDT>
	{
		#region Public Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public PrescriptionHistoryDT()
		{ }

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

		/// <summary>
		/// PrescriptionTypes is saved through its Int32 value, so renumbering its members changes
		/// how saved data reads back.
		/// </summary>
		public PrescriptionTypes PrescriptionType { get; set; }

		public Int32 PrescriptionId { get; set; }

		public DateTime ActionDate { get; set; }

		#endregion

		#region Protected Constructor

		/// <summary>
		/// Only major 1 is accepted; the minor value is used only in the error message.
		/// </summary>
		protected PrescriptionHistoryDT(SerializationInfo info, StreamingContext context)
		{
			Int32 schemaVersionMajor = info.GetInt32("schemaVersionMajor");
			Int32 schemaVersionMinor = info.GetInt32("schemaVersionMinor");

			switch (schemaVersionMajor)
			{
				case 1:
					// The cast does not check the value, so an integer with no matching member is
					// kept as it is.
					PrescriptionType = (PrescriptionTypes)info.GetInt32("prescriptionType");
					PrescriptionId = info.GetInt32("prescriptionId");
					ActionDate = info.GetDateTime("actionDate");
					break;
				default:
					throw new EncoreException("Invalid Schema Version, " +
											  schemaVersionMajor.ToString() + "." +
											  schemaVersionMinor.ToString());
			}
		}

		#endregion

		#region ISerializable Implementation

		/// <summary> 
		/// This method puts all of the data values from this object into the serialization info object.
		/// </summary>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("schemaVersionMajor", SCHEMA_VERSION_MAJOR);
			info.AddValue("schemaVersionMinor", SCHEMA_VERSION_MINOR);

			// The enum is written as Int32 to match the GetInt32 read in the constructor.
			info.AddValue("prescriptionType", (Int32)PrescriptionType);
			info.AddValue("prescriptionId", PrescriptionId);
			info.AddValue("actionDate", ActionDate);
		}

		#endregion

		#region IEquatable<PrescriptionHistoryDT> Implementation

		/// <summary>
		/// Provides an equals based on compares the properties of the two objects.
		/// </summary>
		/// <param name="other">Other instance of the object to compare to.</param>
		/// <returns>True if the classes have the same data, false otherwise.</returns>
		public bool Equals(PrescriptionHistoryDT other)
		{
			Boolean returnVal = false;

			if (other != null &&
				PrescriptionType == other.PrescriptionType &&
				PrescriptionId == other.PrescriptionId &&
				ActionDate == other.ActionDate)
			{
				returnVal = true;
			}
			else
			{
				returnVal = false;
			}

			return returnVal;
		}
		#endregion

	}
}
