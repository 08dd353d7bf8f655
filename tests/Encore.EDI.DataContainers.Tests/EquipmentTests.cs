/*
 * Round-trips the equipment containers and checks that an Equipment stored as version 1.0 still
 * reads its enum type and description. The GUID and external id it lacks come back empty. It also
 * checks version rejection and the byte-by-byte Equals of PrivateLabelDeviceDT.
 */
using System;
using Encore.EDI.DataContainers.Types.Prescription;
using Xunit;

namespace Encore.EDI.DataContainers.Tests
{
    public class EquipmentTests
    {
        [Fact]
        public void EquipmentRoundTrips()
        {
            var equipment = new object[]
            {
                new Equipment { EquipmentType = EquipmentType.Humidifier, Description = "H5", ExternalID = "E1", EquipmentGUID = Guid.NewGuid() },
                new EquipmentListItem { EquipmentTypeId = 2, Tag = "t", Deleted = true },
                new EquipmentListItem2 { EquipmentTypeId = 2, ExternalID = "E1", EquipmentGUID = Guid.NewGuid(), SerializationVersion = EncoreListItemSerializationVersion.Version1 },
                new PrivateLabelDeviceDT { DeviceCode = "PL", DeviceFile = new byte[] { 1, 2, 3 } }
            };

            object[] read = Serial.RoundTrip(equipment);

            var item = (Equipment)read[0];
            Assert.Equal(EquipmentType.Humidifier, item.EquipmentType);
            Assert.Equal("H5", item.Description);
            Assert.Equal(((Equipment)equipment[0]).EquipmentGUID, item.EquipmentGUID);
            Assert.Equal("t", ((EquipmentListItem)read[1]).Tag);
            Assert.True(((EquipmentListItem)read[1]).Deleted);
            Assert.Equal(((EquipmentListItem2)equipment[2]).EquipmentGUID, ((EquipmentListItem2)read[2]).EquipmentGUID);
            // Compared with Equals because DeviceFile is a byte array, and Assert.Equal on the
            // objects would not look inside it.
            Assert.True(((PrivateLabelDeviceDT)equipment[3]).Equals((PrivateLabelDeviceDT)read[3]));
        }

        [Fact]
        public void EquipmentOneZeroStoresTheTypeAsEnumWithoutIds()
        {
            // Major 1 with externalID and equipmentGUID given as null models a record from before
            // those fields existed.
            var info = Serial.Layout(new Equipment { EquipmentType = EquipmentType.Mask, Description = "M1", ExternalID = "E1", EquipmentGUID = Guid.NewGuid() },
                "schemaVersionMajor", 1, "externalID", null, "equipmentGUID", null);

            Equipment read = Serial.Read<Equipment>(info);

            Assert.Equal(EquipmentType.Mask, read.EquipmentType);
            Assert.Equal("M1", read.Description);
            // The missing ids read as string.Empty and Guid.Empty, not null, so callers can
            // compare them directly.
            Assert.Equal(string.Empty, read.ExternalID);
            Assert.Equal(Guid.Empty, read.EquipmentGUID);
        }

        [Fact]
        public void EquipmentRejectsUnknownMajors()
        {
            // Equipment reports major 3 as unknown; the three other types already reject major 2.
            Assert.Equal("Invalid Schema Version, 3.0", Serial.Rejected<Equipment>(new Equipment(), "schemaVersionMajor", 3));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<EquipmentListItem>(new EquipmentListItem(), "schemaVersionMajor", 2));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<EquipmentListItem2>(new EquipmentListItem2(), "schemaVersionMajor", 2));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<PrivateLabelDeviceDT>(new PrivateLabelDeviceDT(), "schemaVersionMajor", 2));
        }

        [Fact]
        public void PrivateLabelDeviceEqualsComparesCodeAndEveryByte()
        {
            // Each false case changes exactly one thing: the code, one byte, or the array length.
            // {1, 2} differs from {1, 2, 3} only by length, so the length is part of the
            // comparison.
            var device = new PrivateLabelDeviceDT { DeviceCode = "PL", DeviceFile = new byte[] { 1, 2, 3 } };

            Assert.True(device.Equals(new PrivateLabelDeviceDT { DeviceCode = "PL", DeviceFile = new byte[] { 1, 2, 3 } }));
            Assert.False(device.Equals(new PrivateLabelDeviceDT { DeviceCode = "PX", DeviceFile = new byte[] { 1, 2, 3 } }));
            Assert.False(device.Equals(new PrivateLabelDeviceDT { DeviceCode = "PL", DeviceFile = new byte[] { 1, 2, 4 } }));
            Assert.False(device.Equals(new PrivateLabelDeviceDT { DeviceCode = "PL", DeviceFile = new byte[] { 1, 2 } }));
        }
    }
}
