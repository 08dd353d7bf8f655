/*
 * Checks the staff containers through the Serial helper: users with their Clinician and
 * ClinicalAssistant subtypes, the staff list items, and the physician records. Each group
 * round-trips a mixed array to check that subtypes and shared fields survive. Hand-built older
 * layouts pin the defaults filled in for keys those versions lack, and out-of-range versions must
 * be rejected with the exact message. The list item tests also set SerializationVersion on the
 * object itself, which changes what it writes.
 */
using System;
using System.Collections.Generic;
using Encore.EDI.DataContainers.Types.People;
using Xunit;

namespace Encore.EDI.DataContainers.Tests
{
    public class StaffTests
    {
        /// <summary>
        /// Generic over the User subtypes, so the same values can be checked across the whole
        /// hierarchy; OfficeGuid is new on every call and is never asserted.
        /// </summary>
        private static T Staff<T>() where T : User, new()
        {
            return new T
            {
                FirstName = "Ann",
                LastName = "Lee",
                OfficeGuid = Guid.NewGuid(),
                Active = true,
                UserRoles = new List<EncoreRoleType> { EncoreRoleType.ClinicalUser },
                ExternalID = "X1"
            };
        }

        #region Users

        [Fact]
        public void StaffUsersRoundTrip()
        {
            // Typed as User[], so the formatter must keep each subtype; IsType checks the exact
            // runtime type, not just that it can be assigned.
            var staff = new User[] { Staff<User>(), Staff<Clinician>(), Staff<ClinicalAssistant>() };

            User[] read = Serial.RoundTrip(staff);

            Assert.IsType<Clinician>(read[1]);
            Assert.IsType<ClinicalAssistant>(read[2]);
            foreach (User user in read)
            {
                Assert.Equal("Lee", user.LastName);
                Assert.Equal(EncoreRoleType.ClinicalUser, Assert.Single(user.UserRoles));
                Assert.Equal("X1", user.ExternalID);
            }
        }

        [Fact]
        public void UserTwoZeroHasNoExternalId()
        {
            // With minor 0 and externalID removed, ExternalID must read as an empty string, not
            // null.
            var info = Serial.Layout(Staff<User>(), "schemaVersionMinor", 0, "externalID", null);

            Assert.Equal(string.Empty, Serial.Read<User>(info).ExternalID);
        }

        [Fact]
        public void ClinicianOneZeroGetsTheClinicalUserRole()
        {
            var clinician = Staff<Clinician>();
            // Changing the role first ensures the ClinicalUser role in the result comes from the
            // reading constructor on a 1.0 layout without userRoles, not from the laid-out object.
            clinician.UserRoles = new List<EncoreRoleType> { EncoreRoleType.OfficeEncoreAdmin };
            var info = Serial.Layout(clinician, "schemaVersionMajor", 1, "schemaVersionMinor", 0,
                "userRoles", null, "externalID", null);

            Clinician read = Serial.Read<Clinician>(info);

            Assert.Equal("Ann", read.FirstName);
            Assert.Equal("Lee", read.LastName);
            Assert.Equal(EncoreRoleType.ClinicalUser, Assert.Single(read.UserRoles));
            Assert.Equal(string.Empty, read.ExternalID);
        }

        /// <summary>
        /// Both 3.0 and 2.2 are rejected, and the message repeats the major and minor as given.
        /// </summary>
        [Theory]
        [InlineData(3, 0)]
        [InlineData(2, 2)]
        public void UserRejectsUnknownVersions(int major, int minor)
        {
            Assert.Equal("Invalid Schema Version, " + major + "." + minor,
                Serial.Rejected<User>(Staff<User>(), "schemaVersionMajor", major, "schemaVersionMinor", minor));
        }

        #endregion

        #region Staff list items

        [Fact]
        public void StaffListItemsRoundTrip()
        {
            // Typed as the base list item, so the subtypes must survive; only the clinician item
            // sets Deleted.
            var items = new UserListItem[]
            {
                new UserListItem { DisplayName = "Lee, Ann", ExternalID = "X1" },
                new ClinicianListItem { DisplayName = "Lee, Ann", ExternalID = "X1", Deleted = true },
                new ClinicalAssistantListItem { DisplayName = "Lee, Ann", ExternalID = "X1" }
            };

            UserListItem[] read = Serial.RoundTrip(items);

            Assert.IsType<ClinicianListItem>(read[1]);
            Assert.IsType<ClinicalAssistantListItem>(read[2]);
            Assert.True(read[1].Deleted);
            Assert.All(read, item => Assert.Equal("Lee, Ann", item.DisplayName));
            Assert.All(read, item => Assert.Equal("X1", item.ExternalID));
        }

        [Fact]
        public void StaffListItemVersion1LayoutDropsExternalId()
        {
            // Version1 makes the round trip return ExternalID as an empty string while DisplayName
            // still survives.
            var item = new ClinicianListItem
            {
                DisplayName = "Lee, Ann",
                ExternalID = "X1",
                SerializationVersion = EncoreListItemSerializationVersion.Version1
            };

            UserListItem read = Serial.RoundTrip(item);

            Assert.Equal("Lee, Ann", read.DisplayName);
            Assert.Equal(string.Empty, read.ExternalID);
        }

        [Fact]
        public void StaffListItemOneTwoKeepsSharedFieldsOnly()
        {
            // Minor 2 keeps every written key, yet ExternalID reads as null, unlike the empty
            // string from the Version1 layout above.
            var info = Serial.Layout(new UserListItem { DisplayName = "Lee, Ann", ExternalID = "X1" },
                "schemaVersionMinor", 2);

            UserListItem read = Serial.Read<UserListItem>(info);

            Assert.Equal("Lee, Ann", read.DisplayName);
            Assert.Null(read.ExternalID);
        }

        [Fact]
        public void StaffListItemRejectsMajor2()
        {
            // Only the major key is replaced, so the 1 in the expected "2.1" is the minor the item
            // writes itself.
            Assert.Equal("Invalid Schema Version, 2.1", Serial.Rejected<ClinicianListItem>(new ClinicianListItem(), "schemaVersionMajor", 2));
        }

        #endregion

        #region Physicians

        [Fact]
        public void PhysiciansRoundTrip()
        {
            // The physician list item's EAGuid is new on each run, so it is compared with the
            // serialized element.
            var physicians = new object[]
            {
                new Physician { LastName = "Ray", SpecialtyID = 4, CompanyPhysicianExternalID = "P9" },
                new PhysicianListItem { DisplayName = "Ray, Jo", EAGuid = Guid.NewGuid() },
                new PhysicianListItem2 { DisplayName = "Ray, Jo", CompanyPhysicianExternalID = "P9" }
            };

            object[] read = Serial.RoundTrip(physicians);

            var physician = (Physician)read[0];
            Assert.Equal("Ray", physician.LastName);
            Assert.Equal(4, physician.SpecialtyID);
            Assert.Equal("P9", physician.CompanyPhysicianExternalID);
            Assert.Equal(((PhysicianListItem)physicians[1]).EAGuid, ((PhysicianListItem)read[1]).EAGuid);
            Assert.Equal("P9", ((PhysicianListItem2)read[2]).CompanyPhysicianExternalID);
        }

        [Fact]
        public void PhysicianListItem2WritesOneLayoutForEveryVersion()
        {
            // Unlike the staff list items, Version1 does not drop the external ID here:
            // CompanyPhysicianExternalID survives the round trip.
            var item = new PhysicianListItem2
            {
                CompanyPhysicianExternalID = "P9",
                SerializationVersion = EncoreListItemSerializationVersion.Version1
            };

            Assert.Equal("P9", Serial.RoundTrip(item).CompanyPhysicianExternalID);
        }

        /// <summary>
        /// Minor 0 lays out no specialtyID, which must read as 0; minor 1 keeps it at 4.
        /// companyPhysicianExternalID is removed in both cases and must read as an empty string.
        /// </summary>
        [Theory]
        [InlineData(0, 0)]
        [InlineData(1, 4)]
        public void PhysicianOneXReadsSpecialtyIdByMinor(int minor, int specialtyId)
        {
            var info = Serial.Layout(new Physician { LastName = "Ray", SpecialtyID = 4, CompanyPhysicianExternalID = "P9" },
                "schemaVersionMajor", 1, "schemaVersionMinor", minor,
                "specialtyID", minor == 1 ? (object)4 : null, "companyPhysicianExternalID", null);

            Physician read = Serial.Read<Physician>(info);

            Assert.Equal("Ray", read.LastName);
            Assert.Equal(specialtyId, read.SpecialtyID);
            Assert.Equal(string.Empty, read.CompanyPhysicianExternalID);
        }

        /// <summary>
        /// 1.2 and 3.0 are both out of range, and the message repeats the major and minor as given.
        /// </summary>
        [Theory]
        [InlineData(1, 2)]
        [InlineData(3, 0)]
        public void PhysicianRejectsUnknownVersions(int major, int minor)
        {
            Assert.Equal("Invalid Schema Version, " + major + "." + minor,
                Serial.Rejected<Physician>(new Physician(), "schemaVersionMajor", major, "schemaVersionMinor", minor));
        }

        #endregion
    }
}
