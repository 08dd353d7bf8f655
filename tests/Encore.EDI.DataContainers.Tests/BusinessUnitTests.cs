/*
 * Round-trips offices, sleep labs and insurance providers, together with their list-item forms,
 * through the shared Serial helper. The tests then check which fields survive each stored schema
 * version. Layout-based tests pass the helper a stored object plus key/value pairs such as a
 * version number or a field given as null, then read the result back. They expect fields absent
 * from an older layout to come back as empty strings, not null. The Rejected tests raise a version
 * number past what the reader accepts and compare the returned message, which spells the version
 * as "major.minor".
 */
using System;
using Encore.EDI.DataContainers.Types.BusinessUnits;
using Encore.EDI.DataContainers.Types.Insurance;
using Xunit;

namespace Encore.EDI.DataContainers.Tests
{
    public class BusinessUnitTests
    {
        #region Offices and sleep labs

        [Fact]
        public void OfficesAndSleepLabsRoundTrip()
        {
            // A mixed object array lets one round trip cover all five types. The results come back
            // in the same order, so each one is cast by its index.
            var units = new object[]
            {
                new Office { OfficeName = "North", OfficeType = OfficeType.SleepLab, TimeZone = TimeZones.SamoaStandardTime, ExternalID = "O1" },
                new OfficeListItem { Name = "North", TypeId = 2, ExternalID = "O1" },
                new SleepLab { SleepLabName = "Rest", TimeZone = TimeZones.SamoaStandardTime, CompanySleepLabExternalID = "S1" },
                new SleepLabListItem { Name = "Rest", EAGuid = Guid.NewGuid() },
                new SleepLabListItem2 { Name = "Rest", ExternalID = "S1" }
            };

            // Each entry below is compared field by field, since none of these types is checked
            // with Equals here.
            object[] read = Serial.RoundTrip(units);

            var office = (Office)read[0];
            Assert.Equal("North", office.OfficeName);
            Assert.Equal(OfficeType.SleepLab, office.OfficeType);
            Assert.Equal(TimeZones.SamoaStandardTime, office.TimeZone);
            Assert.Equal("O1", office.ExternalID);
            Assert.Equal("O1", ((OfficeListItem)read[1]).ExternalID);
            // TypeId is a plain int on the list item, unlike the OfficeType enum on Office, and
            // must come back as 2.
            Assert.Equal(2, ((OfficeListItem)read[1]).TypeId);
            Assert.Equal("S1", ((SleepLab)read[2]).CompanySleepLabExternalID);
            // The GUID is random on each run, so it is compared with the original object rather
            // than a literal value.
            Assert.Equal(((SleepLabListItem)units[3]).EAGuid, ((SleepLabListItem)read[3]).EAGuid);
            Assert.Equal("S1", ((SleepLabListItem2)read[4]).ExternalID);
        }

        /// <summary>
        /// Models an Office stored as version 1.0, which has no externalID entry.
        /// </summary>
        [Fact]
        public void OfficeOneZeroHasNoExternalId()
        {
            // The pairs set schemaVersionMinor to 0 and externalID to null.
            var info = Serial.Layout(new Office { OfficeName = "North", ExternalID = "O1" },
                "schemaVersionMinor", 0, "externalID", null);

            Office read = Serial.Read<Office>(info);

            Assert.Equal("North", read.OfficeName);
            // A 1.0 read must still give a non-null ExternalID: the expected value is the empty
            // string.
            Assert.Equal(string.Empty, read.ExternalID);
        }

        [Fact]
        public void OfficeListItemVersion1LayoutDropsExternalId()
        {
            // With SerializationVersion set to Version1, the list item is written in the older
            // layout, which has no room for ExternalID.
            var item = new OfficeListItem
            {
                Name = "North",
                ExternalID = "O1",
                SerializationVersion = EncoreListItemSerializationVersion.Version1
            };

            OfficeListItem read = Serial.RoundTrip(item);

            Assert.Equal("North", read.Name);
            // ExternalID was "O1" before writing but comes back empty, because the Version1 layout
            // dropped it.
            Assert.Equal(string.Empty, read.ExternalID);
        }

        [Fact]
        public void SleepLabListItem2WritesOneLayoutForEveryVersion()
        {
            // Unlike OfficeListItem, this type keeps ExternalID even when Version1 is requested,
            // so the chosen version does not change what it writes.
            var item = new SleepLabListItem2 { ExternalID = "S1", SerializationVersion = EncoreListItemSerializationVersion.Version1 };

            Assert.Equal("S1", Serial.RoundTrip(item).ExternalID);
        }

        /// <summary>
        /// The expected messages show each type's current version. Raising only the Office minor to
        /// 2 gives "1.2", so Office is major 1. Raising only its major gives "2.1", so its stored
        /// minor is 1. SleepLab and both sleep-lab list items report ".0", so their minor is 0.
        /// </summary>
        [Fact]
        public void OfficesAndSleepLabsRejectUnknownVersions()
        {
            Assert.Equal("Invalid Schema Version, 1.2", Serial.Rejected<Office>(new Office(), "schemaVersionMinor", 2));
            Assert.Equal("Invalid Schema Version, 2.1", Serial.Rejected<Office>(new Office(), "schemaVersionMajor", 2));
            Assert.Equal("Invalid Schema Version, 1.2", Serial.Rejected<OfficeListItem>(new OfficeListItem(), "schemaVersionMinor", 2));
            Assert.Equal("Invalid Schema Version, 2.1", Serial.Rejected<OfficeListItem>(new OfficeListItem(), "schemaVersionMajor", 2));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<SleepLab>(new SleepLab(), "schemaVersionMajor", 2));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<SleepLabListItem>(new SleepLabListItem(), "schemaVersionMajor", 2));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<SleepLabListItem2>(new SleepLabListItem2(), "schemaVersionMajor", 2));
        }

        #endregion

        #region Insurance providers

        [Fact]
        public void InsuranceProvidersRoundTrip()
        {
            // InsuranceProviderListItem2 is written with Version1 here, yet ExternalID is still
            // expected back. This matches the behaviour of SleepLabListItem2.
            var providers = new object[]
            {
                new InsuranceProvider { Name = "Blue", PlanName = "Gold", ExternalID = "I1", Active = true },
                new InsuranceProviderListItem { Name = "Blue", EAGuid = Guid.NewGuid() },
                new InsuranceProviderListItem2 { Name = "Blue", ExternalID = "I1", SerializationVersion = EncoreListItemSerializationVersion.Version1 }
            };

            object[] read = Serial.RoundTrip(providers);

            var provider = (InsuranceProvider)read[0];
            Assert.Equal("Blue", provider.Name);
            Assert.Equal("Gold", provider.PlanName);
            Assert.Equal("I1", provider.ExternalID);
            Assert.True(provider.Active);
            // EAGuid is compared with the source object because it comes from Guid.NewGuid on each
            // run.
            Assert.Equal(((InsuranceProviderListItem)providers[1]).EAGuid, ((InsuranceProviderListItem)read[1]).EAGuid);
            Assert.Equal("I1", ((InsuranceProviderListItem2)read[2]).ExternalID);
        }

        /// <summary>
        /// Major 1 has no planName entry and is expected to read back "" for PlanName. Major 2
        /// keeps "Gold". Neither major has an externalID entry.
        /// </summary>
        [Theory]
        [InlineData(1, "")]
        [InlineData(2, "Gold")]
        public void InsuranceProviderOlderMajorsFillLaterFieldsWithEmpty(int major, string planName)
        {
            // The planName value is null only when major is 1, so the same call builds both the
            // 1.x and the 2.x layout.
            var info = Serial.Layout(new InsuranceProvider { Name = "Blue", PlanName = "Gold", ExternalID = "I1" },
                "schemaVersionMajor", major, "externalID", null, "planName", major == 2 ? "Gold" : null);

            InsuranceProvider read = Serial.Read<InsuranceProvider>(info);

            Assert.Equal("Blue", read.Name);
            Assert.Equal(planName, read.PlanName);
            // ExternalID is empty for both majors because externalID is given as null in both
            // layouts.
            Assert.Equal(string.Empty, read.ExternalID);
        }

        [Fact]
        public void InsuranceProvidersRejectUnknownMajors()
        {
            // InsuranceProvider reports major 4 as unknown, while the theory above reads majors 1
            // and 2. The two list items already reject major 2.
            Assert.Equal("Invalid Schema Version, 4.0", Serial.Rejected<InsuranceProvider>(new InsuranceProvider(), "schemaVersionMajor", 4));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<InsuranceProviderListItem>(new InsuranceProviderListItem(), "schemaVersionMajor", 2));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<InsuranceProviderListItem2>(new InsuranceProviderListItem2(), "schemaVersionMajor", 2));
        }

        #endregion
    }
}
