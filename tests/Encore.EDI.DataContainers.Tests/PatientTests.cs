/*
 * Round-trips a fully populated PatientDT and a PatientListItem, then checks how older patient
 * layouts read back. In major 2 each minor adds keys, and a read takes only the keys its minor
 * knows about. Major 1 records come from EncorePro18 and store gender, marital status and time
 * zone as enums. The rejection theory shows the message echoes the exact "major.minor" pair that
 * was refused.
 */
using System;
using System.Collections.Generic;
using Encore.EDI.DataContainers.Types.DeviceData;
using Encore.EDI.DataContainers.Types.Interaction;
using Encore.EDI.DataContainers.Types.People;
using Encore.EDI.DataContainers.Types.Reminder;
using Xunit;

namespace Encore.EDI.DataContainers.Tests
{
    public class PatientTests
    {
        /// <summary>
        /// A new patient with every collection non-empty, so the round trip and each layout test
        /// can see which lists survive.
        /// </summary>
        private static PatientDT Patient()
        {
            return new PatientDT
            {
                FirstName = "Sam",
                LastName = "Cole",
                PatientGender = Gender.Female,
                PatientMaritalStatus = MaritalStatus.Married,
                TimeZoneID = TimeZones.SamoaStandardTime,
                FirstNamePronunciation = "sam",
                LowSaturationThreshold = 88,
                Interactions = new List<InteractionBaseDT>
                {
                    new InteractionBaseDT { InteractionType = InteractionTypes.PatientContact },
                    new DownloadDT { DeviceSerial = "P1" }
                },
                Reminders = new List<ReminderDT> { new ReminderDT { ReminderText = "Call" } },
                ReminderInteractions = new List<ReminderInteractionDT> { new ReminderInteractionDT { ReminderGuid = Guid.NewGuid() } },
                Notes = new List<NoteDT> { new NoteDT { NoteText = "Seen" } },
                ComplianceInactiveDays = new List<DateTime> { new DateTime(2020, 1, 2) },
                PatientSettings = new List<PatientDTSetting> { new PatientDTSetting { SettingDefinitionId = 5, SettingValue = 12.5 } },
                DownloadRxLinks = new List<DownloadPrescriptionLinkDT> { new DownloadPrescriptionLinkDT { DownloadGUID = Guid.NewGuid() } }
            };
        }

        [Fact]
        public void PatientRoundTripsWithEverythingItHolds()
        {
            PatientDT patient = Patient();
            var listItem = new PatientListItem { DisplayName = "Cole, Sam", FacilityPatientId = "F7" };

            object[] read = Serial.RoundTrip(new object[] { patient, listItem });

            var back = (PatientDT)read[0];
            Assert.Equal("Cole", back.LastName);
            // EDIDataSource is never set in the builder, so EncorePro2 is what a new PatientDT
            // carries and writes.
            Assert.Equal(EDIDataSourceType.EncorePro2, back.EDIDataSource);
            Assert.Equal(Gender.Female, back.PatientGender);
            Assert.Equal(TimeZones.SamoaStandardTime, back.TimeZoneID);
            Assert.Equal(88, back.LowSaturationThreshold);
            Assert.Equal(InteractionTypes.PatientContact, back.Interactions[0].InteractionType);
            Assert.Equal("P1", ((DownloadDT)back.Interactions[1]).DeviceSerial);
            Assert.Equal("Call", back.Reminders[0].ReminderText);
            // ReminderInteractionDT and PatientDTSetting are compared with Equals, while the other
            // entries are compared by single fields.
            Assert.True(patient.ReminderInteractions[0].Equals(back.ReminderInteractions[0]));
            Assert.Equal("Seen", back.Notes[0].NoteText);
            Assert.Equal(patient.ComplianceInactiveDays, back.ComplianceInactiveDays);
            Assert.True(patient.PatientSettings[0].Equals(back.PatientSettings[0]));
            Assert.Equal(patient.DownloadRxLinks[0].DownloadGUID, back.DownloadRxLinks[0].DownloadGUID);
            Assert.Equal("F7", ((PatientListItem)read[1]).FacilityPatientId);
        }

        /// <summary>
        /// Minor 0 lacks lowSaturationThreshold, patientSettings and dlrxlnks; minor 2 lacks only
        /// dlrxlnks.
        /// </summary>
        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        public void PatientTwoXReadsOnlyTheKeysOfItsMinor(int minor)
        {
            var info = minor == 0
                ? Serial.Layout(Patient(), "schemaVersionMinor", 0, "lowSaturationThreshold", null,
                    "patientSettings", null, "dlrxlnks", null)
                : Serial.Layout(Patient(), "schemaVersionMinor", 2, "dlrxlnks", null);

            PatientDT read = Serial.Read<PatientDT>(info);

            Assert.Equal("Cole", read.LastName);
            // For minor 2, LowSaturationThreshold reads 88 and PatientSettings is non-null. For
            // minor 0 they read 0 and null. DownloadRxLinks is null in both cases.
            Assert.Equal(minor == 2 ? 88 : 0, read.LowSaturationThreshold);
            Assert.Equal(minor == 2, read.PatientSettings != null);
            Assert.Null(read.DownloadRxLinks);
        }

        /// <summary>
        /// Major 1 at minor 0 reads FirstNamePronunciation as "", and at minor 1 as "sam". Notes is
        /// null at either minor.
        /// </summary>
        [Theory]
        [InlineData(0, "")]
        [InlineData(1, "sam")]
        public void PatientOneXComesFromEncorePro18WithEnumsStoredAsEnums(int minor, string pronunciation)
        {
            // The enum values are passed as enums rather than Int32 values, which is how a 1.x
            // layout stores them.
            var info = Serial.Layout(Patient(), "schemaVersionMajor", 1, "schemaVersionMinor", minor,
                "ediDataSource", null, "gender", Gender.Female, "maritalStatus", MaritalStatus.Married,
                "timeZoneID", TimeZones.SamoaStandardTime);

            PatientDT read = Serial.Read<PatientDT>(info);

            Assert.Equal(EDIDataSourceType.EncorePro18, read.EDIDataSource);
            Assert.Equal(Gender.Female, read.PatientGender);
            Assert.Equal(MaritalStatus.Married, read.PatientMaritalStatus);
            Assert.Equal(TimeZones.SamoaStandardTime, read.TimeZoneID);
            Assert.Equal(pronunciation, read.FirstNamePronunciation);
            Assert.Null(read.Notes);
        }

        /// <summary>
        /// The theory cases 2.4, 1.2 and 3.0 are each refused. Major 2 reads minors 0 and 2 above,
        /// and major 1 reads minors 0 and 1.
        /// </summary>
        [Theory]
        [InlineData(2, 4)]
        [InlineData(1, 2)]
        [InlineData(3, 0)]
        public void PatientRejectsUnknownVersions(int major, int minor)
        {
            Assert.Equal("Invalid Schema Version, " + major + "." + minor, Serial.Rejected<PatientDT>(Patient(),
                "schemaVersionMajor", major, "schemaVersionMinor", minor,
                "gender", Gender.Female, "maritalStatus", MaritalStatus.Married, "timeZoneID", TimeZones.SamoaStandardTime));
        }

        [Fact]
        public void PatientListItemAndSettingRejectUnknownMajors()
        {
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<PatientListItem>(new PatientListItem(), "schemaVersionMajor", 2));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<PatientDTSetting>(new PatientDTSetting(), "schemaVersionMajor", 2));
        }

        /// <summary>
        /// Equals compares the definition id and the value.
        /// </summary>
        [Fact]
        public void PatientSettingEqualsComparesIdAndValue()
        {
            var setting = new PatientDTSetting { SettingDefinitionId = 5, SettingValue = 12.5 };

            Assert.True(setting.Equals(new PatientDTSetting { SettingDefinitionId = 5, SettingValue = 12.5 }));
            Assert.False(setting.Equals(new PatientDTSetting { SettingDefinitionId = 6, SettingValue = 12.5 }));
            // A string with the same digits is not equal to the double 12.5, so the type of
            // SettingValue is part of the comparison.
            Assert.False(setting.Equals(new PatientDTSetting { SettingDefinitionId = 5, SettingValue = "12.5" }));
        }
    }
}
