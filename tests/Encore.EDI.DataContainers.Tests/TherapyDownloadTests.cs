/*
 * Tests how therapy download containers are written and read back. Some tests round-trip a full
 * container through Serial, others read hand-built field layouts for earlier minor versions, and
 * others expect set rejection messages for unreadable wave forms or unknown schema versions. Most
 * tests share the Download fixture.
 */
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using Encore.EDI.DataContainers.Types.Interaction;
using Xunit;
using Zentevik.Obtedex.TherapyDataContainers.PTD.Periodic;
using Zentevik.Obtedex.TherapyDataContainers.Serialization;

namespace Encore.EDI.DataContainers.Tests
{
    public class TherapyDownloadTests
    {
        /// <summary>
        /// Session 7 gets two channels and session 9 gets one, so the counts read back show whether
        /// channels kept their session grouping.
        /// </summary>
        private static DownloadDT Download()
        {
            return new DownloadDT
            {
                DeviceSerial = "P1234",
                DownloadInteractionID = 5,
                Channels = new Dictionary<uint, List<Channel>>
                {
                    { 7, new List<Channel> { new Channel(), new Channel() } },
                    { 9, new List<Channel> { new Channel() } }
                }
            };
        }

        [Fact]
        public void ChannelsComeBackGroupedBySession()
        {
            var downloads = new TherapyDownloadsDT { Downloads = new List<DownloadDT> { Download() } };

            DownloadDT read = Serial.RoundTrip(downloads).Downloads[0];

            Assert.Equal("P1234", read.DeviceSerial);
            Assert.Equal(5, read.DownloadInteractionID);
            Assert.Equal(2, read.Channels[7].Count);
            Assert.Single(read.Channels[9]);
        }

        [Fact]
        public void MinorZeroStoresOneChannelListPerSession()
        {
            byte[] list;
            using (var stream = new MemoryStream())
            {
                // The channel list is serialized separately so its bytes can be placed as the
                // WaveFormData0 entry of a minor-0 layout with one wave form of ChannelList type
                // under session 7.
                new BinaryFormatter().Serialize(stream, new List<Channel> { new Channel(), new Channel() });
                list = stream.ToArray();
            }
            var info = Serial.Layout(new DownloadDT(), "DownloadVersionMinor", 0, "WaveFormCount", 1,
                "WFVersion0", 1, "WFSerializedType0", (int)StoredTherapyDataTypes.ChannelList,
                "WFAppSessionID0", 7u, "WaveFormData0", list);

            Assert.Equal(2, Serial.Read<DownloadDT>(info).Channels[7].Count);
        }

        [Fact]
        public void MinorOneHasNoInteractionId()
        {
            // The minor-1 layout sets DownloadInteractionID to null, and reading it back is
            // expected to give 0 while the channels stay grouped.
            DownloadDT read = Serial.Read<DownloadDT>(Serial.Layout(Download(), "DownloadVersionMinor", 1, "DownloadInteractionID", null));

            Assert.Equal(0, read.DownloadInteractionID);
            Assert.Equal(2, read.Channels[7].Count);
        }

        [Theory]
        [InlineData("WaveFormData0")]
        [InlineData("WFSerializedType0")]
        [InlineData("WFVersion0")]
        public void UnreadableWaveFormIsRejected(string key)
        {
            // Three loose bytes replace the data entry, and the ChannelList number replaces the
            // type or version entry; each case must fail with the wave form message.
            object bad = key == "WaveFormData0" ? new byte[] { 1, 2, 3 } : (object)(int)StoredTherapyDataTypes.ChannelList;
            Assert.StartsWith("Unable to De-serialize wave form", Serial.Rejected<DownloadDT>(Download(), key, bad));
        }

        [Fact]
        public void DownloadWithoutChannelsReadsBackEmpty()
        {
            var downloads = new TherapyDownloadsDT { Downloads = new List<DownloadDT> { new DownloadDT() } };

            // A download with no channels must come back with an empty Channels collection, not a
            // missing one.
            Assert.Empty(Serial.RoundTrip(downloads).Downloads[0].Channels);
        }

        [Fact]
        public void UnknownVersionsAreRejected()
        {
            // Messages print major.minor: changing only the major to 2 gives 2.2, so the fixture's
            // minor is 2; changing the minor to 3 gives 1.3, so its major is 1.
            Assert.Equal("Invalid Download Schema Version, 2.2", Serial.Rejected<DownloadDT>(Download(), "DownloadVersionMajor", 2));
            Assert.Equal("Invalid Download Schema Version, 1.3", Serial.Rejected<DownloadDT>(Download(), "DownloadVersionMinor", 3));
            Assert.Equal("Invalid Schema Version, 1.0", Serial.Rejected<DownloadDT>(Download(), "schemaVersionMajor", 1,
                    "interactionType", InteractionTypes.ComplianceTherapyDownload));
            Assert.Equal("Invalid Schema Version, 2.0", Serial.Rejected<TherapyDownloadsDT>(new TherapyDownloadsDT(), "schemaVersionMajor", 2));
        }
    }
}
