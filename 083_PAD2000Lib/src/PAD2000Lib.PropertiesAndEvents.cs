/*
 * The parts of the PAD2000 type library that PAD2000Lib.cs lacks: the properties of the control's
 * dispatch interface (which AxPAD2000Lib.AxPad2000 reads and writes), the coclass interfaces Pad2000
 * and CustomMOS, and the event interface _DPad2000Events_Event with its provider's event members.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace PAD2000Lib
{
    public partial interface _DPad2000
    {
        [DispId(1)] string TypdatPath { get; set; }
        [DispId(2)] string DataPathCDF { get; set; }
        [DispId(3)] string InputFile { get; set; }
        [DispId(4)] bool VisibleToolbar { get; set; }
        [DispId(5)] string OutputFile { get; set; }
        [DispId(6)] short ZoomDiff { get; set; }
        [DispId(7)] int ShowMode { get; set; }
        [DispId(8)] uint ColorHelpLines { get; set; }
        [DispId(9)] uint ColorInnerParts { get; set; }
        [DispId(10)] uint ColorOuterParts { get; set; }
        [DispId(11)] uint ColorActivePart { get; set; }
        [DispId(12)] uint ColorBuildGroups { get; set; }
        [DispId(13)] uint ColorUnits { get; set; }
        [DispId(14)] uint ColorCustomParts { get; set; }
        [DispId(15)] uint ColorSelectedParts { get; set; }
        [DispId(16)] enumModelOptionDlgFace AVFashion { get; set; }
        [DispId(17)] uint ColorNonValidParts { get; set; }
        [DispId(18)] uint ColorCircle { get; set; }
        [DispId(19)] uint ColorInnerLines { get; set; }
        [DispId(20)] bool HelpTextOn { get; set; }
        [DispId(21)] bool StatusBarOn { get; set; }
        [DispId(22)] bool InfoBarOn { get; set; }
        [DispId(23)] enumColorOfInvalidParts NonValidParts { get; set; }
        [DispId(24)] bool Calculation { get; set; }
        [DispId(25)] string RegistryKeyName { get; set; }
        [DispId(26)] bool CarPictureOn { get; set; }
        [DispId(27)] enumModelOptionDlgTestLevel AVTestLevel { get; set; }
        [DispId(28)] bool PricesOn { get; set; }
        [DispId(29)] short RepairButtonStyle { get; set; }
        [DispId(30)] enumLogic Logic { get; set; }
        [DispId(31)] bool CircleFilter { get; set; }
        [DispId(32)] bool QuestionHU { get; set; }
        [DispId(33)] uint ColorOtherParts { get; set; }
        [DispId(34)] bool ZoomOnceOn { get; set; }
        [DispId(35)] enumZoneExpansion ZoneExpand { get; set; }
        [DispId(36)] bool DirectOptionsOn { get; set; }
        [DispId(37)] bool MultiselectPenOn { get; set; }
        [DispId(38)] bool ExitQuestion { get; set; }
        [DispId(39)] bool MenuOn { get; set; }
        [DispId(40)] bool PadTreePartsOn { get; set; }
        [DispId(41)] bool SearchOn { get; set; }
        [DispId(42)] bool ShortcutMenuOn { get; set; }
        [DispId(43)] bool ChecklistSwitch { get; set; }
        [DispId(44)] bool GraphZoneSelOn { get; set; }
        [DispId(45)] bool ShopTrayOn { get; set; }
        [DispId(46)] enumAZTTWMode AZTTWMode { get; set; }
        [DispId(47)] bool OptionsOn { get; set; }
        [DispId(48)] short StartMode { get; set; }
        [DispId(49)] enumUTselection UTselection { get; set; }
        [DispId(50)] bool LightOn { get; set; }
        [DispId(51)] string DecimalSeparator { get; set; }
        [DispId(52)] bool ErrorBoxesOn { get; set; }
        [DispId(53)] string ClickdatPath { get; set; }
        [DispId(54)] bool XMValueOn { get; set; }
        [DispId(55)] string DatasetCode { get; set; }
        [DispId(56)] enumDataLanguage DataLanguage { get; set; }
        [DispId(57)] string ConstNSPPath { get; set; }
        [DispId(58)] string ConstMOPath { get; set; }
        [DispId(59)] bool EuroActive { get; set; }
        [DispId(60)] double EuroRate { get; set; }
        [DispId(61)] string CountryCode { get; set; }
        [DispId(62)] bool UniPriceWUOn { get; set; }
        [DispId(63)] string CalcdatPath { get; set; }
        [DispId(64)] short OptimalPercentage { get; set; }
        [DispId(65)] double LabRateBrkLocM { get; set; }
        [DispId(66)] double LabRateBrkLocP { get; set; }
        [DispId(67)] double LabRateBrkEurM { get; set; }
        [DispId(68)] double LabRateBrkEurP { get; set; }
        [DispId(69)] short UserInterfaceLanguage { get; set; }
        [DispId(70)] string VNCModelName { get; set; }
        [DispId(71)] string Password { get; set; }
        [DispId(72)] bool ReadOnly { get; set; }
        [DispId(73)] enumStartView StartView { get; set; }
        [DispId(74)] bool DoNotAskPriceAndWU { get; set; }
        [DispId(75)] string PadPath { get; }
        [DispId(84)] int ColorSameGuideNumber { get; set; }
        [DispId(85)] string SearchTreeDataPath { get; set; }
        [DispId(86)] string PaintDefDataPath { get; set; }
        [DispId(87)] string ModelListPath { get; set; }
        [DispId(88)] string HailAssembliesPath { get; set; }
        [DispId(89)] string LanteTroIniPath { get; set; }
        [DispId(90)] bool DataChanged { get; set; }
        [DispId(91)] int ColorInnerLinesNonPlausible { get; set; }
        [DispId(92)] int ColorCustomPartsNonPlausible { get; set; }
        [DispId(95)] string AlternativeRepair { get; set; }
        [DispId(96)] int ColorSelectedLeftPart { get; set; }
        [DispId(97)] int ColorSelectedRightPart { get; set; }
        [DispId(98)] int ColorSelectedMainPart { get; set; }
        [DispId(102)] string AIRCTipsPath { get; set; }
        [DispId(103)] string AIRCOnlinePath { get; set; }
        [DispId(104)] string WTBDownloadHostName { get; set; }
        [DispId(105)] string WTBDownloadPort { get; set; }
        [DispId(106)] string WTBDownloadCountryId { get; set; }
        [DispId(107)] string LicenseFilePath { get; set; }
        [DispId(108)] string AZTTipsPath { get; set; }
        [DispId(109)] string ManufacturerTipsPath { get; set; }
        [DispId(110)] string OtherSourceTipsPath { get; set; }
    }

    public partial class Pad2000Class
    {
        [DispId(1)] public virtual extern string TypdatPath { get; set; }
        [DispId(2)] public virtual extern string DataPathCDF { get; set; }
        [DispId(3)] public virtual extern string InputFile { get; set; }
        [DispId(4)] public virtual extern bool VisibleToolbar { get; set; }
        [DispId(5)] public virtual extern string OutputFile { get; set; }
        [DispId(6)] public virtual extern short ZoomDiff { get; set; }
        [DispId(7)] public virtual extern int ShowMode { get; set; }
        [DispId(8)] public virtual extern uint ColorHelpLines { get; set; }
        [DispId(9)] public virtual extern uint ColorInnerParts { get; set; }
        [DispId(10)] public virtual extern uint ColorOuterParts { get; set; }
        [DispId(11)] public virtual extern uint ColorActivePart { get; set; }
        [DispId(12)] public virtual extern uint ColorBuildGroups { get; set; }
        [DispId(13)] public virtual extern uint ColorUnits { get; set; }
        [DispId(14)] public virtual extern uint ColorCustomParts { get; set; }
        [DispId(15)] public virtual extern uint ColorSelectedParts { get; set; }
        [DispId(16)] public virtual extern enumModelOptionDlgFace AVFashion { get; set; }
        [DispId(17)] public virtual extern uint ColorNonValidParts { get; set; }
        [DispId(18)] public virtual extern uint ColorCircle { get; set; }
        [DispId(19)] public virtual extern uint ColorInnerLines { get; set; }
        [DispId(20)] public virtual extern bool HelpTextOn { get; set; }
        [DispId(21)] public virtual extern bool StatusBarOn { get; set; }
        [DispId(22)] public virtual extern bool InfoBarOn { get; set; }
        [DispId(23)] public virtual extern enumColorOfInvalidParts NonValidParts { get; set; }
        [DispId(24)] public virtual extern bool Calculation { get; set; }
        [DispId(25)] public virtual extern string RegistryKeyName { get; set; }
        [DispId(26)] public virtual extern bool CarPictureOn { get; set; }
        [DispId(27)] public virtual extern enumModelOptionDlgTestLevel AVTestLevel { get; set; }
        [DispId(28)] public virtual extern bool PricesOn { get; set; }
        [DispId(29)] public virtual extern short RepairButtonStyle { get; set; }
        [DispId(30)] public virtual extern enumLogic Logic { get; set; }
        [DispId(31)] public virtual extern bool CircleFilter { get; set; }
        [DispId(32)] public virtual extern bool QuestionHU { get; set; }
        [DispId(33)] public virtual extern uint ColorOtherParts { get; set; }
        [DispId(34)] public virtual extern bool ZoomOnceOn { get; set; }
        [DispId(35)] public virtual extern enumZoneExpansion ZoneExpand { get; set; }
        [DispId(36)] public virtual extern bool DirectOptionsOn { get; set; }
        [DispId(37)] public virtual extern bool MultiselectPenOn { get; set; }
        [DispId(38)] public virtual extern bool ExitQuestion { get; set; }
        [DispId(39)] public virtual extern bool MenuOn { get; set; }
        [DispId(40)] public virtual extern bool PadTreePartsOn { get; set; }
        [DispId(41)] public virtual extern bool SearchOn { get; set; }
        [DispId(42)] public virtual extern bool ShortcutMenuOn { get; set; }
        [DispId(43)] public virtual extern bool ChecklistSwitch { get; set; }
        [DispId(44)] public virtual extern bool GraphZoneSelOn { get; set; }
        [DispId(45)] public virtual extern bool ShopTrayOn { get; set; }
        [DispId(46)] public virtual extern enumAZTTWMode AZTTWMode { get; set; }
        [DispId(47)] public virtual extern bool OptionsOn { get; set; }
        [DispId(48)] public virtual extern short StartMode { get; set; }
        [DispId(49)] public virtual extern enumUTselection UTselection { get; set; }
        [DispId(50)] public virtual extern bool LightOn { get; set; }
        [DispId(51)] public virtual extern string DecimalSeparator { get; set; }
        [DispId(52)] public virtual extern bool ErrorBoxesOn { get; set; }
        [DispId(53)] public virtual extern string ClickdatPath { get; set; }
        [DispId(54)] public virtual extern bool XMValueOn { get; set; }
        [DispId(55)] public virtual extern string DatasetCode { get; set; }
        [DispId(56)] public virtual extern enumDataLanguage DataLanguage { get; set; }
        [DispId(57)] public virtual extern string ConstNSPPath { get; set; }
        [DispId(58)] public virtual extern string ConstMOPath { get; set; }
        [DispId(59)] public virtual extern bool EuroActive { get; set; }
        [DispId(60)] public virtual extern double EuroRate { get; set; }
        [DispId(61)] public virtual extern string CountryCode { get; set; }
        [DispId(62)] public virtual extern bool UniPriceWUOn { get; set; }
        [DispId(63)] public virtual extern string CalcdatPath { get; set; }
        [DispId(64)] public virtual extern short OptimalPercentage { get; set; }
        [DispId(65)] public virtual extern double LabRateBrkLocM { get; set; }
        [DispId(66)] public virtual extern double LabRateBrkLocP { get; set; }
        [DispId(67)] public virtual extern double LabRateBrkEurM { get; set; }
        [DispId(68)] public virtual extern double LabRateBrkEurP { get; set; }
        [DispId(69)] public virtual extern short UserInterfaceLanguage { get; set; }
        [DispId(70)] public virtual extern string VNCModelName { get; set; }
        [DispId(71)] public virtual extern string Password { get; set; }
        [DispId(72)] public virtual extern bool ReadOnly { get; set; }
        [DispId(73)] public virtual extern enumStartView StartView { get; set; }
        [DispId(74)] public virtual extern bool DoNotAskPriceAndWU { get; set; }
        [DispId(75)] public virtual extern string PadPath { get; }
        [DispId(84)] public virtual extern int ColorSameGuideNumber { get; set; }
        [DispId(85)] public virtual extern string SearchTreeDataPath { get; set; }
        [DispId(86)] public virtual extern string PaintDefDataPath { get; set; }
        [DispId(87)] public virtual extern string ModelListPath { get; set; }
        [DispId(88)] public virtual extern string HailAssembliesPath { get; set; }
        [DispId(89)] public virtual extern string LanteTroIniPath { get; set; }
        [DispId(90)] public virtual extern bool DataChanged { get; set; }
        [DispId(91)] public virtual extern int ColorInnerLinesNonPlausible { get; set; }
        [DispId(92)] public virtual extern int ColorCustomPartsNonPlausible { get; set; }
        [DispId(95)] public virtual extern string AlternativeRepair { get; set; }
        [DispId(96)] public virtual extern int ColorSelectedLeftPart { get; set; }
        [DispId(97)] public virtual extern int ColorSelectedRightPart { get; set; }
        [DispId(98)] public virtual extern int ColorSelectedMainPart { get; set; }
        [DispId(102)] public virtual extern string AIRCTipsPath { get; set; }
        [DispId(103)] public virtual extern string AIRCOnlinePath { get; set; }
        [DispId(104)] public virtual extern string WTBDownloadHostName { get; set; }
        [DispId(105)] public virtual extern string WTBDownloadPort { get; set; }
        [DispId(106)] public virtual extern string WTBDownloadCountryId { get; set; }
        [DispId(107)] public virtual extern string LicenseFilePath { get; set; }
        [DispId(108)] public virtual extern string AZTTipsPath { get; set; }
        [DispId(109)] public virtual extern string ManufacturerTipsPath { get; set; }
        [DispId(110)] public virtual extern string OtherSourceTipsPath { get; set; }

        public virtual extern event _DPad2000Events_PadDestroyedEventHandler PadDestroyed;

        public virtual extern event _DPad2000Events_LoadedEventHandler Loaded;
    }

    [Guid("72B4EB5C-31C6-11D1-80C7-0000C00F1DAA")]
    [CoClass(typeof(Pad2000Class))]
    [ComImport]
    public interface Pad2000 : _DPad2000, _DPad2000Events_Event
    {
    }

    [Guid("605E0221-0900-11D3-830C-004F4E015DFB")]
    [CoClass(typeof(CustomMOSClass))]
    [ComImport]
    public interface CustomMOS : ICustomMOS
    {
    }

    [ComEventInterface(typeof(_DPad2000Events), typeof(_DPad2000Events_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _DPad2000Events_Event
    {
        event _DPad2000Events_PadDestroyedEventHandler PadDestroyed;

        event _DPad2000Events_LoadedEventHandler Loaded;
    }

    internal sealed partial class _DPad2000Events_EventProvider
    {
        event _DPad2000Events_PadDestroyedEventHandler _DPad2000Events_Event.PadDestroyed
        {
            add { add_PadDestroyed(value); }
            remove { remove_PadDestroyed(value); }
        }

        event _DPad2000Events_LoadedEventHandler _DPad2000Events_Event.Loaded
        {
            add { add_Loaded(value); }
            remove { remove_Loaded(value); }
        }

        /// <summary>
        /// Unadvises every sink still attached and releases the connection point.
        /// </summary>
        public void Finalize()
        {
            lock (this)
            {
                if (m_ConnectionPoint == null)
                    return;
                foreach (_DPad2000Events_SinkHelper helper in m_aEventSinkHelpers)
                    m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                Marshal.ReleaseComObject(m_ConnectionPoint);
                m_ConnectionPoint = null;
                m_aEventSinkHelpers = null;
            }
        }
    }
}
