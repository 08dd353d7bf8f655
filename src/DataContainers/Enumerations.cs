using System;

namespace Encore.DataContainers
{
    /// <summary>
    /// Interaction types, stored as their Int32 value.
    /// </summary>
    [Serializable]
    public enum InteractionTypes
    {
    }

    /// <summary>
    /// Equipment types, stored as their Int32 value.
    /// </summary>
    [Serializable]
    public enum EquipmentType
    {
    }

    /// <summary>
    /// The ways a patient prefers to be contacted, stored as their Int32 value.
    /// </summary>
    [Serializable]
    public enum PreferredContactMethods
    {
    }

    /// <summary>
    /// Prescription types, stored as their Int32 value.
    /// </summary>
    [Serializable]
    public enum PrescriptionTypes
    {
    }
}

namespace Encore.DataContainers.Prescription
{
    /// <summary>
    /// Prescription states, stored as their Int32 value.
    /// </summary>
    [Serializable]
    public enum PrescriptionState
    {
    }
}
