/*
 * Numbers each device model, with Invalid as 0 and most members counting up implicitly from a few
 * explicit values. Gaps are left at 2, 17, 21 through 25 and 58 through 70.
 */
using System;
using Encore.DataContainers;

using Encore.EDI.DataContainers;
namespace Encore.EDI.DataContainers
{
    /// <summary>
    /// Types of devices.
    /// </summary>
    [Serializable]
    public enum DeviceTypes
    {
        Invalid,

        AriaLX,
        /// <summary>
        /// Explicit 3 leaves 2 unused; the members after it count up to 16 on the last member of
        /// this run.
        /// </summary>
        REMstarPro = 3,
        REMstarNova,
        REMstarPhonix,
        REMstarSomnia,
        VirtuosoLX,
        DuetLX,
        BiPAPPro,
        BiPAPSynchronyS,
        BiPAPSynchronyST,
        REMstarAuto,
        GenericCPAP,
        GenericBiLevel,
        GenericAutoCPAP,
        REMstarLite,

        REMstarProWithCFlex = 18,
        REMstarCFlex,

        BiPAPSynchronyAVAPS = 20,

        /// <summary>
        /// 26 starts an implicit run of 32 members ending at 57; inserting a member inside it would
        /// renumber everything below.
        /// </summary>
        REMstarPlus = 26,
        TravelPAP,
        NOMAAD,
        REMstarPlusWithCFlex,
        BiPAPHarmony,
        BiPAPPro2,
        BiPAPPlus,
        REMstar,
        REMstarAutoWithCFlex,
        REMstarPro2WithCFlex,
        REMstarPlusWithSmartCard,
        REMstarCFlex2,
        BiPAPST,
        BiPAPAuto,
        REMstarPlusMSeries,
        REMstarMSeries,
        BiPAPSynchrony,
        REMstarProMSeries,
        REMstarAutoMSeries,
        BiPAPPlusMSeries,
        BiPAPAutoMSeries,
        REMstarProEMSeries,
        REMstarPhonixMSeries,
        REMstarSomniaMSeries,
        BiPAPautoSVHeartPAP,
        BiPAPautoSVWithSmartCard,
        REMstarAutoMSeriesWithAFlex,
        BiPAPAVAPS,
        SleepEasy,
        BiPAPHome,
        BiPAPPVAVAPS,
        REMstarMSeriesWithSmartCard,
        REMstarPR = 71
    };
}
