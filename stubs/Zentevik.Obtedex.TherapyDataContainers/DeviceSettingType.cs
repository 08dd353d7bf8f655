// Stand-in for the therapy data containers library's setting enums: only what this library uses.
namespace Zentevik.Obtedex.TherapyDataContainers
{
    /// <summary>
    /// Device setting definitions, stored as their Int32 value.
    /// </summary>
    public enum DeviceSettingType
    {
    }

    /// <summary>
    /// Formats of a setting value, stored as their Int32 value.
    /// </summary>
    public enum ValueFormatTypes
    {
    }
}
