/*
 * Round-trips the interaction base type and four derived interaction kinds. It then checks older
 * base layouts and per-section layouts, which carry their own version keys (vic, vic90, phInComp,
 * contact). The builder methods return a new instance with identical values on each call. That
 * lets a fresh one be compared with a read-back copy through Equals. The rejection tests show that
 * the base version and each section version are checked separately, with a different message
 * prefix for each.
 */
using System;
using Encore.EDI.DataContainers.Types.Interaction;
using Xunit;

namespace Encore.EDI.DataContainers.Tests
{
    public class InteractionTests
    {
        /// <summary>
        /// The fixed date and counts make every call return an instance equal to the last under
        /// ComplianceVICDT.Equals.
        /// </summary>
        private static ComplianceVICDT Vic()
        {
            return new ComplianceVICDT { DaysMoreThan4Hours = 21, Checkcode = "C1", StartDateFromDevice = new DateTime(2020, 1, 2) };
        }

        private static ComplianceVIC90DT Vic90()
        {
            // Best30CompliantDays is left null on purpose; the round trip must keep null rather
            // than turning it into 0.
            return new ComplianceVIC90DT { CompliantDays = 70, Best30CompliantDays = null, AverageTherapyHoursPerDay = 5.5, VIC90Code = "V" };
        }

        private static PhoneInComplianceDT PhoneIn()
        {
            return new PhoneInComplianceDT { TotalTherapyHours = 300.5, Checksum = 9, TherapyHours30DayAverage = 6.5, SessionsMoreThan4HoursIn7Days = 5 };
        }

        private static PatientContactDT Contact()
        {
            return new PatientContactDT
            {
                InteractionType = InteractionTypes.PatientContact,
                ContactReason = "Mask",
                ContactDate = new DateTime(2020, 3, 4),
                ContactReasonExternalID = "R1",
                ContactTypeGUID = Guid.NewGuid()
            };
        }

        [Fact]
        public void InteractionsRoundTrip()
        {
            var interactions = new InteractionBaseDT[]
            {
                new InteractionBaseDT(EDIDataSourceType.EncorePro18)
                {
                    InteractionGUID = Guid.NewGuid(),
                    InteractionType = InteractionTypes.FOSQ,
                    InteractionType2 = (Encore.DataContainers.InteractionTypes)5,
                    EntityId = "N1"
                },
                Vic(), Vic90(), PhoneIn(), Contact()
            };

            InteractionBaseDT[] read = Serial.RoundTrip(interactions);

            Assert.Equal(interactions[0].InteractionGUID, read[0].InteractionGUID);
            Assert.Equal(EDIDataSourceType.EncorePro18, read[0].EDIDataSource);
            Assert.Equal(InteractionTypes.FOSQ, read[0].InteractionType);
            Assert.Equal(5, (int)read[0].InteractionType2);
            Assert.Equal("N1", read[0].EntityId);
            Assert.True(Vic().Equals((ComplianceVICDT)read[1]));
            Assert.True(Vic90().Equals((ComplianceVIC90DT)read[2]));
            Assert.Null(((ComplianceVIC90DT)read[2]).Best30CompliantDays);
            Assert.True(PhoneIn().Equals((PhoneInComplianceDT)read[3]));
            var contact = (PatientContactDT)read[4];
            Assert.Equal(InteractionTypes.PatientContact, contact.InteractionType);
            Assert.Equal(new DateTime(2020, 3, 4), contact.ContactDate);
            Assert.Equal("R1", contact.ContactReasonExternalID);
            Assert.Equal(((PatientContactDT)interactions[4]).ContactTypeGUID, contact.ContactTypeGUID);
        }

        /// <summary>
        /// Base major 1.0 marks a record as coming from EncorePro18 and stores interactionType as
        /// the enum itself.
        /// </summary>
        [Fact]
        public void BaseOneZeroComesFromEncorePro18WithTheTypeStoredAsEnum()
        {
            // The layout nulls ediDataSource, interactionType2, contactDate and
            // contactReasonExternalID, and gives interactionType as an enum value.
            var info = Serial.Layout(Contact(), "schemaVersionMajor", 1, "ediDataSource", null, "interactionType2", null,
                "interactionType", InteractionTypes.PatientContact, "contactDate", null, "contactReasonExternalID", null);

            PatientContactDT read = Serial.Read<PatientContactDT>(info);

            Assert.Equal(EDIDataSourceType.EncorePro18, read.EDIDataSource);
            Assert.Equal(InteractionTypes.PatientContact, read.InteractionType);
            Assert.Equal("Mask", read.ContactReason);
            // A missing contact date reads as DateTime.MinValue and a missing external id as "".
            Assert.Equal(DateTime.MinValue, read.ContactDate);
            Assert.Equal(string.Empty, read.ContactReasonExternalID);
            // ContactTypeGUID is not among the layout pairs, yet it is expected to be Guid.Empty
            // after a 1.0 read.
            Assert.Equal(Guid.Empty, read.ContactTypeGUID);
        }

        /// <summary>
        /// Base major 3 layouts drop the section version keys. Each derived type must then fall
        /// back to the fields it had before those keys existed.
        /// </summary>
        [Fact]
        public void BaseThreeZeroCarriesOnlyTheOriginalFields()
        {
            ComplianceVICDT vic = Serial.Read<ComplianceVICDT>(Serial.Layout(Vic(), "schemaVersionMajor", 3,
                "vicSchemaVersionMajor", null, "vicSchemaVersionMinor", null));
            PhoneInComplianceDT phoneIn = Serial.Read<PhoneInComplianceDT>(Serial.Layout(PhoneIn(), "schemaVersionMajor", 3,
                "phInCompSchemaVersionMajor", null, "therapyHours30DayAverage", null));
            PatientContactDT contact = Serial.Read<PatientContactDT>(Serial.Layout(Contact(), "schemaVersionMajor", 3,
                "contactSchemaVersionMajor", null, "contactReasonExternalID", null));

            Assert.True(Vic().Equals(vic));
            Assert.Equal(300.5, phoneIn.TotalTherapyHours);
            // The phone-in average is nulled in the layout and SessionsMoreThan4HoursIn7Days is
            // not, yet both are expected as zero under base 3.
            Assert.Equal(0.0, phoneIn.TherapyHours30DayAverage);
            Assert.Equal(0, phoneIn.SessionsMoreThan4HoursIn7Days);
            Assert.Equal(new DateTime(2020, 3, 4), contact.ContactDate);
            Assert.Equal(string.Empty, contact.ContactReasonExternalID);
        }

        /// <summary>
        /// Section major 1 of phone-in compliance predates the averages, so only older fields such
        /// as Checksum come back.
        /// </summary>
        [Fact]
        public void PhoneInSectionOneHasNoAverages()
        {
            var info = Serial.Layout(PhoneIn(), "phInCompSchemaVersionMajor", 1, "therapyHours30DayAverage", null);

            PhoneInComplianceDT read = Serial.Read<PhoneInComplianceDT>(info);

            Assert.Equal(9, read.Checksum);
            Assert.Equal(0.0, read.TherapyHours30DayAverage);
            Assert.Equal(0, read.SessionsMoreThan4HoursIn7Days);
        }

        [Fact]
        public void UnknownVersionsAreRejected()
        {
            // A plain InteractionBaseDT gives "Invalid Schema Version" for base major 5. The
            // derived types use their own "Interaction Base" wording.
            Assert.Equal("Invalid Schema Version, 5.0", Serial.Rejected<InteractionBaseDT>(new InteractionBaseDT(), "schemaVersionMajor", 5));
            // ComplianceVICDT refuses base 1.0 but reads base 3 in the test above.
            // ComplianceVIC90DT refuses base 3.0. The accepted base range is therefore not the
            // same for every derived type.
            Assert.Equal("Invalid Interaction Base Schema Version, 1.0", Serial.Rejected<ComplianceVICDT>(Vic(), "schemaVersionMajor", 1, "interactionType", InteractionTypes.FOSQ));
            Assert.Equal("Invalid Interaction Base Schema Version, 3.0", Serial.Rejected<ComplianceVIC90DT>(Vic90(), "schemaVersionMajor", 3));
            // Only the start of each section message is fixed by these asserts, so its tail can
            // change without breaking them.
            Assert.StartsWith("Invalid Compliance Vic Version", Serial.Rejected<ComplianceVICDT>(Vic(), "vicSchemaVersionMajor", 2));
            Assert.StartsWith("Invalid Compliance Vic Version", Serial.Rejected<ComplianceVIC90DT>(Vic90(), "vic90SchemaVersionMajor", 2));
            Assert.StartsWith("Invalid Phone In Compliance Version", Serial.Rejected<PhoneInComplianceDT>(PhoneIn(), "phInCompSchemaVersionMajor", 3));
            Assert.StartsWith("Invalid Contact Version", Serial.Rejected<PatientContactDT>(Contact(), "contactSchemaVersionMajor", 2));
        }

        /// <summary>
        /// Equals ignores InteractionGUID and compares only the compliance values, so a new GUID
        /// still counts as equal.
        /// </summary>
        [Fact]
        public void ComplianceEqualsComparesOnlyTheComplianceFields()
        {
            ComplianceVICDT vic = Vic();
            vic.InteractionGUID = Guid.NewGuid();
            ComplianceVIC90DT vic90 = Vic90();
            vic90.InteractionGUID = Guid.NewGuid();
            PhoneInComplianceDT phoneIn = PhoneIn();
            phoneIn.InteractionGUID = Guid.NewGuid();

            Assert.True(Vic().Equals(vic));
            Assert.True(Vic90().Equals(vic90));
            Assert.True(PhoneIn().Equals(phoneIn));
            vic.Checkcode = "C2";
            // Moving Best30CompliantDays from null to 0 counts as a change, so Equals keeps null
            // and zero apart.
            vic90.Best30CompliantDays = 0;
            phoneIn.SessionsMoreThan4HoursIn30Days = 1;
            Assert.False(Vic().Equals(vic));
            Assert.False(Vic90().Equals(vic90));
            Assert.False(PhoneIn().Equals(phoneIn));
        }
    }
}
