using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Encore.CoreExceptions;
using Encore.DataAccessLayer.Serialization;
using Encore.DataContainers;

using Zentevik.Obtedex.TherapyDataContainers;
using Zentevik.Obtedex.TherapyDataContainers.Base;
using Zentevik.Obtedex.TherapyDataContainers.PTD.Periodic;
using Zentevik.Obtedex.TherapyDataContainers.Serialization;

namespace Encore.EDI.DataContainers.Types.Interaction
{
    /// <summary>
    /// Download Data Transfer Object.
    /// </summary>
    [Serializable]
    public class DownloadDT : InteractionBaseDT, ISerializable
    {
        #region Constants

        /// <summary>
        /// Major version number for the Encore DownloadDT serialization schema.
        /// </summary>
        private const int SCHEMA_VERSION_MAJOR = 1;

        /// <summary>
        /// Minor version number for the Encore DownloadDT serialization schema.
        /// </summary>
        private const int SCHEMA_VERSION_MINOR = 2;

        #endregion Constants

        #region Constructor(S)

        /// <summary>
        /// Initializes a new instance of the <see cref="DownloadDT" /> class. 
        /// </summary>
        public DownloadDT()
        {
            //Required by Data Contract contract Serializer.
        }
     
        /// <summary>
        /// Initializes a new instance of the <see cref="DownloadDT" /> class.
        /// </summary>
        /// <param name="ediSourceType">The EDI data source type.</param>
        public DownloadDT(EDIDataSourceType ediSourceType)
            : base(ediSourceType)
        {
        }

        #endregion Constructor(S)

        #region Properties

        /// <summary>
        /// Gets or sets the patient GUID.
        /// </summary>
        /// <value>
        /// The patient GUID.
        /// </value>
        public Guid PatientGuid
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the download interaction ID.
        /// </summary>
        /// <value>
        /// The download interaction ID.
        /// </value>
        public int DownloadInteractionID
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the version.
        /// </summary>
        /// <value>
        /// The version.
        /// </value>
        public int Version
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the type of the serialzed.
        /// </summary>
        /// <value>
        /// The type of the serialzed.
        /// </value>
        public StoredTherapyDataTypes SerialzedType
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the therapy data.
        /// </summary>
        /// <value>
        /// The therapy data.
        /// </value>
        public byte[] TherapyData
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the channels.
        /// </summary>
        /// <value>
        /// The channels.
        /// </value>
        public IDictionary<uint, List<Channel>> Channels
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the device firmware version.
        /// </summary>
        /// <value>
        /// The device firmware version.
        /// </value>
        public string DeviceFirmwareVersion
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the device model.
        /// </summary>
        /// <value>
        /// The device model.
        /// </value>
        public string DeviceModel
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the device serial.
        /// </summary>
        /// <value>
        /// The device serial.
        /// </value>
        public string DeviceSerial
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or sets the transport source.
        /// </summary>
        /// <value>
        /// The transport source.
        /// </value>
        public TransportTypes TransportSource
        {
            get;
            set;
        }

        #endregion Properties

        #region ISerializable Members

        /// <summary>
        /// Populates a <see cref="T:System.Runtime.Serialization.SerializationInfo" /> with the data
        /// needed to serialize the target object.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo" /> to populate
        /// with data.</param>
        /// <param name="context">The destination (see <see cref="T:System.Runtime.Serialization.StreamingContext" />)
        ///  for this serialization.</param>
        [System.Security.Permissions.SecurityPermissionAttribute(
            System.Security.Permissions.SecurityAction.LinkDemand,
            Flags = System.Security.Permissions.SecurityPermissionFlag.SerializationFormatter)
            ]
        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("DownloadVersionMajor", SCHEMA_VERSION_MAJOR);
            info.AddValue("DownloadVersionMinor", SCHEMA_VERSION_MINOR);
            info.AddValue("Version", Version);
            info.AddValue("SerializedType", (int)this.SerialzedType);
            info.AddValue("TherapyData", this.TherapyData, typeof(byte[]));
            info.AddValue("PatientGuid", this.PatientGuid, typeof(Guid));
            info.AddValue("DownloadInteractionID", this.DownloadInteractionID);
            info.AddValue("DeviceFirmwareVersion", this.DeviceFirmwareVersion);
            info.AddValue("DeviceModel", this.DeviceModel);
            info.AddValue("DeviceSerial", this.DeviceSerial);
            info.AddValue("TransportSource", (int)this.TransportSource);
    
            // With no channels a count of zero is still written, because the reader always reads
            // "WaveFormCount".
            if (this.Channels != null)
            {
                // Channels get a flat index across all sessions, so keys run WFVersion0,
                // WFVersion1 and so on regardless of session. For example, two sessions with 2 and
                // 3 channels give indices 0 to 4 and a count of 5.
                int channelCount = 0;

                foreach (KeyValuePair<uint, List<Channel>> waveForm in this.Channels)
                {
                    foreach (Channel channel in waveForm.Value)
                    {
                        // Each channel is stored with its session id so minor version 1 readers
                        // can regroup channels by session.
                        uint deviceSessionId = waveForm.Key;
                    
                        //Get Serialized Channel        
                        EncoreSerializationStatus status = 
                                EncoreTypeSerializer.Serialize(deviceSessionId, channel,
                                                                out var therapySessionData);
    
                        // A failed channel serialization aborts the whole object rather than
                        // dropping the channel.
                        if (status != EncoreSerializationStatus.Success)
                        {
                            throw new EncoreException(
                                "Unable to serialize wave form. App Session ID : " + 
                                deviceSessionId);
                        }
    
                        info.AddValue("WFVersion" + Convert.ToString(channelCount), 
                                therapySessionData.Version);
                        info.AddValue("WFSerializedType" + Convert.ToString(channelCount), 
                                (int)therapySessionData.VersionedType);
                        info.AddValue("WFAppSessionID" + Convert.ToString(channelCount),
                                deviceSessionId);
    
                        info.AddValue("WaveFormData" + Convert.ToString(channelCount), 
                                therapySessionData.SerializedData, typeof(byte[]));
    
                        channelCount++;
                    }
                }

                // The count is written after the loop because it is only known once every channel
                // is serialized.
                info.AddValue("WaveFormCount", channelCount);
            }
            else
            {
                info.AddValue("WaveFormCount", 0);
            }
        }

        /// <summary>
        /// Deserializes the Download Object.
        /// </summary>
        /// <param name="info">The info.</param>
        /// <param name="context">The context.</param>
        protected DownloadDT(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Base versions 2 to 4 all carry the download keys; base version 1 is rejected.
            int versionMajor = info.GetInt32("schemaVersionMajor");
            int versionMinor = info.GetInt32("schemaVersionMinor");

            int channelCount = 0;

            switch (versionMajor)
            {
                //Version 2.0, version 3.0 and version 4.0 has same serialization/deserialization logic.
                case 2:
                case 3:
                case 4:

                    int downloadVersionMajor = info.GetInt32("DownloadVersionMajor");
                    int downloadVersionMinor = info.GetInt32("DownloadVersionMinor");

                    // Only download major 1 is understood; any other major throws.
                    if (downloadVersionMajor == 1)
                    {
                        this.Version = info.GetInt32("Version");
                        this.SerialzedType =
                                (StoredTherapyDataTypes)info.GetInt32("SerializedType");
                        this.TherapyData = (byte[])info.GetValue("TherapyData", typeof(byte[]));
                        this.PatientGuid = (Guid)info.GetValue("PatientGuid", typeof(Guid));
                        this.DeviceFirmwareVersion = info.GetString("DeviceFirmwareVersion");
                        this.DeviceModel = info.GetString("DeviceModel");
                        this.DeviceSerial = info.GetString("DeviceSerial");
                        this.TransportSource = (TransportTypes)info.GetInt32("TransportSource");
                        if (downloadVersionMinor >= 2)
                        {
                            this.DownloadInteractionID = info.GetInt32("DownloadInteractionID");
                        }
    
                        switch (downloadVersionMinor)
                        {
                            //Minor Version 0.0 To Set Wave form Details.
                            case 0:
                                // Minor 0 stored one entry per session, each holding a whole
                                // channel list.
                                channelCount = info.GetInt32("WaveFormCount");
    
                                this.Channels = new Dictionary<uint, List<Channel>>();
    
                                for (int i = 0; i < channelCount; i++)
                                {
                                    ImEncoreVersioned encoreObject = new ImEncoreVersioned();
    
                                    encoreObject.Version = info.GetInt32("WFVersion" + Convert.ToString(i));
                                    encoreObject.VersionedType = (StoredTherapyDataTypes)info.GetInt32("WFSerializedType" + Convert.ToString(i));
                                    uint appSessionID = info.GetUInt32("WFAppSessionID" + Convert.ToString(i));
                                    encoreObject.SerializedData = (byte[])info.GetValue("WaveFormData" + Convert.ToString(i), typeof(byte[]));
    
                                    var channelList = new List<Channel>();
                                    EncoreSerializationStatus status =
                                            EncoreTypeSerializer.DeSerializeChannels(
                                                    encoreObject, out channelList);
    
                                    if (status != EncoreSerializationStatus.Success)
                                    {
                                        throw new EncoreException(
                                            "Unable to De-serialize wave form. App Session ID : " +
                                            appSessionID);
                                    }
    
                                    // Adding a second entry with the same session id throws, since
                                    // minor 0 expects one entry per session.
                                    this.Channels.Add(
                                            new KeyValuePair<uint, List<Channel>>(appSessionID, channelList));
                                }            
                                break;

                            //Minor Version 0.1 and 0.2 To Set Wave form Details.
                            case 1:
                            case 2:
                                // Minors 1 and 2 store one entry per channel, grouped by session id
                                // on read; minor 2, what the writer now produces, adds the
                                // interaction ID.
                                channelCount = info.GetInt32("WaveFormCount");
    
                                this.Channels = new Dictionary<uint, List<Channel>>();
                                var list = new List<Channel>();

                                for (int i = 0; i < channelCount; i++)
                                {
                                    ImEncoreVersioned encoreObject = new ImEncoreVersioned();
    
                                    encoreObject.Version = info.GetInt32("WFVersion" + Convert.ToString(i));
                                    encoreObject.VersionedType =
                                            (StoredTherapyDataTypes)info.GetInt32("WFSerializedType" + Convert.ToString(i));
                                    uint appSessionID = info.GetUInt32("WFAppSessionID" + Convert.ToString(i));
                                    encoreObject.SerializedData =
                                            (byte[])info.GetValue("WaveFormData" + Convert.ToString(i), typeof(byte[]));

                                    Channel channel;
                                    EncoreSerializationStatus status =
                                            EncoreTypeSerializer.DeSerializeChannel(
                                                    encoreObject, out channel);
    
                                    if (status != EncoreSerializationStatus.Success)
                                    {
                                        throw new EncoreException(
                                            "Unable to De-serialize wave form. App Session ID : " +
                                            appSessionID);
                                    }

                                    // Channels sharing a session id are appended in stored order,
                                    // rebuilding the per-session lists the writer flattened.
                                    if (this.Channels.TryGetValue(appSessionID, out list))
                                    {
                                        list.Add(channel);
                                    }
                                    else
                                    {
                                        list = new List<Channel>();
                                        list.Add(channel);
                                        this.Channels.Add(
                                            new KeyValuePair<uint, List<Channel>>(appSessionID, list));
                                    }
                                }            
                                break;
                            default:
                                throw new EncoreException("Invalid Download Schema Version, " +
                                    Convert.ToString(downloadVersionMajor) + "." +
                                    Convert.ToString(downloadVersionMinor));
                        }
                        break;
                    }
                    else
                    {
                        throw new EncoreException("Invalid Download Schema Version, " +
                            Convert.ToString(downloadVersionMajor) + "." + Convert.ToString(downloadVersionMinor));
                    }
            
                // Base versions outside 2 to 4 are rejected here.
                default:
                    throw new EncoreException("Invalid Schema Version, " +
                        Convert.ToString(versionMajor) + "." + Convert.ToString(versionMinor));
            }
        }

        #endregion ISerializable Members
    }
}
