using System;
using System.Xml.Serialization;

namespace Encore.EDI.DataContainers
{
    /// <summary>
    /// Interaction enumeration
    /// </summary>
    [Serializable()]
    public enum InteractionTypes
    {
        /// <summary>
        /// Invalid Interaction
        /// </summary>
        Invalid = 0,
        /// <summary>
        /// Member values are explicit and the sequence has gaps (2, 6, 8, 21, 34 are absent), so
        /// the numbers are not positions. Since the enum is marked Serializable and lives in a
        /// data-exchange assembly, the integer is what gets stored and exchanged; renumbering or
        /// reusing a skipped value would silently change the meaning of already persisted
        /// interactions.
        /// </summary>
        ComplianceDownload = 1,
        /// <summary>
        /// FOSQ sits at 3 and ShortFOSQ at 41; they are distinct kinds, and code that groups
        /// questionnaire interactions has to list both values.
        /// </summary>
        FOSQ = 3,
        ComplianceTherapyDownload = 4,
        MedicalHistory = 5,
        DevicePrescription = 7,
        ComplianceDownloadREMstarAuto = 9,
        MaskPrescription = 10,
        HumidifierPrescription = 11,
        FilterReplacement = 12,
        TubingReplacement = 13,
        OtherAccessoryPrescription = 14,
        SleepLinkModemInitialization = 15,
        SleepLinkModemRemoteSettingsModification = 16,
        SleepLinkModemCall = 17,
        SleepLinkModemExceptionCall = 18,
        SleepLinkModemDeactivation = 19,
        /// <summary>
        /// Several members share the word ComplianceDownload but carry separate values (1, 4, 9,
        /// 20, 29, 36, 37, 38); a check for "any compliance download" must compare against each
        /// value, as no range or flag groups them.
        /// </summary>
        SleepLinkComplianceDownload = 20,
        PrescriptionDeliverySuccess = 22,
        PrescriptionDeliveryFailure = 23,
        NOMAADSetup = 24,
        NOMAADStudy = 25,
        PatientContact = 26,
        SleepLinkOximetryDownload = 27,
        /// <summary>
        /// VentilatorTherapyDownload (28) and VentilatorTherapyDownload2 (35) are separate values,
        /// so both must be handled wherever ventilator downloads are matched.
        /// </summary>
        VentilatorTherapyDownload = 28,
        SleepTherapyComplianceDownload = 29,
        CPRSOrder = 30,
        IssueEquipment = 31,
        ReplaceEquipment = 32,
        PrescriptionSettingsChange = 33,
        /// <summary>
        /// SleepWave Rest Service - Ventilator Therapy Download
        /// </summary>
        VentilatorTherapyDownload2 = 35,
        /// <summary>
        /// SleepWave Rest Service - Sleep Therapy Compliance 
        /// Download which collected only Sleep Therapy Compliance Data.
        /// </summary>
        SleepTherapyComplianceDownload2 = 36,
        /// <summary>
        /// SleepWave Rest Service - Sleep Therapy Compliance 
        /// Download which collected both Ventilator and 
        /// Sleep Therapy Compliance Data.
        /// </summary>
        SleepTherapyComplianceDownload3 = 37,
        /// <summary>
        /// New members are appended after the highest existing value (41 here) rather than filling
        /// a gap, which keeps every previously issued number stable.
        /// </summary>
        CDB12ComplianceDownload = 38,
        PhoneInCompliance = 39,
        ESS = 40,
        /// <summary>
        /// Casting an integer outside the declared set to this enum does not throw in .NET, so
        /// values read from storage or another system part may still need Enum.IsDefined before
        /// use.
        /// </summary>
        ShortFOSQ = 41
    }
    
    /// <summary>
    /// marital status
    /// </summary>
    [Serializable()]
    public enum MaritalStatus
    {
        /// <summary>
        /// Unspecified is 0, the default of a fresh enum field, so a record whose marital status
        /// was never set reads as Unspecified rather than as Single.
        /// </summary>
        Unspecified = 0,

        /// <summary>
        /// Values 1 through 5 are contiguous, but stored data depends on each exact number, so
        /// members should not be reordered or renumbered.
        /// </summary>
        Single = 1,

        Married = 2,

        Separated = 3,

        Divorced = 4,

        /// <summary>
        /// Any integer above 5 cast to MaritalStatus yields an undefined value without error;
        /// callers parsing external input should validate it.
        /// </summary>
        Widowed = 5
    }
    
    /// <summary>
    /// office type
    /// </summary>
    [Serializable()]
    public enum OfficeType
    {
        /// <summary>
        /// invalid office type
        /// </summary>
        Invalid = 0,
        /// <summary>
        /// DME office type
        /// </summary>
        DME = 1,
        /// <summary>
        /// sleep lab office type
        /// </summary>
        SleepLab = 2
    }
    
    /// <summary>
    /// TimeZones enumeration
    /// </summary>
    [Serializable()]
    public enum TimeZones
    {
        
        /// <summary>
        /// Unknown timezone
        /// </summary>
        Unknown = -1,
        
        /// <summary>
        /// Invalid timezone
        /// </summary>
        Invalid = 0,
        
        /// <summary>
        /// TimeZone = 'Dateline Standard Time'
        /// </summary>
        DatelineStandardTime = 1,
        
        /// <summary>
        /// TimeZone = 'Samoa Standard Time'
        /// </summary>
        SamoaStandardTime = 2,
        
        /// <summary>
        /// TimeZone = 'Hawaiian Standard Time'
        /// </summary>
        HawaiianStandardTime = 3,
        
        /// <summary>
        /// TimeZone = 'Alaskan Standard Time'
        /// </summary>
        AlaskanStandardTime = 4,
        
        /// <summary>
        /// TimeZone = 'Pacific Standard Time'
        /// </summary>
        PacificStandardTime = 5,
        
        /// <summary>
        /// TimeZone = 'US Mountain Standard Time - Arizona'
        /// </summary>
        USMountainStandardTimeArizona = 6,
        
        /// <summary>
        /// TimeZone = 'Mountain Standard Time'
        /// </summary>
        MountainStandardTime = 7,
        
        /// <summary>
        /// TimeZone = 'Central America Standard Time'
        /// </summary>
        CentralAmericaStandardTime = 8,
        
        /// <summary>
        /// TimeZone = 'Central Standard Time'
        /// </summary>
        CentralStandardTime = 9,
        
        /// <summary>
        /// TimeZone = 'Central Standard Time-Mexico'
        /// </summary>
        CentralStandardTimeMexico = 10,
        
        /// <summary>
        /// TimeZone = 'Canada Central Standard Time'
        /// </summary>
        CanadaCentralStandardTime = 11,
        
        /// <summary>
        /// TimeZone = 'SA Pacific Standard Time'
        /// </summary>
        SAPacificStandardTime = 12,
        
        /// <summary>
        /// TimeZone = 'Eastern Standard Time'
        /// </summary>
        EasternStandardTime = 13,
        
        /// <summary>
        /// TimeZone = 'US Eastern Standard Time - Indiana'
        /// </summary>
        USEasternStandardTimeIndiana = 14,
        
        /// <summary>
        /// TimeZone = 'Atlantic Standard Time'
        /// </summary>
        AtlanticStandardTime = 15,
        
        /// <summary>
        /// TimeZone = 'Venezuela Standard Time'
        /// </summary>
        VenezuelaStandardTime = 16,
        
        /// <summary>
        /// TimeZone = 'Pacific SA Standard Time'
        /// </summary>
        PacificSAStandardTime = 17,
        
        /// <summary>
        /// TimeZone = 'Newfoundland Standard Time'
        /// </summary>
        NewfoundlandStandardTime = 18,
        
        /// <summary>
        /// TimeZone = 'E South America Standard Time'
        /// </summary>
        ESouthAmericaStandardTime = 19,
        
        /// <summary>
        /// TimeZone = 'SA Eastern Standard Time'
        /// </summary>
        SAEasternStandardTime = 20,
        
        /// <summary>
        /// TimeZone = 'Greenland Standard Time'
        /// </summary>
        GreenlandStandardTime = 21,
        
        /// <summary>
        /// TimeZone = 'Mid-Atlantic Standard Time'
        /// </summary>
        MidAtlanticStandardTime = 22,
        
        /// <summary>
        /// TimeZone = 'Azores Standard Time'
        /// </summary>
        AzoresStandardTime = 23,
        
        /// <summary>
        /// TimeZone = 'Cape Verde Standard Time'
        /// </summary>
        CapeVerdeStandardTime = 24,
        
        /// <summary>
        /// TimeZone = 'Greenwich Standard Time'
        /// </summary>
        GreenwichStandardTime = 25,
        
        /// <summary>
        /// TimeZone = 'GMT Standard Time'
        /// </summary>
        GMTStandardTime = 26,
        
        /// <summary>
        /// TimeZone = 'W. Europe Standard Time'
        /// </summary>
        WEuropeStandardTime = 27,
        
        /// <summary>
        /// TimeZone = 'Central Europe Standard Time'
        /// </summary>
        CentralEuropeStandardTime = 28,
        
        /// <summary>
        /// TimeZone = 'Romance Standard Time'
        /// </summary>
        RomanceStandardTime = 29,
        
        /// <summary>
        /// TimeZone = 'Central European Standard Time'
        /// </summary>
        CentralEuropeanStandardTime = 30,
        
        /// <summary>
        /// TimeZone = 'W. Central Africa Standard Time'
        /// </summary>
        WCentralAfricaStandardTime = 31,
        
        /// <summary>
        /// TimeZone = 'GTB Standard Time'
        /// </summary>
        GTBStandardTime = 32,
        
        /// <summary>
        /// TimeZone = 'Middle East Standard Time'
        /// </summary>
        MiddleEastStandardTime = 33,
        
        /// <summary>
        /// TimeZone = 'Egypt Standard Time'
        /// </summary>
        EgyptStandardTime = 34,
        
        /// <summary>
        /// TimeZone = 'South Africa Standard Time'
        /// </summary>
        SouthAfricaStandardTime = 35,
        
        /// <summary>
        /// TimeZone = 'FLE Standard Time'
        /// </summary>
        FLEStandardTime = 36,
        
        /// <summary>
        /// TimeZone = 'Israel Standard Time'
        /// </summary>
        IsraelStandardTime = 37,
        
        /// <summary>
        /// TimeZone = 'Arabic Standard Time'
        /// </summary>
        ArabicStandardTime = 38,
        
        /// <summary>
        /// TimeZone = 'Arab Standard Time'
        /// </summary>
        ArabStandardTime = 39,
        
        /// <summary>
        /// TimeZone = 'Russian Standard Time'
        /// </summary>
        RussianStandardTime = 40,
        
        /// <summary>
        /// TimeZone = 'E. Africa Standard Time'
        /// </summary>
        EAfricaStandardTime = 41,
        
        /// <summary>
        /// TimeZone = 'Iran Standard Time'
        /// </summary>
        IranStandardTime = 42,
        
        /// <summary>
        /// TimeZone = 'Arabian Standard Time'
        /// </summary>
        ArabianStandardTime = 43,
        
        /// <summary>
        /// TimeZone = 'Azerbaijan Standard Time'
        /// </summary>
        AzerbaijanStandardTime = 44,
        
        /// <summary>
        /// TimeZone = 'Afghanistan Standard Time'
        /// </summary>
        AfghanistanStandardTime = 45,
        
        /// <summary>
        /// TimeZone = 'Ekaterinburg Standard Time'
        /// </summary>
        EkaterinburgStandardTime = 46,
        
        /// <summary>
        /// TimeZone = 'West Asia Standard Time'
        /// </summary>
        WestAsiaStandardTime = 47,
        
        /// <summary>
        /// TimeZone = 'India Standard Time'
        /// </summary>
        IndiaStandardTime = 48,
        
        /// <summary>
        /// TimeZone = 'Nepal Standard Time'
        /// </summary>
        NepalStandardTime = 49,
        
        /// <summary>
        /// TimeZone = 'N. Central Asia Standard Time'
        /// </summary>
        NCentralAsiaStandardTime = 50,
        
        /// <summary>
        /// TimeZone = 'Central Asia Standard Time'
        /// </summary>
        CentralAsiaStandardTime = 51,
        
        /// <summary>
        /// TimeZone = 'Sri Lanka Standard Time'
        /// </summary>
        SriLankaStandardTime = 52,
        
        /// <summary>
        /// TimeZone = 'Myanmar Standard Time'
        /// </summary>
        MyanmarStandardTime = 53,
        
        /// <summary>
        /// TimeZone = 'SE Asia Standard Time'
        /// </summary>
        SEAsiaStandardTime = 54,
        
        /// <summary>
        /// TimeZone = 'North Asia Standard Time'
        /// </summary>
        NorthAsiaStandardTime = 55,
        
        /// <summary>
        /// TimeZone = 'China Standard Time'
        /// </summary>
        ChinaStandardTime = 56,
        
        /// <summary>
        /// TimeZone = 'North Asia East Standard Time'
        /// </summary>
        NorthAsiaEastStandardTime = 57,
        
        /// <summary>
        /// TimeZone = 'Singapore Standard Time'
        /// </summary>
        SingaporeStandardTime = 58,
        
        /// <summary>
        /// TimeZone = 'W. Australia Standard Time'
        /// </summary>
        WAustraliaStandardTime = 59,
        
        /// <summary>
        /// TimeZone = 'Taipei Standard Time'
        /// </summary>
        TaipeiStandardTime = 60,
        
        /// <summary>
        /// TimeZone = 'Tokyo Standard Time'
        /// </summary>
        TokyoStandardTime = 61,
        
        /// <summary>
        /// TimeZone = 'Korea Standard Time'
        /// </summary>
        KoreaStandardTime = 62,
        
        /// <summary>
        /// TimeZone = 'Yakutsk Standard Time'
        /// </summary>
        YakutskStandardTime = 63,
        
        /// <summary>
        /// TimeZone = 'Cen. Australia Standard Time'
        /// </summary>
        CenAustraliaStandardTime = 64,
        
        /// <summary>
        /// TimeZone = 'AUS Central Standard Time'
        /// </summary>
        AUSCentralStandardTime = 65,
        
        /// <summary>
        /// TimeZone = 'E. Australia Standard Time'
        /// </summary>
        EAustraliaStandardTime = 66,
        
        /// <summary>
        /// TimeZone = 'AUS Eastern Standard Time'
        /// </summary>
        AUSEasternStandardTime = 67,
        
        /// <summary>
        /// TimeZone = 'West Pacific Standard Time'
        /// </summary>
        WestPacificStandardTime = 68,
        
        /// <summary>
        /// TimeZone = 'Tasmania Standard Time'
        /// </summary>
        TasmaniaStandardTime = 69,
        
        /// <summary>
        /// TimeZone = 'Vladivostok Standard Time'
        /// </summary>
        VladivostokStandardTime = 70,
        
        /// <summary>
        /// TimeZone = 'Central Pacific Standard Time'
        /// </summary>
        CentralPacificStandardTime = 71,
        
        /// <summary>
        /// TimeZone = 'New Zealand Standard Time'
        /// </summary>
        NewZealandStandardTime = 72,
        
        /// <summary>
        /// TimeZone = 'Fiji Standard Time'
        /// </summary>
        FijiStandardTime = 73,
        
        /// <summary>
        /// TimeZone = 'Tonga Standard Time'
        /// </summary>
        TongaStandardTime = 74,
        
        /// <summary>
        /// TimeZone = 'Pacific Standard Time (Mexico)'
        /// </summary>
        PacificStandardTimeMexico = 75,
        
        /// <summary>
        /// TimeZone = 'Mountain Standard Time (Mexico)'
        /// </summary>
        MountainStandardTimeMexico = 76,
        
        /// <summary>
        /// TimeZone = 'Central Brazilian Standard Time'
        /// </summary>
        CentralBrazilianStandardTime = 77,
        
        /// <summary>
        /// TimeZone = 'SA Western Standard Time'
        /// </summary>
        SAWesternStandardTime = 78,
        
        /// <summary>
        /// TimeZone = 'Montevideo Standard Time'
        /// </summary>
        MontevideoStandardTime = 79,
        
        /// <summary>
        /// TimeZone = 'Jordan Standard Time'
        /// </summary>
        JordanStandardTime = 80,
        
        /// <summary>
        /// TimeZone = 'E. Europe Standard Time'
        /// </summary>
        EEuropeStandardTime = 81,
        
        /// <summary>
        /// TimeZone = 'Namibia Standard Time'
        /// </summary>
        NamibiaStandardTime = 82,
        
        /// <summary>
        /// TimeZone = 'Georgian Standard Time'
        /// </summary>
        GeorgianStandardTime = 83,
        
        /// <summary>
        /// TimeZone = 'Caucasus Standard Time'
        /// </summary>
        CaucasusStandardTime = 84,
        
        /// <summary>
        /// TimeZone = 'Armenian Standard Time'
        /// </summary>
        ArmenianStandardTime = 85
    }
    
    /// <summary>
    /// Unit Modes enumeration
    /// </summary>
    [Serializable()]
    public enum UnitModes
    {
        /// <summary>
        /// Invalid Value
        /// </summary>
        Invalid = 0,
        /// <summary>
        /// Unlike InteractionTypes, where the default 0 is named Invalid, values here start at 1
        /// for real modes; an uninitialised UnitModes field reads as Invalid, not CPAP.
        /// </summary>
        CPAP = 1,
        AutoCPAPSnore = 2,
        AutoCPAPFlow = 3,
        BiLevel = 4,
        BiLevelWithBiFlex = 5,
        /// <summary>
        /// S, ST, T and PC are kept exactly as named; the Synchrony, VAPS and Harmony families
        /// below repeat the same suffixes as separate values, so each family's mode must be matched
        /// on its own number.
        /// </summary>
        S = 6,
        ST = 7,
        T = 8,
        PC = 9,
        BiLevelPro = 10,
        SynchronyCPAP = 11,
        PointFiveCPAP = 12,
        GenericCPAP = 13,
        REMstarAutoCPAP = 14,
        GenericBiLevel = 15,
        GenericAutoCPAP = 16,
        FourCMMinCPAP = 17,
        CPAPWithCFlex = 18,
        /// <summary>
        /// The value 19 is skipped between CPAPWithCFlex (18) and REMstarLiteCPAP (20); it must
        /// stay unused so that no stored row is read as a different mode.
        /// </summary>
        REMstarLiteCPAP = 20,
        VAPSSMode = 21,
        VAPSSTMode = 22,
        VAPSTMode = 23,
        VAPSPCMode = 24,
        /// <summary>
        /// Values jump from 24 to 30, leaving 25 to 29 unassigned; new modes should take numbers
        /// above the current maximum rather than these holes, unless it is certain they were never
        /// written.
        /// </summary>
        REMstarPlusCPAP = 30,
        TravelPAPCPAP = 31,
        PAMWithoutOximetry = 32,
        PAMWithOximetry = 33,
        REMstarPlusCPAPWithCFlex = 34,
        /// <summary>
        /// The value 35 is skipped before HarmonyS (36), and it is likewise kept out of use.
        /// </summary>
        HarmonyS = 36,
        HarmonySWithBiFlex = 37,
        HarmonyST = 38,
        BiPAPPro2BiLevel = 39,
        BiPAPPro2BiLevelWithBiFlex = 40,
        BiPAPPlusBiLevel = 41,
        /// <summary>
        /// AutoCPAPwithCFlex (42) and CPAPWithCFlex (18) are distinct modes, and AutoCPAPwithCFlex
        /// also differs in casing from other "With" names; the name string is what Enum.Parse and
        /// text serialisation match, and Enum.Parse is case sensitive by default, so renaming it
        /// breaks any text that stores the name.
        /// </summary>
        AutoCPAPwithCFlex = 42,
        /// <summary>
        /// REMstarAutoCFlexCPAP (43) and REMstarAutoCFlexAutoCPAP (44) differ only in the trailing
        /// mode word; they are separate stored values and must not be merged.
        /// </summary>
        REMstarAutoCFlexCPAP = 43,
        REMstarAutoCFlexAutoCPAP = 44,
        AutoBiLevel = 45,
        AutoBiLevelWithBiFlex = 46,
        BiPAPPlusBiFlex = 47,
        REMstarProMSeriesCPAP = 48,
        REMstarProMSeriesCFlex = 49,
        SynchronyPlusS = 50,
        SynchronyPlusST = 51,
        SynchronyPlusT = 52,
        SynchronyPlusPC = 53,
        MSeriesBiLevel = 54,
        BiFlexWithComfortLock = 55,
        MSeriesAutoCPAP = 56,
        AutoCFlexWithComfortLock = 57,
        MSeriesAutoBiLevel = 58,
        AutoBiFlexWithComfortLock = 59,
        SynchronyPlusSWithBiFlex = 60,
        REMstarMLiteCPAP = 61,
        BiPAPautoSVHeartPAP = 62,
        REMstarPlusMSeriesCPAP = 63,
        REMstarPlusMSeriesCFlex = 64,
        BiPAPautoSVWithSmartCard = 65,
        /// <summary>
        /// The highest value is 66. Adding a mode means appending 67 or above so that every already
        /// stored value keeps its meaning.
        /// </summary>
        AutoCPAPWithAFlex = 66
    }


}
