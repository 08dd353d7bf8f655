/*
 * Classifies equipment as mask, humidifier or accessory, with Invalid taking the default value 0.
 */
using System;
using Encore.DataContainers;

using Encore.EDI.DataContainers;
namespace Encore.EDI.DataContainers
{
    /// <summary>
    /// Equipment types
    /// </summary>
    [Serializable()]
    public enum EquipmentType
    {
        Invalid,
        Mask,
        Humidifier,
        Accessory
    }
}
