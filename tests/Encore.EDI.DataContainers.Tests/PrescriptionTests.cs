/*
 * Checks the prescription and accessory containers through the Serial helper. Each builder returns
 * a new container holding one nested setting or history. One test serializes all four through
 * BinaryFormatter together, while the version tests rebuild the layout a container writes, with
 * keys replaced or dropped, and call its reading constructor directly. Rejection tests expect an
 * EncoreException naming the bad version, and the equality tests pin which fields each Equals
 * compares and which it skips. Since every builder call makes a new object, comparing a builder
 * result with a read-back copy tests value equality, not reference identity.
 */
using System;
using System.Collections.Generic;
using Encore.DataContainers.Prescription;
using Encore.EDI.DataContainers.Types.Interaction;
using Xunit;
using Zentevik.Obtedex.TherapyDataContainers;

namespace Encore.EDI.DataContainers.Tests
{
    public class PrescriptionTests
    {
        /// <summary>
        /// Holds one ramp-shape setting whose value is the string "2", so the round trip checks
        /// enum fields and a text setting value separately.
        /// </summary>
        private static DevicePrescriptionDT Prescription()
        {
            return new DevicePrescriptionDT
            {
                DeviceType = DeviceTypes.REMstarPro,
                UnitMode = UnitModes.BiLevel,
                SerialNumber = "P1",
                Settings = new List<DeviceSettingsDataDT> { new DeviceSettingsDataDT { DeviceSettingDefinition = DeviceSettingsTypes.CPAP_RampShape, Value = "2" } }
            };
        }

        /// <summary>
        /// The history's PrescriptionId matches PrescriptionID, and the setting value is the double
        /// 10.5, which the round-trip test later checks is still a double after reading.
        /// </summary>
        private static DevicePrescription2DT Prescription2()
        {
            return new DevicePrescription2DT
            {
                DeviceID = 7,
                UnitMode = UnitModes.CPAP,
                PrescriptionID = 11,
                PrescriptionHistories = new List<PrescriptionHistoryDT> { new PrescriptionHistoryDT { PrescriptionType = (Encore.DataContainers.PrescriptionTypes)2, PrescriptionId = 11 } },
                Settings = new List<DeviceSettingsData2DT> { new DeviceSettingsData2DT { PrescriptionSettingsDefinitionId = (DeviceSettingType)3, SettingValue = 10.5, SettingType = (ValueFormatTypes)1 } }
            };
        }

        /// <summary>
        /// Settings here nest one level deeper than in the other generations: a ranked group holds
        /// device settings that each carry their own ValueType alongside the value.
        /// </summary>
        private static DevicePrescription3DT Prescription3()
        {
            return new DevicePrescription3DT
            {
                DeviceCode = "DS500",
                PrescriptionID = 12,
                CircuitType = "22mm",
                PrescriptionState = (PrescriptionState)2,
                Settings = new List<PrescriptionSettingsDataDT>
                {
                    new PrescriptionSettingsDataDT
                    {
                        // PrescriptionEqualsLeavesOutTheLists expects a group with only this Rank
                        // and UnitMode, and no DeviceSettings, to equal this group.
                        Rank = 1,
                        UnitMode = "CPAP",
                        DeviceSettings = new List<DeviceSettingsData3DT> { new DeviceSettingsData3DT { SettingCode = "P", ValueType = typeof(double), SettingValue = 10.5 } }
                    }
                }
            };
        }

        /// <summary>
        /// Guid.NewGuid makes every call differ, so the round-trip test compares the GUID with the
        /// element it serialized rather than with a new Accessory().
        /// </summary>
        private static AccessoryPrescriptionDT Accessory()
        {
            return new AccessoryPrescriptionDT
            {
                Description = "Mask",
                EquipmentType = EquipmentType.Mask,
                EquipmentType2 = (Encore.DataContainers.EquipmentType)3,
                EquipmentGUID = Guid.NewGuid()
            };
        }

        [Fact]
        public void PrescriptionsRoundTrip()
        {
            // All four share the InteractionBaseDT array type, so the formatter must keep each
            // runtime type for the casts below to succeed.
            var prescriptions = new InteractionBaseDT[] { Prescription(), Prescription2(), Prescription3(), Accessory() };

            InteractionBaseDT[] read = Serial.RoundTrip(prescriptions);

            var first = (DevicePrescriptionDT)read[0];
            Assert.Equal(DeviceTypes.REMstarPro, first.DeviceType);
            Assert.Equal(UnitModes.BiLevel, first.UnitMode);
            Assert.Equal(DeviceSettingsTypes.CPAP_RampShape, first.Settings[0].DeviceSettingDefinition);
            Assert.Equal("2", first.Settings[0].Value);
            var second = (DevicePrescription2DT)read[1];
            // Equals on this container ignores Settings and PrescriptionHistories, as a later test
            // shows, so the first history and setting are compared on their own on the next lines.
            Assert.True(Prescription2().Equals(second));
            Assert.True(Prescription2().PrescriptionHistories[0].Equals(second.PrescriptionHistories[0]));
            Assert.True(Prescription2().Settings[0].Equals(second.Settings[0]));
            // SettingValue accepts both numbers and strings, so this checks that 10.5 comes back
            // as a double and not as its text.
            Assert.IsType<double>(second.Settings[0].SettingValue);
            var third = (DevicePrescription3DT)read[2];
            Assert.True(Prescription3().Equals(third));
            // The state has no named value in the builder, so it is checked by its number,
            // matching the cast there.
            Assert.Equal(2, (int)third.PrescriptionState);
            Assert.True(Prescription3().Settings[0].Equals(third.Settings[0]));
            DeviceSettingsData3DT setting = third.Settings[0].DeviceSettings[0];
            Assert.Equal(typeof(double), setting.ValueType);
            Assert.Equal(10.5, setting.SettingValue);
            var accessory = (AccessoryPrescriptionDT)read[3];
            Assert.Equal(EquipmentType.Mask, accessory.EquipmentType);
            // EquipmentType2 is a separate enum from EquipmentType and is checked by the number 3
            // set in the builder.
            Assert.Equal(3, (int)accessory.EquipmentType2);
            Assert.Equal(((AccessoryPrescriptionDT)prescriptions[3]).EquipmentGUID, accessory.EquipmentGUID);
        }

        [Fact]
        public void OlderBaseVersionsHaveNoPrescriptionSection()
        {
            // Layout keeps every key the container writes but sets schemaVersionMajor to 3 and
            // removes presSchemaVersionMajor. The read must still succeed, so at base major 3 the
            // prescription section version is not required.
            DevicePrescriptionDT first = Serial.Read<DevicePrescriptionDT>(Serial.Layout(Prescription(), "schemaVersionMajor", 3, "presSchemaVersionMajor", null));
            DevicePrescription2DT second = Serial.Read<DevicePrescription2DT>(Serial.Layout(Prescription2(), "schemaVersionMajor", 3, "presSchemaVersionMajor", null));
            // The third-generation layout keeps its presSchemaVersionMajor key and only lowers the
            // base major to 3.
            DevicePrescription3DT third = Serial.Read<DevicePrescription3DT>(Serial.Layout(Prescription3(), "schemaVersionMajor", 3));

            Assert.Equal(DeviceTypes.REMstarPro, first.DeviceType);
            Assert.True(Prescription2().Equals(second));
            Assert.Equal("DS500", third.DeviceCode);
        }

        [Fact]
        public void PrescriptionMinorZeroHasNoPrescriptionId()
        {
            // With prescriptionID removed and the section minor at 0, PrescriptionID must default
            // to 0 rather than fail on the absent key, while DeviceCode still reads.
            DevicePrescription3DT third = Serial.Read<DevicePrescription3DT>(Serial.Layout(Prescription3(), "presSchemaVersionMinor", 0, "prescriptionID", null));

            Assert.Equal(0, third.PrescriptionID);
            Assert.Equal("DS500", third.DeviceCode);
        }

        [Fact]
        public void AccessoryOlderBaseVersionsHaveNoEquipmentGuid()
        {
            // Base major 1 also replaces interactionType and equipmentType with the enum values
            // themselves and removes equipmentType2 and equipmentGUID. The read must leave
            // EquipmentType2 at 0 and EquipmentGUID at Guid.Empty.
            AccessoryPrescriptionDT one = Serial.Read<AccessoryPrescriptionDT>(Serial.Layout(Accessory(), "schemaVersionMajor", 1,
                "interactionType", InteractionTypes.MaskPrescription, "equipmentType", EquipmentType.Mask,
                "equipmentType2", null, "equipmentGUID", null));
            // At base major 3 only equipmentGUID is removed, so EquipmentType2 still reads as 3
            // while the GUID defaults to empty.
            AccessoryPrescriptionDT three = Serial.Read<AccessoryPrescriptionDT>(Serial.Layout(Accessory(), "schemaVersionMajor", 3,
                "equipmentGUID", null));

            Assert.Equal(EquipmentType.Mask, one.EquipmentType);
            Assert.Equal(0, (int)one.EquipmentType2);
            Assert.Equal(Guid.Empty, one.EquipmentGUID);
            Assert.Equal("Mask", three.Description);
            Assert.Equal(3, (int)three.EquipmentType2);
            Assert.Equal(Guid.Empty, three.EquipmentGUID);
        }

        [Fact]
        public void UnknownVersionsAreRejected()
        {
            // Each case puts one version key out of range and returns the message, which
            // Serial.Rejected requires to come from an EncoreException. Messages of the form
            // "Invalid Schema Version, major.minor" are compared in full; the section-specific
            // ones are matched only by prefix.
            Assert.Equal("Invalid Schema Version, 1.0", Serial.Rejected<DevicePrescription2DT>(Prescription2(), "schemaVersionMajor", 1, "interactionType", InteractionTypes.DevicePrescription));
            Assert.StartsWith("Invalid Prescription Major", Serial.Rejected<DevicePrescriptionDT>(Prescription(), "presSchemaVersionMajor", 2));
            Assert.StartsWith("Invalid Prescription Major", Serial.Rejected<DevicePrescription2DT>(Prescription2(), "presSchemaVersionMajor", 2));
            Assert.StartsWith("Invalid Prescription Major", Serial.Rejected<DevicePrescription3DT>(Prescription3(), "presSchemaVersionMajor", 2));
            Assert.StartsWith("Invalid Accessory Version Major", Serial.Rejected<AccessoryPrescriptionDT>(Accessory(), "accessorySchemaVersionMajor", 2));
            // The nested setting, group and history containers each check their own
            // schemaVersionMajor, apart from the prescription that holds them.
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<DeviceSettingsDataDT>(new DeviceSettingsDataDT(), "schemaVersionMajor", 2));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<DeviceSettingsData2DT>(new DeviceSettingsData2DT(), "schemaVersionMajor", 2));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<DeviceSettingsData3DT>(new DeviceSettingsData3DT(), "schemaVersionMajor", 2));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<PrescriptionSettingsDataDT>(new PrescriptionSettingsDataDT(), "schemaVersionMajor", 2));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<PrescriptionHistoryDT>(new PrescriptionHistoryDT(), "schemaVersionMajor", 2));
        }

        [Fact]
        public void PrescriptionEqualsLeavesOutTheLists()
        {
            // Nulling both lists must keep the copy equal to a fresh builder result, which shows
            // Equals skips the lists. Changing Comments afterwards must then break equality, so
            // the scalar fields are still compared.
            DevicePrescription2DT second = Prescription2();
            second.Settings = null;
            second.PrescriptionHistories = null;
            DevicePrescription3DT third = Prescription3();
            third.Settings = null;
            // A group without DeviceSettings stays equal to the builder's group only until its
            // UnitModeAttribute is changed below.
            var rank = new PrescriptionSettingsDataDT { Rank = 1, UnitMode = "CPAP" };

            Assert.True(Prescription2().Equals(second));
            Assert.True(Prescription3().Equals(third));
            Assert.True(Prescription3().Settings[0].Equals(rank));
            second.Comments = "x";
            third.CircuitType = "15mm";
            rank.UnitModeAttribute = "x";
            Assert.False(Prescription2().Equals(second));
            Assert.False(Prescription3().Equals(third));
            Assert.False(Prescription3().Settings[0].Equals(rank));
        }

        [Fact]
        public void SettingEqualsComparesValuesByText()
        {
            // SettingValue takes any object. The checks below show Equals treats int 5 and string
            // "5" as equal, while PrescriptionId, SettingCode and ValueType must match as they
            // are.
            var two = new DeviceSettingsData2DT { SettingValue = 5 };
            var three = new DeviceSettingsData3DT { SettingCode = "P", ValueType = typeof(int), SettingValue = 5 };

            Assert.True(two.Equals(new DeviceSettingsData2DT { SettingValue = "5" }));
            Assert.False(two.Equals(new DeviceSettingsData2DT { SettingValue = "5", PrescriptionId = 1 }));
            Assert.True(three.Equals(new DeviceSettingsData3DT { SettingCode = "P", ValueType = typeof(int), SettingValue = "5" }));
            Assert.False(three.Equals(new DeviceSettingsData3DT { SettingCode = "P", ValueType = typeof(string), SettingValue = 5 }));
            // Two empty settings, both with null values, compare equal, but a set value against a
            // null one does not.
            Assert.True(new DeviceSettingsData2DT().Equals(new DeviceSettingsData2DT()));
            Assert.False(two.Equals(new DeviceSettingsData2DT()));
            Assert.True(new DeviceSettingsData3DT().Equals(new DeviceSettingsData3DT()));
            Assert.False(three.Equals(new DeviceSettingsData3DT { SettingCode = "P", ValueType = typeof(int) }));
        }

        [Fact]
        public void PrescriptionHistoryEqualsComparesAllThreeFields()
        {
            // Each false case below differs from this history in one field only: PrescriptionId,
            // ActionDate (left at default(DateTime)) or PrescriptionType.
            var history = new PrescriptionHistoryDT { PrescriptionId = 11, ActionDate = new DateTime(2020, 1, 2) };

            Assert.True(history.Equals(new PrescriptionHistoryDT { PrescriptionId = 11, ActionDate = new DateTime(2020, 1, 2) }));
            Assert.False(history.Equals(new PrescriptionHistoryDT { PrescriptionId = 12, ActionDate = new DateTime(2020, 1, 2) }));
            Assert.False(history.Equals(new PrescriptionHistoryDT { PrescriptionId = 11 }));
            Assert.False(history.Equals(new PrescriptionHistoryDT { PrescriptionId = 11, ActionDate = new DateTime(2020, 1, 2), PrescriptionType = (Encore.DataContainers.PrescriptionTypes)1 }));
        }
    }
}
