using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using Zentevik.Obtedex.TherapyDataContainers.PTD.Periodic;
using Zentevik.Obtedex.TherapyDataContainers.Serialization;

namespace Encore.DataAccessLayer.Serialization
{
    /// <summary>
    /// Turns wave form channels into tagged, versioned blocks of bytes and back.
    /// </summary>
    public static class EncoreTypeSerializer
    {
        #region Constants

        /// <summary>
        /// Version written with every block; a block of another version is not read.
        /// </summary>
        private const int CHANNEL_VERSION = 1;

        #endregion Constants

        #region Public Methods

        /// <summary>
        /// Serializes one channel of a device session.
        /// </summary>
        /// <param name="deviceSessionId">The device session the channel belongs to.</param>
        /// <param name="channel">The channel.</param>
        /// <param name="therapySessionData">The channel's bytes, version and type tag.</param>
        /// <returns>Success, or Failure when the channel can't be serialized.</returns>
        public static EncoreSerializationStatus Serialize(uint deviceSessionId, Channel channel,
                                                          out ImEncoreVersioned therapySessionData)
        {
            therapySessionData = null;

            using (MemoryStream stream = new MemoryStream())
            {
                try
                {
                    new BinaryFormatter().Serialize(stream, channel);
                }
                catch (SerializationException)
                {
                    return EncoreSerializationStatus.Failure;
                }

                therapySessionData = new ImEncoreVersioned
                {
                    Version = CHANNEL_VERSION,
                    VersionedType = StoredTherapyDataTypes.Channel,
                    SerializedData = stream.ToArray()
                };
            }

            return EncoreSerializationStatus.Success;
        }

        /// <summary>
        /// Reads back one channel.
        /// </summary>
        public static EncoreSerializationStatus DeSerializeChannel(ImEncoreVersioned therapySessionData,
                                                                   out Channel channel)
        {
            channel = Read(therapySessionData, StoredTherapyDataTypes.Channel) as Channel;

            return channel != null ? EncoreSerializationStatus.Success : EncoreSerializationStatus.Failure;
        }

        /// <summary>
        /// Reads back the channel list of one device session.
        /// </summary>
        public static EncoreSerializationStatus DeSerializeChannels(ImEncoreVersioned therapySessionData,
                                                                    out List<Channel> channels)
        {
            channels = Read(therapySessionData, StoredTherapyDataTypes.ChannelList) as List<Channel>;

            return channels != null ? EncoreSerializationStatus.Success : EncoreSerializationStatus.Failure;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Deserializes the block's bytes when its tag and version match; otherwise, or when the
        /// bytes can't be read, returns null.
        /// </summary>
        private static object Read(ImEncoreVersioned therapySessionData, StoredTherapyDataTypes type)
        {
            if (therapySessionData.VersionedType != type || therapySessionData.Version != CHANNEL_VERSION)
            {
                return null;
            }

            try
            {
                using (MemoryStream stream = new MemoryStream(therapySessionData.SerializedData))
                {
                    return new BinaryFormatter().Deserialize(stream);
                }
            }
            catch (SerializationException)
            {
                return null;
            }
        }

        #endregion Private Methods
    }
}
