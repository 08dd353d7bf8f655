/*
 * Assigns integers to device settings, with members grouped into runs that share a name prefix and
 * list pressure, ramp, breath, comfort and display settings. Most runs open with an explicit
 * value, and each member after it takes the previous value plus one, so a run's numbers depend on
 * its start and on member order. The explicit starts do not always continue the count, which
 * leaves unused values such as 12 and 13, 26, 79 through 82 and 115 through 141. As written, no
 * two members share a value.
 */
using System;
using Encore.DataContainers;

using Encore.EDI.DataContainers;
namespace Encore.EDI.DataContainers
{
    /// <summary>
    /// Types of device settings. 
    /// </summary>
    [Serializable]
    public enum DeviceSettingsTypes
    {
        /// <summary>
        /// With no initializer and first position, Invalid is 0, the value a DeviceSettingsTypes
        /// field holds before anything is assigned.
        /// </summary>
        Invalid,

        /// <summary>
        /// Takes 1, and each following member adds one, so this run ends at 11 on
        /// AutoCPAPFlow_MaxPressure; inserting a member here would shift every later member of the
        /// run up by one.
        /// </summary>
        CPAP_CPAPPressure,
        CPAP_RampShape,
        CPAP_RampTime,
        CPAP_AutoOn,
        CPAP_AutoOff,
        AutoCPAPSnore_MinPressure,
        AutoCPAPSnore_MaxPressure,
        AutoCPAPSnore_AutoOn,
        AutoCPAPSnore_AutoOff,
        AutoCPAPFlow_MinPressure,
        AutoCPAPFlow_MaxPressure,

        /// <summary>
        /// Explicit 14 skips 12 and 13 after the 11 above; this run takes 14 through 19.
        /// </summary>
        BiLevel_IPAPPressure = 14,
        BiLevel_EPAPPressure,
        BiLevel_RampShape,
        BiLevel_RampTime,
        BiLevel_AutoOn,
        BiLevel_AutoOff,

        /// <summary>
        /// 20 equals what the count would give after 19, so this initializer changes no value; but
        /// if a member were added to the run above, its last member would become 20 and share that
        /// value, since C# accepts duplicate enum values without error.
        /// </summary>
        BiLevelPro_IPAPPressure = 20,
        BiLevelPro_EPAPPressure,
        BiLevelPro_RampShape,
        BiLevelPro_RampTime,
        BiLevelPro_AutoOn,
        BiLevelPro_AutoOff,

        /// <summary>
        /// Starting at 27 leaves 26 unused; the run covers 27 through 32, and the next start at 34
        /// leaves 33 unused.
        /// </summary>
        BiLevelWithBiFlex_IPAPPressure = 27,
        BiLevelWithBiFlex_EPAPPressure,
        BiLevelWithBiFlex_RampShape,
        BiLevelWithBiFlex_RampTime,
        BiLevelWithBiFlex_AutoOn,
        BiLevelWithBiFlex_AutoOff,

        S_IPAPPressure = 34,
        S_EPAPPressure,
        S_RiseTime,
        S_VentRamp,

        ST_IPAPPressure = 38,
        ST_EPAPPressure,
        ST_BreathRate,
        ST_TimedInspiration,
        ST_RiseTime,
        ST_VentRamp,

        T_IPAPPressure = 44,
        T_EPAPPressure,
        T_BreathRate,
        T_TimedInspiration,
        T_RiseTime,
        T_VentRamp,

        SynchronyCPAP_CPAPPressure = 50,
        SynchronyCPAP_VentRamp,

        /// <summary>
        /// 52 is a one-member group; the next prefix has no initializer and continues at 53 through
        /// 57, so its values depend on this member staying in place.
        /// </summary>
        GenericCPAP_CPAPPressure = 52,
        PointFiveCPAP_CPAPPressure,
        PointFiveCPAP_RampShape,
        PointFiveCPAP_RampTime,
        PointFiveCPAP_AutoOn,
        PointFiveCPAP_AutoOff,

        REMstarAutoCPAP_CPAPPressure = 58,
        REMstarAutoCPAP_RampTime,

        GenericBiLevel_IPAPPressure = 60,
        GenericBiLevel_EPAPPressure,

        PC_IPAPPressure = 62,
        PC_EPAPPressure,
        PC_BreathRate,
        PC_TimedInspiration,
        PC_RiseTime,
        PC_VentRamp,

        GenericAutoCPAP_MinPressure = 68,
        GenericAutoCPAP_MaxPressure,

        FourCMMinCPAP_CPAPPressure = 70,
        FourCMMinCPAP_RampShape,
        FourCMMinCPAP_RampTime,
        FourCMMinCPAP_AutoOn,
        FourCMMinCPAP_AutoOff,

        CPAPWithCFlex_CPAPPressure = 75,
        CPAPWithCFlex_RampShape,
        CPAPWithCFlex_RampTime,
        CPAPWithCFlex_AutoOffMaskAlert,

        /// <summary>
        /// 83 after the 78 above leaves 79 through 82 unused.
        /// </summary>
        REMstarLiteCPAP_CPAPPressure = 83,

        VAPSSMode_IPAPPressure = 84,
        VAPSSMode_EPAPPressure,
        VAPSSMode_RiseTime,
        VAPSSMode_VentRamp,
        /// <summary>
        /// Set to 89 instead of the 88 the count would give; each of the four AVAPS members skips
        /// the value before it in the same way, leaving 88, 96, 105 and 113 unused.
        /// </summary>
        VAPSSMode_AVAPS = 89,

        VAPSSTMode_IPAPPressure = 90,
        VAPSSTMode_EPAPPressure,
        VAPSSTMode_BreathRate,
        VAPSSTMode_TimedInspiration,
        VAPSSTMode_RiseTime,
        VAPSSTMode_VentRamp,
        VAPSSTMode_AVAPS = 97,

        VAPSTMode_IPAPPressure = 98,
        VAPSTMode_EPAPPressure,
        VAPSTMode_BreathRate,
        VAPSTMode_TimedInspiration,
        /// <summary>
        /// 103 skips 102 after TimedInspiration at 101, so this run has two gaps, 102 and 105.
        /// </summary>
        VAPSTMode_RiseTime = 103,
        VAPSTMode_VentRamp,
        VAPSTMode_AVAPS = 106,

        VAPSPCMode_IPAPPressure = 107,
        VAPSPCMode_EPAPPressure,
        VAPSPCMode_BreathRate,
        VAPSPCMode_TimedInspiration,
        VAPSPCMode_RiseTime,
        VAPSPCMode_VentRamp,
        VAPSPCMode_AVAPS = 114,

        /// <summary>
        /// After 114 above the count jumps to 142, leaving 115 through 141 unused; the four Min/Max
        /// pairs then run implicitly from 142 to 149 in the same mode order as the runs starting at
        /// 84, 90, 98 and 107.
        /// </summary>
        VAPSSMode_MinIPAPPressure = 142,
        VAPSSMode_MaxIPAPPressure,

        VAPSSTMode_MinIPAPPressure,
        VAPSSTMode_MaxIPAPPressure,

        VAPSTMode_MinIPAPPressure,
        VAPSTMode_MaxIPAPPressure,

        VAPSPCMode_MinIPAPPressure,
        VAPSPCMode_MaxIPAPPressure,

        /// <summary>
        /// 150 repeats the implicit count after 149, and the four Volume members follow the same
        /// mode order at 150 through 153.
        /// </summary>
        VAPSSMode_Volume = 150,
        VAPSSTMode_Volume,
        VAPSTMode_Volume,
        VAPSPCMode_Volume,

        REMstarPlusCPAP_CPAPPressure = 154,
        REMstarPlusCPAP_RampShape,
        REMstarPlusCPAP_RampTime,

        TravelPAPCPAP_CPAPPressure = 157,
        TravelPAPCPAP_RampShape,
        TravelPAPCPAP_RampTime,
        TravelPAPCPAP_AutoOffMaskAlert,

        REMstarPlusCPAPWithCFlex_CPAPPressure = 161,
        REMstarPlusCPAPWithCFlex_RampShape,
        REMstarPlusCPAPWithCFlex_RampeTime,

        /// <summary>
        /// Starting at 167 leaves 164 through 166 unused, and the runs from here continue without
        /// gaps up to 180.
        /// </summary>
        HarmonyS_IPAPPressure = 167,
        HarmonyS_EPAPPressure,
        HarmonyS_RampEnabled,
        HarmonyS_RampTime,

        HarmonySWithBiFlex_IPAPPressure = 171,
        HarmonySWithBiFlex_EPAPPressure,
        HarmonySWithBiFlex_RampEnabled,
        HarmonySWithBiFlex_RampeTime,

        HarmonyST_IPAPPressure = 175,
        HarmonyST_EPAPPressure,
        HarmonyST_RampEnabled,
        HarmonyST_RampTime,
        HarmonyST_TimedInspiration,
        HarmonyST_BreathRate,

        BiPAPPro2BiLevel_IPAPPressure = 181,
        BiPAPPro2BiLevel_EPAPPressure,
        BiPAPPro2BiLevel_RampEnabled,
        BiPAPPro2BiLevel_RampTime,
        /// <summary>
        /// Set to 186 rather than the 185 the count gives, so 185 is unused; the next two runs
        /// repeat this with their last member at 192 and 198, leaving 191 and 197 unused.
        /// </summary>
        BiPAPPro2BiLevel_AutoOff = 186,

        BiPAPPro2BiLevelWithBiFlex_IPAPPressure = 187,
        BiPAPPro2BiLevelWithBiFlex_EPAPPressure,
        BiPAPPro2BiLevelWithBiFlex_RampEnabled,
        BiPAPPro2BiLevelWithBiFlex_RampTime,
        BiPAPPro2BiLevelWithBiFlex_AutoOff = 192,

        BiPAPPlusBiLevel_IPAPPressure = 193,
        BiPAPPLusBiLevel_EPAPPressure,
        BiPAPPlusBiLevel_RampEnabled,
        BiPAPPlusBiLevel_RampTime,
        BiPAPPlusBiLevel_AutoOff = 198,

        AutoCPAPWithCFlex_MinPressure = 199,
        AutoCPAPWithCFlex_MaxPressure,
        AutoCPAPWithCFlex_AutoOffMaskAlert,

        REMstarAutoCFlexCPAP_CPAPPressure = 202,
        REMstarAutoCFlexCPAP_RampEnabled,
        REMstarAutoCFlexCPAP_RampTime,
        REMstarAutoCFLexCPAP_AutoOffMaskAlert,

        REMstarAutoCFlexAutoCPAP_MinPressure = 206,
        REMstarAutoCFlexAutoCPAP_MaxPressure,
        REMstarAutoCFlexAutoCPAP_AutoOffMaskAlert,

        /// <summary>
        /// The runs from 199 to 231 follow one another without gaps, each explicit start equal to
        /// the implicit count.
        /// </summary>
        AutoBiLevel_MinEPAPPressure = 209,
        AutoBiLevel_MaxIPAPPressure,
        AutoBiLevel_MaxPressureSupport,
        AutoBiLevel_AutoOff,

        AutoBiLevelWithBiFlex_MinEPAPPressure = 213,
        AutoBiLevelWithBiFlex_MaxIPAPPressure,
        AutoBiLevelWithBiFlex_MaxPressureSupport,
        AutoBiLevelWithBiFlex_AutoOff,

        BiPAPPlusBiFlex_IPAPPressure = 217,
        BiPAPPlusBiFlex_EPAPPressure,
        BiPAPPlusBiFlex_RampEnabled,
        BiPAPPlusBiFlex_RampTime,
        BiPAPPlusBiFlex_AutoOff,

        REMstarProMSeriesCPAP_CPAPPressure = 222,
        REMstarProMSeriesCPAP_RampTime,
        REMstarProMSeriesCPAP_MaskReminderPeriod,
        REMstarProMSeriesCPAP_MaskReminderText,

        REMstarProMSeriesCFlex_CPAPPressure = 226,
        REMstarProMSeriesCFlex_RampTime,
        REMstarProMSeriesCFlex_ComfortLock,
        REMstarProMSeriesCFlex_ComfortSetting,
        REMstarProMSeriesCFlex_MaskReminderPeriod,
        REMstarProMSeriesCFlex_MaskReminderText,

        /// <summary>
        /// From 232 the four runs sharing this prefix are contiguous: eight members at 232 through
        /// 239, then ten each at 240 through 249, 250 through 259 and 260 through 269, with the
        /// same member order within each.
        /// </summary>
        SynchronyPlusS_IPAPPressure = 232,
        SynchronyPlusS_MinIPAPPressure,
        SynchronyPlusS_MaxIPAPPressure,
        SynchronyPlusS_EPAPPressure,
        SynchronyPlusS_RampShape,
        SynchronyPlusS_RampTime,
        SynchronyPlusS_AVAPS,
        SynchronyPlusS_Volume,

        SynchronyPlusST_IPAPPressure = 240,
        SynchronyPlusST_MinIPAPPressure,
        SynchronyPlusST_MaxIPAPPressure,
        SynchronyPlusST_EPAPPressure,
        SynchronyPlusST_RampShape,
        SynchronyPlusST_RampeTime,
        SynchronyPlusST_AVAPS,
        SynchronyPlusST_Volume,
        SynchronyPlusST_TimedInspiration,
        SynchronyPlusST_BreathRate,

        SynchronyPlusT_IPAPPressure = 250,
        SynchronyPlusT_MinIPAPPressure,
        SynchronyPlusT_MaxIPAPPressure,
        SynchronyPlusT_EPAPPressure,
        SynchronyPlusT_RampShape,
        SynchronyPlusT_RampTime,
        SynchronyPlusT_AVAPS,
        SynchronyPlusT_Volume,
        SynchronyPlusT_TimedInspiration,
        SynchronyPlusT_BreathRate,

        SynchronyPlusPC_IPAPPressure = 260,
        SynchronyPlusPC_MinIPAPPressure,
        SynchronyPlusPC_MaxIPAPPressure,
        SynchronyPlusPC_EPAPPressure,
        SynchronyPlusPC_RampShape,
        SynchronyPlusPC_RampTime,
        SynchronyPlusPC_AVAPS,
        SynchronyPlusPC_Volume,
        SynchronyPlusPC_TimedInspiration,
        SynchronyPlusPC_BrathRate,

        /// <summary>
        /// These two are numbered 270 and 271 although their prefixes match the runs at 222 and
        /// 226; a setting added for an existing prefix can take a new value at the end like this
        /// without shifting any other member.
        /// </summary>
        REMstarProMSeriesCPAP_AHILeakDisplayEnabled = 270,
        REMstarProMSeriesCFlex_AHILeakDisplayEnabled = 271,

        MSeriesBiLevel_IPAPPressure = 272,
        MSeriesBiLevel_EPAPPressure,
        MSeriesBiLevel_RampEnabled,
        MSeriesBiLevel_RampTime,
        MSeriesBiLevel_MaskReminderPeriod,
        MSeriesBiLevel_MaskReminderText,
        MSeriesBiLevel_AHILeakDisplayEnabled,

        BiFlexWithComfortLock_IPAPPressure = 279,
        BiFlexWithComfortLock_EPAPPressure,
        BiFlexWithComfortLock_RampEnabled,
        BiFlexWithComfortLock_RampTime,
        BiFlexWithComfortLock_ComfortLock,
        BiFlexWithComfortLock_ComfortSetting,
        BiFlexWithComfortLock_MaskReminderPeriod,
        BiFlexWithComfortLock_MaskReminderText,
        BiFlexWithComfortLock_AHILeakDisplayEnabled,

        MSeriesAutoCPAP_MinPressure = 288,
        MSeriesAutoCPAP_MaxPressure,
        MSeriesAutoCPAP_RampEnabled,
        MSeriesAutoCPAP_RampTime,
        MSeriesAutoCPAP_MaskReminderPeriond,
        MSeriesAutoCPAP_MaskReminderText,
        MSeriesAutoCPAP_AHILeakDisplayEnabled,

        AutoCFlexWithComfortLock_MinPressure = 295,
        AutoCFlexWithComfortLock_MaxPressure,
        AutoCFlexWithComfortLock_RampEnabled,
        AutoCFlexWithComfortLock_RampTime,
        AutoCFlexWithComfortLock_ComfortLock,
        AutoCFlexWithComfortLock_ComfortSetting,
        AutoCFlexWithComfortLock_MaskReminderPeriond,
        AutoCFlexWithComfortLock_MaskReminderText,
        AutoCFlexWithComfortLock_AHILeakDisplayEnabled,

        MSeriesAutoBiLevel_MinEPAPPressure = 304,
        MSeriesAutoBiLevel_MaxIPAPPressure,
        MSeriesAutoBiLevel_MaxPressureSupport,
        MSeriesAutoBiLevel_RampEnabled,
        MSeriesAutoBiLevel_RampTime,
        MSeriesAutoBiLevel_MaskReminderPeriod,
        MSeriesAutoBiLevel_MaskReminderText,
        MSeriesAutoBiLevel_AHILeakDisplayEnabled,

        AutoBiFlexWithComfortLock_MinEPAPPressure = 312,
        AutoBiFlexWithComfortLock_MaxIPAPPressure,
        AutoBiFlexWithComfortLock_MaxPressureSupport,
        AutoBiFlexWithComfortLock_RampEnabled,
        AutoBiFlexWithComfortLock_RampTime,
        AutoBiFlexWithComfortLock_ComfortLock,
        AutoBiFlexWithComfortLock_ComfortSetting,
        AutoBiFlexWithComfortLock_MaskReminderPeriod,
        AutoBiFlexWithComfortLock_MaskReminderText,
        AutoBiFlexWithComfortLock_AHILeakDisplayEnabled,

        /// <summary>
        /// 322 through 325 follows 321 above directly, as do the two runs after it, ending at 336.
        /// </summary>
        SynchronyPlusSWithBiFlex_IPAPPressure = 322,
        SynchronyPlusSWithBiFlex_EPAPPressure,
        SynchronyPlusSWithBiFlex_RampShape,
        SynchronyPlusSWithBiFlex_RampTime,

        REMstarMLiteCPAP_CPAPPressure = 326,
        REMstarMLiteCPAP_RampTime,

        /// <summary>
        /// This run has nine members, 328 through 336; the next run starts at 337 with no gap.
        /// </summary>
        BiPAPautoSVHeartPAP_MaxIPAPPressure = 328,
        BiPAPautoSVHeartPAP_MinIPAPPressure,
        BiPAPautoSVHeartPAP_EPAPPressure,
        BiPAPautoSVHeartPAP_RiseTime,
        BiPAPautoSVHeartPAP_BrathRate,
        BiPAPautoSVHeartPAP_TimedInspiration,
        BiPAPautoSVHeartPAP_RampEnabled,
        BiPAPautoSVHeartPAP_RampTime,
        BiPAPautoSVHeartPAP_RampStartPressure,

        REMstarPlusMSeriesCPAP_CPAPPressure = 337,
        REMstarPlusMSeriesCPAP_RampTime,
        REMstarPlusMSeriesCPAP_MaskReminderPeriod,
        REMstarPlusMSeriesCPAP_MaskReminderText,

        REMstarPlusMSeriewCFlex_CPAPPressure = 341,
        REMstarPlusMSeriesCFlex_RampTime,
        REMstarPlusMSeriewCFlex_ComfortLock,
        REMstarPlusMSeriewCFlex_ComfortSetting,
        REMstarPlusMSeriewCFlex_MaskReminderPeriond,
        REMstarPlusMSeriewCFlex_MaskReminderText,

        BiPAPautoSVWithSmartCard_MaxIPAPPressure = 347,
        BiPAPautoSVWithSmartCard_MinIPAPPressure,
        BiPAPautoSVWithSmartCard_EPAPPressure,
        BiPAPautoSVWithSmartCard_RiseTime,
        BiPAPautoSVWithSmartCard_BreathRate,
        BiPAPautoSVWithSmartCard_TimedInspiration,
        BiPAPautoSVWithSmartCard_RampEnabled,
        BiPAPautoSVWithSmartCard_RampTime,

        /// <summary>
        /// The last run covers 355 through 364 with ten members.
        /// </summary>
        AutoCPAPWithAFlex_MinPressure = 355,
        AutoCPAPWithAFlex_MaxPressure,
        AutoCPAPWithAFlex_RampEnabled,
        AutoCPAPWithAFlex_RampTime,
        AutoCPAPWithAFlex_ComfortLock,
        AutoCPAPWithAFlex_ComfortSetting,
        AutoCPAPWithAFlex_ComfortType,
        AutoCPAPWithAFlex_MaskReminderPeriod,
        AutoCPAPWithAFlex_MaskReminderText,
        AutoCPAPWithAFlex_AHILeakDisplayEnabled,
        /// <summary>
        /// Explicit 365 is one past the 364 above, so it changes no value; a member added after it
        /// would take 366.
        /// </summary>
        SleepEasyHumidifierEnabled = 365
    };
}
