/*
 * Round-trips three device-data records and checks that DeviceStatusDT can be read from a stored
 * AutoIQTrialStatusDT layout. In that case the auto-check fields land on the CPAP check fields,
 * and capabilities the source does not carry come back false. The version key for these types is
 * "svma" rather than "schemaVersionMajor".
 */
using System;
using Encore.EDI.DataContainers.Types.DeviceData;
using Xunit;

namespace Encore.EDI.DataContainers.Tests
{
    public class DeviceDataTests
    {
        [Fact]
        public void DeviceDataRoundTrips()
        {
            // TotalAutoTrialDays of 400 is checked exactly after the round trip, along with the
            // two capability flags.
            var records = new object[]
            {
                new DeviceStatusDT { SerialNumber = "P1", TotalAutoTrialDays = 400, GPAPCapable = true, SuperComplianceCapable = true },
                new AutoIQTrialStatusDT { SerialNumber = "P2", AutoTrialRxDaysIssued = 30, IsInAutoCheckMode = true },
                new DownloadPrescriptionLinkDT { DownloadGUID = Guid.NewGuid(), PrescriptionGUID = Guid.NewGuid() }
            };

            object[] read = Serial.RoundTrip(records);

            var status = (DeviceStatusDT)read[0];
            Assert.Equal("P1", status.SerialNumber);
            Assert.Equal(400, status.TotalAutoTrialDays);
            Assert.True(status.GPAPCapable && status.SuperComplianceCapable);
            var trial = (AutoIQTrialStatusDT)read[1];
            Assert.Equal(30, trial.AutoTrialRxDaysIssued);
            Assert.True(trial.IsInAutoCheckMode);
            var link = (DownloadPrescriptionLinkDT)read[2];
            // Both link GUIDs are random, so they are compared with the source record rather than
            // literals.
            Assert.Equal(((DownloadPrescriptionLinkDT)records[2]).DownloadGUID, link.DownloadGUID);
            Assert.Equal(((DownloadPrescriptionLinkDT)records[2]).PrescriptionGUID, link.PrescriptionGUID);
        }

        /// <summary>
        /// Test name marks this as a version 1.0 source record.
        /// </summary>
        [Fact]
        public void DeviceStatusReadsAutoIQTrialStatusOneZero()
        {
            // Two AutoIQTrialStatusDT layouts are built so each flag is seen both true and false.
            // The first record is in check mode but not capable; the second is capable but not in
            // check mode.
            var info = Serial.Layout(new AutoIQTrialStatusDT { SerialNumber = "P2", IsInAutoCheckMode = true, AutoCheckCapable = false });
            var capable = Serial.Layout(new AutoIQTrialStatusDT { SerialNumber = "P3", AutoCheckCapable = true });

            // These are read as DeviceStatusDT even though the layout came from
            // AutoIQTrialStatusDT.
            DeviceStatusDT read = Serial.Read<DeviceStatusDT>(info);
            DeviceStatusDT readCapable = Serial.Read<DeviceStatusDT>(capable);

            Assert.Equal("P2", read.SerialNumber);
            // IsInAutoCheckMode from the source shows up as IsInCPAPCheckMode, and
            // AutoCheckCapable shows up as CPAPCheckCapable.
            Assert.True(read.IsInCPAPCheckMode);
            Assert.False(read.CPAPCheckCapable);
            Assert.False(readCapable.IsInCPAPCheckMode);
            Assert.True(readCapable.CPAPCheckCapable);
            // The source record has no GPAP, auto-mode or super-compliance data, so all three
            // flags must read false.
            Assert.False(read.GPAPCapable || read.AutoModeCapable || read.SuperComplianceCapable);
        }

        [Fact]
        public void DeviceDataRejectsUnknownMajors()
        {
            // DeviceStatusDT rejects major 3, while the other two types already reject major 2.
            Assert.Equal("Invalid Schema Version, 3.0", Serial.Rejected<DeviceStatusDT>(new DeviceStatusDT(), "svma", 3));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<AutoIQTrialStatusDT>(new AutoIQTrialStatusDT(), "svma", 2));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<DownloadPrescriptionLinkDT>(new DownloadPrescriptionLinkDT(), "svma", 2));
        }
    }
}
