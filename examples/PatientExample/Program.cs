/*
 * Builds one patient holding a compliance download with two device sessions and a CPAP
 * prescription with one pressure setting. It writes that object graph into a MemoryStream with
 * BinaryFormatter and reads it back as a new PatientDT. It then walks the copy's interactions and
 * uses "as" tests to pick what to print for each kind. For the data below it prints the name, both
 * interaction types, "Session 1: 2 channels", "Session 2: 1 channels" and "CPAP Pressure = 10.5
 * (System.Double)".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Encore.EDI.DataContainers;
using Encore.EDI.DataContainers.Types.Interaction;
using Encore.EDI.DataContainers.Types.People;
using Zentevik.Obtedex.TherapyDataContainers.PTD.Periodic;

namespace PatientExample
{
    /// <summary>
    /// Writes a patient with a therapy download and a device prescription through BinaryFormatter,
    /// reads it back and prints what came back.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            // Every object in this graph, down to each Channel, is written by BinaryFormatter, so
            // each type reached from PatientDT must be serializable or Serialize throws.
            var patient = new PatientDT
            {
                FirstName = "Sam",
                LastName = "Cole",
                Interactions = new List<InteractionBaseDT>
                {
                    new DownloadDT
                    {
                        // Channels maps a device session number to that session's channel list.
                        // Session 1 holds two channels and session 2 holds one, which gives the
                        // two different counts printed later.
                        InteractionType = InteractionTypes.ComplianceTherapyDownload,
                        Channels = new Dictionary<uint, List<Channel>>
                        {
                            { 1, new List<Channel> { new Channel(), new Channel() } },
                            { 2, new List<Channel> { new Channel() } }
                        }
                    },
                    new DevicePrescription3DT
                    {
                        InteractionType = InteractionTypes.DevicePrescription,
                        Settings = new List<PrescriptionSettingsDataDT>
                        {
                            new PrescriptionSettingsDataDT
                            {
                                // ValueType records the runtime type of SettingValue. The printed
                                // line shows it as "System.Double".
                                UnitMode = "CPAP",
                                DeviceSettings = new List<DeviceSettingsData3DT>
                                {
                                    new DeviceSettingsData3DT { SettingCode = "Pressure", ValueType = typeof(double), SettingValue = 10.5 }
                                }
                            }
                        }
                    }
                }
            };

            // Declared outside the using block so the deserialized copy stays usable after the
            // stream is disposed.
            PatientDT read;
            using (var stream = new MemoryStream())
            {
                var formatter = new BinaryFormatter();
                formatter.Serialize(stream, patient);
                // Serialize leaves the position at the end of the written bytes. Without this
                // rewind, Deserialize would find no data and throw.
                stream.Position = 0;
                read = (PatientDT)formatter.Deserialize(stream);
            }

            Console.WriteLine("Patient: " + read.FirstName + " " + read.LastName);
            // Only the deserialized copy is printed, so the output shows what survived the round
            // trip rather than the original objects.
            foreach (InteractionBaseDT interaction in read.Interactions)
            {
                Console.WriteLine("Interaction: " + interaction.InteractionType);

                // An interaction matches at most one of the two casts below; any other interaction
                // type prints only its type line.
                var download = interaction as DownloadDT;
                if (download != null)
                {
                    foreach (KeyValuePair<uint, List<Channel>> session in download.Channels)
                    {
                        // Count is the length of that session's channel list, so this loop prints
                        // "Session 1: 2 channels" and then "Session 2: 1 channels".
                        Console.WriteLine("  Session " + session.Key + ": " + session.Value.Count + " channels");
                    }
                }

                var prescription = interaction as DevicePrescription3DT;
                if (prescription != null)
                {
                    // Indexes the first settings group and its first device setting without
                    // checking; an empty list here would throw ArgumentOutOfRangeException.
                    DeviceSettingsData3DT setting = prescription.Settings[0].DeviceSettings[0];
                    // SettingValue is boxed as object, so the concatenation calls its ToString.
                    // Under the current culture 10.5 may print with a comma as the decimal
                    // separator.
                    Console.WriteLine("  " + prescription.Settings[0].UnitMode + " " + setting.SettingCode + " = " +
                                      setting.SettingValue + " (" + setting.ValueType + ")");
                }
            }
        }
    }
}
