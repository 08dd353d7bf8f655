/*
 * Holds therapy compliance figures reported for a device as an interaction record, with versioned
 * .NET serialization and a field-by-field equality check. The explicit ISerializable.GetObjectData
 * lets the base write first and then adds a phone-in version pair and ten values. The protected
 * constructor lets the base read, then picks a reader from the shared major. Older data is mapped
 * onto the first reader, which zeroes the four average and session-count fields. Equals compares
 * the ten values declared here and none of the inherited ones.
 */
using System;
using System.Security.Permissions;
using Encore.DataContainers;
using System.Runtime.Serialization;
using Encore.CoreExceptions;

namespace Encore.EDI.DataContainers.Types.Interaction
{
	[Serializable()]
	public class PhoneInComplianceDT : InteractionBaseDT, ISerializable, IEquatable<PhoneInComplianceDT>
	{
		#region Public Constructors

		/// <summary>
		/// Constructor.
		/// </summary>
		public PhoneInComplianceDT()
		{ }

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="ediSourceType"></param>
		public PhoneInComplianceDT(EDIDataSourceType ediSourceType) : base(ediSourceType)
		{}
		#endregion

		#region Schema Version

		/// <summary>
		/// Written as phone-in major 2, which DeserializeVersionMajor4 routes to
		/// DeserializeVersionTwo; phone-in major 1 data still routes to DeserializeVersionOne.
		/// </summary>
		private const int PHINCOMP_SCHEMA_VERSION_MAJOR = 2;
		private const int PHINCOMP_SCHEMA_VERSION_MINOR = 0;
		#endregion


		#region Public Properties

		public Double TotalTherapyHours { get; set; }

		public Int32 TotalSessions4Hours { get; set; }

		public Double TotalBlowerHours { get; set; }

		public Int32 Checksum { get; set; }

		public Int32 HumidifierSettings { get; set; }

		public DateTime TherapyStartDate { get; set; }

		public Double TherapyHours7DayAverage { get; set; }

		public Double TherapyHours30DayAverage { get; set; }

		public Int32 SessionsMoreThan4HoursIn7Days { get; set; }

		public Int32 SessionsMoreThan4HoursIn30Days { get; set; }

		#endregion

		#region Protected Constructor

		/// <summary> 
		/// This constructor builds this instance with the data from the serialization info object.  
		/// </summary>
		protected PhoneInComplianceDT(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			Int32 schemaMajor = info.GetInt32("schemaVersionMajor");
			Int32 schemaMinor = info.GetInt32("schemaVersionMinor");

			// No case exists for base major 1, so such data throws EncoreException here.
			switch (schemaMajor)
			{
				case 2:
				// Majors 2 and 3 carry only the six original fields and no phone-in version pair,
				// so they use the first reader.
				case 3:
					DeserializeVersionOne(info);
					break;
				case 4:
					DeserializeVersionMajor4(info);
					break;
				default:
					throw new EncoreException("Invalid Interaction Base Schema Version, " +
											  schemaMajor.ToString() + "." +
											  schemaMinor.ToString());
			}
		}
		#endregion

		#region Public Methods

		/// <summary> 
		/// This method puts all of the data values from this object into the serialization info object.
		/// Note uses the explicit interface type to differentiate from the inherited method from the base
		/// class.
		/// </summary>
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// Because this is an explicit interface implementation, it runs only when called
			// through ISerializable, which is how formatters call it; the base entries are written
			// first so the base constructor can read them back before this class's reader runs.
			base.GetObjectData(info, context);

			info.AddValue("phInCompSchemaVersionMajor", PHINCOMP_SCHEMA_VERSION_MAJOR);
			info.AddValue("phInCompSchemaVersionMinor", PHINCOMP_SCHEMA_VERSION_MINOR);
			info.AddValue("totalTherapyHours", TotalTherapyHours);
			info.AddValue("totalSessions4Hours", TotalSessions4Hours);
			info.AddValue("totalBlowerHours", TotalBlowerHours);
			info.AddValue("checksum", Checksum);
			info.AddValue("humidifierSettings", HumidifierSettings);
			info.AddValue("therapyStartDate", TherapyStartDate);
			info.AddValue("therapyHours7DayAverage", TherapyHours7DayAverage);
			info.AddValue("therapyHours30DayAverage", TherapyHours30DayAverage);
			info.AddValue("sessionsMoreThan4HoursIn7Days", SessionsMoreThan4HoursIn7Days);
			info.AddValue("sessionsMoreThan4HoursIn30Days", SessionsMoreThan4HoursIn30Days);
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// other must not be null: the first property access on a null argument throws
		/// NullReferenceException rather than returning false.
		/// </summary>
		public Boolean Equals(PhoneInComplianceDT other)
		{
			Boolean returnVal = false;

			// Doubles are compared with ==, so 7.5 and 7.5000001 count as different values; there
			// is no tolerance.
			if (TotalTherapyHours == other.TotalTherapyHours &&
				TotalSessions4Hours == other.TotalSessions4Hours &&
				TotalBlowerHours == other.TotalBlowerHours &&
				Checksum == other.Checksum &&
				HumidifierSettings == other.HumidifierSettings &&
				TherapyStartDate == other.TherapyStartDate &&
				TherapyHours7DayAverage == other.TherapyHours7DayAverage &&
				TherapyHours30DayAverage == other.TherapyHours30DayAverage &&
				SessionsMoreThan4HoursIn7Days == other.SessionsMoreThan4HoursIn7Days &&
				SessionsMoreThan4HoursIn30Days == other.SessionsMoreThan4HoursIn30Days
				)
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

		#region Private Methods
		/// <summary>
		/// Reads the six fields present in every layout, then sets the four newer fields to zero,
		/// so the averages read as 0.0 for older data rather than being missing.
		/// </summary>
		private void DeserializeVersionOne(SerializationInfo info)
		{
			TotalTherapyHours = info.GetDouble("totalTherapyHours");
			TotalSessions4Hours = info.GetInt32("totalSessions4Hours");
			TotalBlowerHours = info.GetDouble("totalBlowerHours");
			Checksum = info.GetInt32("checksum");
			HumidifierSettings = info.GetInt32("humidifierSettings");
			TherapyStartDate = info.GetDateTime("therapyStartDate");
			// These zeros are set explicitly so that two instances read from old data compare
			// equal through Equals, which includes these fields.
			TherapyHours7DayAverage = 0.0;
			TherapyHours30DayAverage = 0.0;
			SessionsMoreThan4HoursIn7Days = 0;
			SessionsMoreThan4HoursIn30Days = 0;
		}

		private void DeserializeVersionMajor4(SerializationInfo info)
		{
			Int32 phInCompSchemaVersionMajor = info.GetInt32("phInCompSchemaVersionMajor");
			Int32 phInCompSchemaVersionMinor = info.GetInt32("phInCompSchemaVersionMinor");

			// Phone-in major 1 is the six-field layout and phone-in major 2 is the full ten-field
			// layout; any other value, for example 3, throws with both numbers in the message.
			switch (phInCompSchemaVersionMajor)
			{
				case 1:
					DeserializeVersionOne(info);
					break;
				case 2:
					DeserializeVersionTwo(info);
					break;
				default:
					throw new EncoreException("Invalid Phone In Compliance Version Major Encountered. The version majot is : " +
											  phInCompSchemaVersionMajor + " Version Minor is : " +
											  phInCompSchemaVersionMinor);
			}
		}

		/// <summary>
		/// Reads all ten keys; a missing key makes GetDouble or GetInt32 throw
		/// SerializationException.
		/// </summary>
		private void DeserializeVersionTwo(SerializationInfo info)
		{
			TotalTherapyHours = info.GetDouble("totalTherapyHours");
			TotalSessions4Hours = info.GetInt32("totalSessions4Hours");
			TotalBlowerHours = info.GetDouble("totalBlowerHours");
			Checksum = info.GetInt32("checksum");
			HumidifierSettings = info.GetInt32("humidifierSettings");
			TherapyStartDate = info.GetDateTime("therapyStartDate");
			TherapyHours7DayAverage = info.GetDouble("therapyHours7DayAverage");
			TherapyHours30DayAverage = info.GetDouble("therapyHours30DayAverage");
			SessionsMoreThan4HoursIn7Days = info.GetInt32("sessionsMoreThan4HoursIn7Days");
			SessionsMoreThan4HoursIn30Days = info.GetInt32("sessionsMoreThan4HoursIn30Days");
		}
		#endregion
	}
}
