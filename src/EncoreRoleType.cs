using System;

using Encore.EDI.DataContainers;
namespace Encore.EDI.DataContainers
{
    /// <summary>
    /// The different types of roles available in encore.
    /// </summary>
    [Serializable]
    public enum EncoreRoleType
    {
        /// <summary>
        /// Role type, not set
        /// </summary>
        unknown = 0,
        /// <summary>
        /// Company level administrator
        /// </summary>
        CompanyEncoreAdmin,
        /// <summary>
        /// Office level administrator
        /// </summary>
        OfficeEncoreAdmin,
        /// <summary>
        /// Physician
        /// </summary>
        Physician,
        /// <summary>
        /// Clinical User
        /// </summary>
        ClinicalUser,
        /// <summary>
        /// Clinical Assistant
        /// </summary>
        ClinicalAssistant,
        /// <summary>
        /// Modem Manager
        /// </summary>
        ModemManager,
        /// <summary>
        /// Report User
        /// </summary>
        ReportUser,
        /// <summary>
        /// Patient
        /// </summary>
        Patient
    }
}
