/*
 * PatientDT carries a patient's demographic, contact, insurance and related list data, and
 * controls its own serialization through ISerializable. GetObjectData writes each serialized
 * property under a fixed string key, stamped with the current schema version 2.3. The protected
 * constructor reads the major version back and dispatches to DeserializeVersion1 or
 * DeserializeVersion2. Version 2 reading checks the minor number to decide which later keys exist,
 * and version 1 reading fills in values those streams do not supply. Both directions share the key
 * constants, so a key string, the version numbers and the gated reads have to change together.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using Encore.CoreExceptions;
using Encore.DataContainers;
using Encore.EDI.DataContainers.Base;
using Encore.EDI.DataContainers.Types.DeviceData;
using Encore.EDI.DataContainers.Types.Interaction;
using Encore.EDI.DataContainers.Types.Reminder;

namespace Encore.EDI.DataContainers.Types.People
{ 
    /// <summary>
    /// Because the class is marked Serializable and also implements ISerializable, formatters call
    /// GetObjectData and the (info, context) constructor instead of copying fields one by one.
    /// </summary>
    [Serializable]
    public class PatientDT : DataContainerBase, ISerializable
    {
        /// <summary>
        /// These numbers are written into every stream by GetObjectData. Major 2 routes reading to
        /// DeserializeVersion2, and minor 3 is the highest minor that method accepts before it
        /// throws. A new serialized field needs a higher minor here plus a matching read gated on
        /// that minor.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 2;
        private const int SCHEMA_VERSION_MINOR = 3;
        
        #region Serilization Keys
        /// <summary>
        /// These key strings are what is actually stored in the stream. SerializationInfo looks
        /// values up by name and throws when a name is absent, so renaming a key leaves existing
        /// data unreadable under the new name.
        /// </summary>
        private const string SCHEMAVERSIONMAJOR = "schemaVersionMajor";
        private const string SCHEMAVERSIONMINOR = "schemaVersionMinor";
        private const string EDIDATASOURCE = "ediDataSource";
        private const string BIRTHDATE = "birthDate";
        private const string CLINICIANGUID = "clinicianGUID";
        private const string COMMENTS = "comments";
        private const string CREATEDDATE = "createdDate";
        private const string OFFICEGUID = "officeGUID";
        private const string FACILITYPATIENTID = "facilityPatientID";
        private const string FIRSTNAME = "firstName";
        private const string GENDER = "gender";
        private const string INTERACTIONS = "interactions";
        private const string LASTNAME = "lastName";
        private const string LASTUPDATE = "lastUpdate";
        private const string MARITALSTATUS = "maritalStatus";
        private const string MIDDLENAME = "middleName";
        private const string PATIENTACTIVE = "patientActive";
        private const string ENTITYID = "entityId";
        private const string PATIENTGUID = "patientGUID";
        private const string PCPENCOREPROGUID = "pcpEPGUID";
        private const string PHOTO = "photo";
        private const string REFERRINGPHYSICIANEPGUID = "referringPhysicianEPGUID";
        private const string SLEEPLABEPGUID = "sleepLabEPGUID";
        private const string PATIENTGOVISSUEDID = "patientGovIssuedID";
        private const string STARTOFDAYHOUR = "startOfDayHour";
        private const string ADDRESSLINE1 = "addressLine1";
        private const string ADDRESSLINE2 = "addressLine2";
        private const string CITY = "city";
        private const string STATE = "state";
        private const string POSTALCODE = "postalCode";
        private const string COUNTRY = "country";
        private const string HOMEPHONE = "homePhone";
        private const string WORKPHONE = "workPhone";
        private const string ALTERNATEPHONE = "alternatePhone";
        private const string EMAIL = "eMail";
        private const string PRIMARYINSURANCEPOLICYHOLDERIDNUMBER = "primaryInsurancePolicyHolderIDNumber";
        private const string PRIMARYINSURANCEGROUPNUMBER = "primaryInsuranceGroupNumber";
        private const string PRIMARYINSURANCEPOLICYHOLDERNAME = "primaryInsurancePolicyHolderName";
        private const string PRIMARYINSURANCERELATIONSHIPTOPOLICYHOLDER = "primaryInsuranceRelationshipToPolicyHolder";
        private const string PRIMARYINSURANCEPROVIDEREPGUID = "primaryInsuranceProviderEPGUID";
        private const string SECONDARYINSURANCEPOLICYHOLDERIDNUMBER = "secondaryInsurancePolicyHolderIDNumber";
        private const string SECONDARYINSURANCEGROUPNUMBER = "secondaryInsuranceGroupNumber";
        private const string SECONDARYINSURANCEPOLICYHOLDERNAME = "secondaryInsurancePolicyHolderName";
        private const string SECONDARYINSURANCERELATIONSHIPTOPOLICYHOLDER = "secondaryInsuranceRelationshipToPolicyHolder";
        private const string SECONDARYINSURANCEPROVIDEREPGUID = "secondaryInsuranceProviderEPGUID";
        private const string REMINDERS = "reminders";
        private const string TIMEZONEID = "timeZoneID";
        private const string FIRSTNAMEPRONUNCIATION = "firstNamePronunciation";
        private const string LASTNAMEPRONUNCIATION = "lastNamePronunciation";
        private const string FAX = "fax";
        private const string TITLE = "title";
        private const string SUFFIX = "suffix";
        private const string BESTTIMETOCONTACT = "bestTimeToContact";
        private const string PREFERREDCONTACTMETHOD = "preferredContactMethod";
        private const string REMINDERINTERACTIONS = "reminderInteractions";
        private const string COMPLIANCEINACTIVEDAYS = "complianceInactiveDays";
        private const string NOTES = "notes";
        private const string LOWSATURATIONTHRESHOLD = "lowSaturationThreshold";
        private const string PATIENTSETTINGS = "patientSettings";
        /// <summary>
        /// DownloadRxLinks is stored under this short key, and only streams with minor 3 or higher
        /// are read for it.
        /// </summary>
        private const string DOWNLOADPRESCRIPTIONLINKS = "dlrxlnks";
	    #endregion

        #region Properties
        /// <summary>
        /// PatientID has no serialization key and is neither written by GetObjectData nor read
        /// back, so after deserialization it keeps its default.
        /// </summary>
        public int PatientID { get; set; }
        public DateTime BirthDate { get; set; }
        public Guid ClinicianGUID { get; set; }
        public string Comments { get; set; }
        public DateTime CreatedDate { get; set; }
        public Guid OfficeGUID { get; set; }
        public string FaclityPatientID { get; set; }
        public string FirstName { get; set; }
        public string FirstNamePronunciation { get; set; }
        /// <summary>
        /// Enum properties like this one are stored as int and cast back on read, so any integer
        /// round-trips without error, even one that names no enum member.
        /// </summary>
        public Gender PatientGender { get; set; }
        /// <summary>
        /// Lists are written as whole objects, so the formatter serializes each element in turn.
        /// Every element type must itself be serializable for GetObjectData to succeed.
        /// </summary>
        public List<InteractionBaseDT> Interactions { get; set; }
        public string LastName { get; set; }
        public string LastNamePronunciation { get; set; }
        public DateTime LastUpdate { get; set; }
        public MaritalStatus PatientMaritalStatus { get; set; }
        public string MiddleName { get; set; }
        public bool PatientActive { get; set; }
        public string EntityId { get; set; }
        public Guid PatientGUID { get; set; }
        public Guid PCPEPGUID { get; set; }
        /// <summary>
        /// The photo is written and read back as a byte[] object, and a null array is stored and
        /// returned as null.
        /// </summary>
        public byte[] Photo { get; set; }
        public Guid ReferringPhysicianEPGUID { get; set; } 
        public Guid SleepLabEPGUID { get; set; }
        public string PatientGovIssuedID { get; set; }
        /// <summary>
        /// StartOfDayHour is stored as a plain int, with no range enforced when writing or reading.
        /// </summary>
        public int StartOfDayHour { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string City { get; set; }
        public string State { get; set; }
        public string PostalCode { get; set; }
        public string Country { get; set; }
        public string HomePhone { get; set; }
        public string WorkPhone { get; set; }
        public string AlternatePhone { get; set; }
        public string EMail { get; set; }
        public string PrimaryInsurancePolicyHolderIDNumber { get; set; }
        public string PrimaryInsuranceGroupNumber { get; set; }
        public string PrimaryInsurancePolicyHolderName { get; set; }
        public string PrimaryInsuranceRelationshipToPolicyHolder { get; set; }
        public Guid PrimaryInsuranceInsuranceProviderEPGUID { get; set; }
        public string SecondaryInsurancePolicyHolderIDNumber { get; set; }
        public string SecondaryInsuranceGroupNumber { get; set; }
        public string SecondaryInsurancePolicyHolderName { get; set; }
        public string SecondaryInsuranceRelationshipToPolicyHolder { get; set; }
        public Guid SecondaryInsuranceInsuranceProviderEPGUID { get; set; }
        public List<ReminderDT> Reminders { get; set; }
        public TimeZones TimeZoneID { get; set; }
        public string Fax { get; set; }
        public string Title { get; set; }
        public string Suffix { get; set; }
        public string BestTimeToContact { get; set; }
        public PreferredContactMethods PreferredContactMethod { get; set; }
        public List<ReminderInteractionDT> ReminderInteractions { get; set; }
        public List<DateTime> ComplianceInactiveDays { get; set; }
        public List<NoteDT> Notes { get; set; }
        public EDIDataSourceType EDIDataSource { get; set; }
        public int LowSaturationThreshold { get; set; }
        /// <summary>
        /// The property is declared as IList, but it is written with type
        /// List&lt;PatientDTSetting&gt; and cast back to List on read. It keeps its default for
        /// streams below minor 2.
        /// </summary>
        public IList<PatientDTSetting> PatientSettings { get; set; }
        public IList<DownloadPrescriptionLinkDT> DownloadRxLinks { get; set; } 
        #endregion
	    #region Constructors

	    #region Public Constructors

	    /// <summary>
	    /// Parameterless construction marks the container as coming from EncorePro2.
	    /// </summary>
	    public PatientDT()
            : base()
	    {
            this.EDIDataSource = EDIDataSourceType.EncorePro2;
	    }


        /// <summary>
        /// This constructor lets the caller name the source system. The value is written by
        /// GetObjectData and restored by DeserializeVersion2.
        /// </summary>
        public PatientDT(EDIDataSourceType dataSource)
            : base()
	    {
            this.EDIDataSource = dataSource;
        }


	    #endregion // Public Constructors

	    #region Deserialization Constructor


	    /// <summary>
	    /// The formatter calls this constructor during deserialization. It reads the two version
	    /// numbers first because they decide which keys the rest of the stream holds. A stream
	    /// missing either number throws from GetInt32 before any property is set.
	    /// </summary>
	    protected PatientDT(SerializationInfo info, StreamingContext context)
	    {
	        int versionMajor = info.GetInt32(SCHEMAVERSIONMAJOR);
	        int versionMinor = info.GetInt32(SCHEMAVERSIONMINOR);

	        // Only majors 1 and 2 have readers, and the minor number is passed on for each reader
	        // to validate.
	        switch (versionMajor)
	        {
	            case 1:
	                // Both numbers are passed on so each reader can check the minor and build the
	                // same error message as the default branch.
	                this.DeserializeVersion1(info, versionMinor, versionMajor);
	                break;
                case 2:
                    this.DeserializeVersion2(info, versionMinor, versionMajor);
                    break;
                default:
                    // For example, a stream stamped 3.0 throws here with a message ending in
                    // "3.0", with no properties read.
                    throw new EncoreException("Invalid Schema Version, " + versionMajor.ToString() + "." + versionMinor.ToString());
	        }
        }

        #endregion // Deserialization Constructor

	    #endregion // Constructors

        #region ISerializable Members

        /// <summary>
        /// LinkDemand requires the immediate caller to hold SerializationFormatter permission. The
        /// version pair comes from VersionMajor and VersionMinor, so every stream written here is
        /// read back through DeserializeVersion2 with minor 3.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue(SCHEMAVERSIONMAJOR, VersionMajor);
            info.AddValue(SCHEMAVERSIONMINOR, VersionMinor);
            // Enums are added as int so DeserializeVersion2 can read them with GetInt32 and a
            // cast. DeserializeVersion1 instead reads the enum keys with GetValue typed to the
            // enum.
            info.AddValue(EDIDATASOURCE, (int)this.EDIDataSource);
            info.AddValue(BIRTHDATE, this.BirthDate);
            // Guids are added with an explicit type and read back with GetValue plus a cast,
            // because SerializationInfo has no Guid-specific getter.
            info.AddValue(CLINICIANGUID, this.ClinicianGUID, typeof(Guid));
            info.AddValue(COMMENTS, this.Comments);
            info.AddValue(CREATEDDATE, this.CreatedDate);
            info.AddValue(OFFICEGUID, this.OfficeGUID, typeof(Guid));
            info.AddValue(FACILITYPATIENTID, this.FaclityPatientID);
            info.AddValue(FIRSTNAME, this.FirstName);
            info.AddValue(FIRSTNAMEPRONUNCIATION, this.FirstNamePronunciation);
            info.AddValue(GENDER, (int)this.PatientGender);
            // A null list is stored as null, and the matching GetValue read returns null, which
            // the cast accepts.
            info.AddValue(INTERACTIONS, this.Interactions, typeof(List<InteractionBaseDT>));
            info.AddValue(LASTNAME, this.LastName);
            info.AddValue(LASTNAMEPRONUNCIATION, this.LastNamePronunciation);
            info.AddValue(LASTUPDATE, this.LastUpdate);
            info.AddValue(MARITALSTATUS, (int)this.PatientMaritalStatus);
            info.AddValue(MIDDLENAME, this.MiddleName);
            info.AddValue(PATIENTACTIVE, this.PatientActive);
            info.AddValue(ENTITYID, this.EntityId);
            info.AddValue(PATIENTGUID, this.PatientGUID, typeof(Guid));
            info.AddValue(PCPENCOREPROGUID, this.PCPEPGUID, typeof(Guid));
            info.AddValue(PHOTO, this.Photo, typeof(byte[]));
            info.AddValue(REFERRINGPHYSICIANEPGUID, this.ReferringPhysicianEPGUID, typeof(Guid));
            info.AddValue(SLEEPLABEPGUID, this.SleepLabEPGUID, typeof(Guid));
            info.AddValue(PATIENTGOVISSUEDID, this.PatientGovIssuedID);
            info.AddValue(STARTOFDAYHOUR, this.StartOfDayHour);
            info.AddValue(ADDRESSLINE1, this.AddressLine1);
            info.AddValue(ADDRESSLINE2, this.AddressLine2);
            info.AddValue(CITY, this.City);
            info.AddValue(STATE, this.State);
            info.AddValue(POSTALCODE, this.PostalCode);
            info.AddValue(COUNTRY, this.Country);
            info.AddValue(HOMEPHONE, this.HomePhone);
            info.AddValue(WORKPHONE, this.WorkPhone);
            info.AddValue(ALTERNATEPHONE, this.AlternatePhone);
            info.AddValue(EMAIL, this.EMail);
            // The order of AddValue calls need not match the read order, since lookups are by key.
            // Each key may be added only once, because a repeated name makes AddValue throw.
            info.AddValue(PRIMARYINSURANCEPOLICYHOLDERNAME, this.PrimaryInsurancePolicyHolderName);
            info.AddValue(PRIMARYINSURANCEGROUPNUMBER, this.PrimaryInsuranceGroupNumber);
            info.AddValue(PRIMARYINSURANCEPOLICYHOLDERIDNUMBER, this.PrimaryInsurancePolicyHolderIDNumber);
            info.AddValue(PRIMARYINSURANCERELATIONSHIPTOPOLICYHOLDER, this.PrimaryInsuranceRelationshipToPolicyHolder);
            info.AddValue(PRIMARYINSURANCEPROVIDEREPGUID, this.PrimaryInsuranceInsuranceProviderEPGUID, typeof(Guid));
            info.AddValue(SECONDARYINSURANCEPOLICYHOLDERNAME, this.SecondaryInsurancePolicyHolderName);
            info.AddValue(SECONDARYINSURANCEGROUPNUMBER, this.SecondaryInsuranceGroupNumber);
            info.AddValue(SECONDARYINSURANCEPOLICYHOLDERIDNUMBER, this.SecondaryInsurancePolicyHolderIDNumber);
            info.AddValue(SECONDARYINSURANCERELATIONSHIPTOPOLICYHOLDER, this.SecondaryInsuranceRelationshipToPolicyHolder);
            info.AddValue(SECONDARYINSURANCEPROVIDEREPGUID, this.SecondaryInsuranceInsuranceProviderEPGUID, typeof(Guid));
            info.AddValue(REMINDERS, this.Reminders, typeof(List<ReminderDT>));
            info.AddValue(TIMEZONEID, (int)TimeZoneID);
            info.AddValue(FAX, this.Fax);
            info.AddValue(TITLE, this.Title);
            info.AddValue(SUFFIX, this.Suffix);
            info.AddValue(BESTTIMETOCONTACT, this.BestTimeToContact);
            info.AddValue(PREFERREDCONTACTMETHOD, (int)this.PreferredContactMethod);
            info.AddValue(REMINDERINTERACTIONS, this.ReminderInteractions, typeof(List<ReminderInteractionDT>));
            info.AddValue(COMPLIANCEINACTIVEDAYS, this.ComplianceInactiveDays, typeof(List<DateTime>));
            info.AddValue(NOTES, this.Notes, typeof(List<NoteDT>));
            // LowSaturationThreshold, PatientSettings and DownloadRxLinks are written
            // unconditionally, but the reader takes them only from streams with minor 1, 2 and 3
            // or higher respectively.
            info.AddValue(LOWSATURATIONTHRESHOLD, LowSaturationThreshold);
            // Each element goes through PatientDTSetting's own GetObjectData and is stamped with
            // that type's separate 1.0 schema.
            info.AddValue(PATIENTSETTINGS, this.PatientSettings, typeof(List<PatientDTSetting>));
            info.AddValue(DOWNLOADPRESCRIPTIONLINKS, this.DownloadRxLinks, typeof(List<DownloadPrescriptionLinkDT>));
        }

        #endregion

        /// <summary>
        /// These properties expose the constants that GetObjectData stamps into each stream. They
        /// describe the writer's schema, not the version an instance was read from.
        /// </summary>
        public int VersionMajor
        {
            get { return SCHEMA_VERSION_MAJOR; }
        }

        public int VersionMinor
        {
            get { return SCHEMA_VERSION_MINOR; }
        }

        /// <summary>
        /// Reads a 2.x stream: the first block reads the keys common to every 2.x stream without
        /// any check, then each later key is read only when the minor shows it was written. For
        /// example, a 2.1 stream sets LowSaturationThreshold but leaves PatientSettings and
        /// DownloadRxLinks at their defaults, while a 2.3 stream sets all three.
        /// </summary>
        private void DeserializeVersion2(SerializationInfo info, int versionMinor, int versionMajor)
        {
            // Version 2 streams carry the data source explicitly, stored as int.
            this.EDIDataSource = (EDIDataSourceType)info.GetInt32(EDIDATASOURCE);
            this.BirthDate = info.GetDateTime(BIRTHDATE);
            this.ClinicianGUID = (Guid)info.GetValue(CLINICIANGUID, typeof(Guid));
            this.Comments = info.GetString(COMMENTS);
            this.CreatedDate = info.GetDateTime(CREATEDDATE);
            this.OfficeGUID = (Guid)info.GetValue(OFFICEGUID, typeof(Guid));
            this.FaclityPatientID = info.GetString(FACILITYPATIENTID);
            this.FirstName = info.GetString(FIRSTNAME);
            this.PatientGender = (Gender)info.GetInt32(GENDER);
            // Interactions, reminders and notes come back as whatever list object was stored,
            // which may be null.
            this.Interactions = (List<InteractionBaseDT>)info.GetValue(INTERACTIONS, typeof(List<InteractionBaseDT>));
            this.LastName = info.GetString(LASTNAME);
            this.LastUpdate = info.GetDateTime(LASTUPDATE);
            this.PatientMaritalStatus = (MaritalStatus)info.GetInt32(MARITALSTATUS);
            this.MiddleName = info.GetString(MIDDLENAME);
            this.PatientActive = info.GetBoolean(PATIENTACTIVE);
            this.EntityId = info.GetString(ENTITYID);
            this.PatientGUID = (Guid)info.GetValue(PATIENTGUID, typeof(Guid));
            this.PCPEPGUID = (Guid)info.GetValue(PCPENCOREPROGUID, typeof(Guid));
            this.Photo = (byte[])info.GetValue(PHOTO, typeof(byte[]));
            this.ReferringPhysicianEPGUID = (Guid)info.GetValue(REFERRINGPHYSICIANEPGUID, typeof(Guid));
            this.SleepLabEPGUID = (Guid)info.GetValue(SLEEPLABEPGUID, typeof(Guid));
            this.PatientGovIssuedID = info.GetString(PATIENTGOVISSUEDID);
            this.StartOfDayHour = info.GetInt32(STARTOFDAYHOUR);
            this.AddressLine1 = info.GetString(ADDRESSLINE1);
            this.AddressLine2 = info.GetString(ADDRESSLINE2);
            this.City = info.GetString(CITY);
            this.State = info.GetString(STATE);
            this.PostalCode = info.GetString(POSTALCODE);
            this.Country = info.GetString(COUNTRY);
            this.HomePhone = info.GetString(HOMEPHONE);
            this.WorkPhone = info.GetString(WORKPHONE);
            this.AlternatePhone = info.GetString(ALTERNATEPHONE);
            this.EMail = info.GetString(EMAIL);
            this.PrimaryInsurancePolicyHolderIDNumber = info.GetString(PRIMARYINSURANCEPOLICYHOLDERIDNUMBER);
            this.PrimaryInsuranceGroupNumber = info.GetString(PRIMARYINSURANCEGROUPNUMBER);
            this.PrimaryInsurancePolicyHolderName = info.GetString(PRIMARYINSURANCEPOLICYHOLDERNAME);
            this.PrimaryInsuranceRelationshipToPolicyHolder = info.GetString(PRIMARYINSURANCERELATIONSHIPTOPOLICYHOLDER);
            this.PrimaryInsuranceInsuranceProviderEPGUID = (Guid)info.GetValue(PRIMARYINSURANCEPROVIDEREPGUID, typeof(Guid));
            this.SecondaryInsurancePolicyHolderIDNumber = info.GetString(SECONDARYINSURANCEPOLICYHOLDERIDNUMBER);
            this.SecondaryInsuranceGroupNumber = info.GetString(SECONDARYINSURANCEGROUPNUMBER);
            this.SecondaryInsurancePolicyHolderName = info.GetString(SECONDARYINSURANCEPOLICYHOLDERNAME);
            this.SecondaryInsuranceRelationshipToPolicyHolder = info.GetString(SECONDARYINSURANCERELATIONSHIPTOPOLICYHOLDER);
            this.SecondaryInsuranceInsuranceProviderEPGUID = (Guid)info.GetValue(SECONDARYINSURANCEPROVIDEREPGUID, typeof(Guid));
            this.Reminders = (List<ReminderDT>)info.GetValue(REMINDERS, typeof(List<ReminderDT>));
            // The pronunciations, contact fields and the list keys below belong to the base 2.x
            // layout, so they are read with no version check.
            this.TimeZoneID = (TimeZones)info.GetInt32(TIMEZONEID);
            this.FirstNamePronunciation = info.GetString(FIRSTNAMEPRONUNCIATION);
            this.LastNamePronunciation = info.GetString(LASTNAMEPRONUNCIATION);
            this.Fax = info.GetString(FAX);
            this.Title = info.GetString(TITLE);
            this.Suffix = info.GetString(SUFFIX);
            this.BestTimeToContact = info.GetString(BESTTIMETOCONTACT);
            this.PreferredContactMethod = (PreferredContactMethods)info.GetInt32(PREFERREDCONTACTMETHOD);
            this.ReminderInteractions = (List<ReminderInteractionDT>)info.GetValue(REMINDERINTERACTIONS, typeof(List<ReminderInteractionDT>));
            this.ComplianceInactiveDays = (List<DateTime>)info.GetValue(COMPLIANCEINACTIVEDAYS, typeof(List<DateTime>));
            this.Notes = (List<NoteDT>)info.GetValue(NOTES, typeof(List<NoteDT>));

            //Check for minor version changes >= lowsat
            if (versionMinor >= 1)
            {
                // A 2.0 stream has no such key and GetInt32 would throw on it, so there the
                // threshold stays 0.
                this.LowSaturationThreshold = info.GetInt32(LOWSATURATIONTHRESHOLD);
            }

            //Check for minor version changes >= patient settings
            if (versionMinor >= 2)
            {
                // The stored object is cast to List even though the property is IList, so it must
                // be that concrete list type or null.
                this.PatientSettings = (List<PatientDTSetting>)info.GetValue(PATIENTSETTINGS, typeof(List<PatientDTSetting>));
            }

            //Check for minor version changes >= DownloadRxLinks
            if (versionMinor >= 3)
            {
                this.DownloadRxLinks = (List<DownloadPrescriptionLinkDT>)info.GetValue(DOWNLOADPRESCRIPTIONLINKS, typeof(List<DownloadPrescriptionLinkDT>));
            }

            //If minor version is greater than what we've defined throw exception
            if (versionMinor > SCHEMA_VERSION_MINOR)
            {
                // This check runs only after every known key has been read. A 2.4 stream therefore
                // fills all properties known at 2.3 and then throws, and deserialization fails.
                throw new EncoreException("Invalid Schema Version, " + versionMajor.ToString() + "." + versionMinor.ToString());
            }
        }


        /// <summary>
        /// Reads a 1.x stream. It reads no data-source entry and none of the keys that only
        /// DeserializeVersion2 reads, so properties such as Fax, Notes and LowSaturationThreshold
        /// keep their defaults. Only minors 0 and 1 are accepted.
        /// </summary>
        private void DeserializeVersion1(SerializationInfo info, int versionMinor, int versionMajor)
        {
            // Every version 1 stream is treated as EncorePro18 data, since no source is read from
            // it.
            this.EDIDataSource = EDIDataSourceType.EncorePro18;
            this.BirthDate = info.GetDateTime(BIRTHDATE);
            this.ClinicianGUID = (Guid)info.GetValue(CLINICIANGUID, typeof(Guid));
            this.Comments = info.GetString(COMMENTS);
            this.CreatedDate = info.GetDateTime(CREATEDDATE);
            this.OfficeGUID = (Guid)info.GetValue(OFFICEGUID, typeof(Guid));
            this.FaclityPatientID = info.GetString(FACILITYPATIENTID);
            this.FirstName = info.GetString(FIRSTNAME);
            // Gender, marital status and time zone are read with GetValue typed to the enum, not
            // GetInt32 as in version 2, so the formatter's converter produces the enum value.
            this.PatientGender = (Gender)info.GetValue(GENDER, typeof(Gender));
            this.Interactions = (List<InteractionBaseDT>)info.GetValue(INTERACTIONS, typeof(List<InteractionBaseDT>));
            this.LastName = info.GetString(LASTNAME);
            this.LastUpdate = info.GetDateTime(LASTUPDATE);
            this.PatientMaritalStatus = (MaritalStatus)info.GetValue(MARITALSTATUS, typeof(MaritalStatus));
            this.MiddleName = info.GetString(MIDDLENAME);
            this.PatientActive = info.GetBoolean(PATIENTACTIVE);
            this.EntityId = info.GetString(ENTITYID);
            this.PatientGUID = (Guid)info.GetValue(PATIENTGUID, typeof(Guid));
            this.PCPEPGUID = (Guid)info.GetValue(PCPENCOREPROGUID, typeof(Guid));
            this.Photo = (byte[])info.GetValue(PHOTO, typeof(byte[]));
            this.ReferringPhysicianEPGUID = (Guid)info.GetValue(REFERRINGPHYSICIANEPGUID, typeof(Guid));
            this.SleepLabEPGUID = (Guid)info.GetValue(SLEEPLABEPGUID, typeof(Guid));
            this.PatientGovIssuedID = info.GetString(PATIENTGOVISSUEDID);
            this.StartOfDayHour = info.GetInt32(STARTOFDAYHOUR);
            this.AddressLine1 = info.GetString(ADDRESSLINE1);
            this.AddressLine2 = info.GetString(ADDRESSLINE2);
            this.City = info.GetString(CITY);
            this.State = info.GetString(STATE);
            this.PostalCode = info.GetString(POSTALCODE);
            this.Country = info.GetString(COUNTRY);
            this.HomePhone = info.GetString(HOMEPHONE);
            this.WorkPhone = info.GetString(WORKPHONE);
            this.AlternatePhone = info.GetString(ALTERNATEPHONE);
            this.EMail = info.GetString(EMAIL);
            this.PrimaryInsurancePolicyHolderIDNumber = info.GetString(PRIMARYINSURANCEPOLICYHOLDERIDNUMBER);
            this.PrimaryInsuranceGroupNumber = info.GetString(PRIMARYINSURANCEGROUPNUMBER);
            this.PrimaryInsurancePolicyHolderName = info.GetString(PRIMARYINSURANCEPOLICYHOLDERNAME);
            this.PrimaryInsuranceRelationshipToPolicyHolder = info.GetString(PRIMARYINSURANCERELATIONSHIPTOPOLICYHOLDER);
            this.PrimaryInsuranceInsuranceProviderEPGUID = (Guid)info.GetValue(PRIMARYINSURANCEPROVIDEREPGUID, typeof(Guid));
            this.SecondaryInsurancePolicyHolderIDNumber = info.GetString(SECONDARYINSURANCEPOLICYHOLDERIDNUMBER);
            this.SecondaryInsuranceGroupNumber = info.GetString(SECONDARYINSURANCEGROUPNUMBER);
            this.SecondaryInsurancePolicyHolderName = info.GetString(SECONDARYINSURANCEPOLICYHOLDERNAME);
            this.SecondaryInsuranceRelationshipToPolicyHolder = info.GetString(SECONDARYINSURANCERELATIONSHIPTOPOLICYHOLDER);
            this.SecondaryInsuranceInsuranceProviderEPGUID = (Guid)info.GetValue(SECONDARYINSURANCEPROVIDEREPGUID, typeof(Guid));
            this.Reminders = (List<ReminderDT>)info.GetValue(REMINDERS, typeof(List<ReminderDT>));
            // Time zone is the last key read the same way for every 1.x minor. From here the
            // minors differ only in how the pronunciations are set.
            this.TimeZoneID = (TimeZones)info.GetValue(TIMEZONEID, typeof(TimeZones));

            //If we are version 1.1 use the pronunciations, otherwise set the pronunciations to empty strings
            if (versionMinor == 1)
            {
                this.FirstNamePronunciation = info.GetString(FIRSTNAMEPRONUNCIATION);
                this.LastNamePronunciation = info.GetString(LASTNAMEPRONUNCIATION);
            }
            else if (versionMinor == 0)
            {
                this.FirstNamePronunciation = string.Empty;
                this.LastNamePronunciation = string.Empty;
            }
            else
            {
                // Any other minor, such as 1.2, throws here, but only after all other version 1
                // properties have already been assigned.
                throw new EncoreException("Invalid Schema Version, " + versionMajor.ToString() + "." + versionMinor.ToString());
            }
        }
    }
}
