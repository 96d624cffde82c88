// Stand-in for the PAD2000 OCX, the graphical parts-selection control, which can't be had (it has
// no Linux build). AxPAD2000Lib.AxPad2000 creates this class where there is no COM. It draws and
// calculates nothing: it keeps the properties it is given, answers every licence query unlicensed,
// and its dialogs close at once with nothing changed (GetAV hands back the options it was given, the
// pad writes its input file unchanged to its output file).
using System;
using System.IO;

namespace PAD2000Lib
{
    public class Pad2000Class : _DPad2000, _DPad2000Events_Event
    {
        private string m_File = string.Empty;

        public event _DPad2000Events_PadDestroyedEventHandler PadDestroyed;
        public event _DPad2000Events_LoadedEventHandler Loaded;

        public string TypdatPath { get; set; }
        public string DataPathCDF { get; set; }
        public string InputFile { get; set; }
        public bool VisibleToolbar { get; set; }
        public string OutputFile { get; set; }
        public short ZoomDiff { get; set; }
        public int ShowMode { get; set; }
        public uint ColorHelpLines { get; set; }
        public uint ColorInnerParts { get; set; }
        public uint ColorOuterParts { get; set; }
        public uint ColorActivePart { get; set; }
        public uint ColorBuildGroups { get; set; }
        public uint ColorUnits { get; set; }
        public uint ColorCustomParts { get; set; }
        public uint ColorSelectedParts { get; set; }
        public enumModelOptionDlgFace AVFashion { get; set; }
        public uint ColorNonValidParts { get; set; }
        public uint ColorCircle { get; set; }
        public uint ColorInnerLines { get; set; }
        public bool HelpTextOn { get; set; }
        public bool StatusBarOn { get; set; }
        public bool InfoBarOn { get; set; }
        public enumColorOfInvalidParts NonValidParts { get; set; }
        public bool Calculation { get; set; }
        public string RegistryKeyName { get; set; }
        public bool CarPictureOn { get; set; }
        public enumModelOptionDlgTestLevel AVTestLevel { get; set; }
        public bool PricesOn { get; set; }
        public short RepairButtonStyle { get; set; }
        public enumLogic Logic { get; set; }
        public bool CircleFilter { get; set; }
        public bool QuestionHU { get; set; }
        public uint ColorOtherParts { get; set; }
        public bool ZoomOnceOn { get; set; }
        public enumZoneExpansion ZoneExpand { get; set; }
        public bool DirectOptionsOn { get; set; }
        public bool MultiselectPenOn { get; set; }
        public bool ExitQuestion { get; set; }
        public bool MenuOn { get; set; }
        public bool PadTreePartsOn { get; set; }
        public bool SearchOn { get; set; }
        public bool ShortcutMenuOn { get; set; }
        public bool ChecklistSwitch { get; set; }
        public bool GraphZoneSelOn { get; set; }
        public bool ShopTrayOn { get; set; }
        public enumAZTTWMode AZTTWMode { get; set; }
        public bool OptionsOn { get; set; }
        public short StartMode { get; set; }
        public enumUTselection UTselection { get; set; }
        public bool LightOn { get; set; }
        public string DecimalSeparator { get; set; }
        public bool ErrorBoxesOn { get; set; }
        public string ClickdatPath { get; set; }
        public bool XMValueOn { get; set; }
        public string DatasetCode { get; set; }
        public enumDataLanguage DataLanguage { get; set; }
        public string ConstNSPPath { get; set; }
        public string ConstMOPath { get; set; }
        public bool EuroActive { get; set; }
        public double EuroRate { get; set; }
        public string CountryCode { get; set; }
        public bool UniPriceWUOn { get; set; }
        public string CalcdatPath { get; set; }
        public short OptimalPercentage { get; set; }
        public double LabRateBrkLocM { get; set; }
        public double LabRateBrkLocP { get; set; }
        public double LabRateBrkEurM { get; set; }
        public double LabRateBrkEurP { get; set; }
        public short UserInterfaceLanguage { get; set; }
        public string VNCModelName { get; set; }
        public string Password { get; set; }
        public bool ReadOnly { get; set; }
        public enumStartView StartView { get; set; }
        public bool DoNotAskPriceAndWU { get; set; }
        public int ColorSameGuideNumber { get; set; }
        public string SearchTreeDataPath { get; set; }
        public string PaintDefDataPath { get; set; }
        public string ModelListPath { get; set; }
        public string HailAssembliesPath { get; set; }
        public string LanteTroIniPath { get; set; }
        public bool DataChanged { get; set; }
        public int ColorInnerLinesNonPlausible { get; set; }
        public int ColorCustomPartsNonPlausible { get; set; }
        public string AlternativeRepair { get; set; }
        public int ColorSelectedLeftPart { get; set; }
        public int ColorSelectedRightPart { get; set; }
        public int ColorSelectedMainPart { get; set; }
        public string AIRCTipsPath { get; set; }
        public string AIRCOnlinePath { get; set; }
        public string WTBDownloadHostName { get; set; }
        public string WTBDownloadPort { get; set; }
        public string WTBDownloadCountryId { get; set; }
        public string LicenseFilePath { get; set; }
        public string AZTTipsPath { get; set; }
        public string ManufacturerTipsPath { get; set; }
        public string OtherSourceTipsPath { get; set; }

        public string PadPath
        {
            get { return AppDomain.CurrentDomain.BaseDirectory; }
        }

        public bool GetLicence(string cWhat)
        {
            return false;
        }

        public int LoadKalkulation(short nCurZone)
        {
            return 0;
        }

        public bool LoadData(string cManufacturer, string cCarType)
        {
            if (Loaded != null)
                Loaded(0);
            return true;
        }

        public int ShowPad()
        {
            if (!string.IsNullOrEmpty(InputFile) && !string.IsNullOrEmpty(OutputFile) && File.Exists(InputFile))
                File.Copy(InputFile, OutputFile, true);
            if (PadDestroyed != null)
                PadDestroyed(0);
            return 0;
        }

        public bool RegistrationNumber(string cCode)
        {
            return true;
        }

        public string GetAV(string cInitAV, short nStyle, short nPlausibility, bool bSubType, bool bPen, bool bLight, string cManufacturer, string cMainType)
        {
            return cInitAV;
        }

        public int EditUserData(short nWhat)
        {
            return 0;
        }

        public object CustomMOS(string Grp)
        {
            return null;
        }

        public string GetRF(int bShow)
        {
            return string.Empty;
        }

        public string GetLF(int bShow)
        {
            return string.Empty;
        }

        public int CreateFile(string CustomerID, string Manufacturer, string Model, string Submodel, string ModelOptions, string UnitOfMechanicalLabourRate, string MechanicalLabourRate1, string MechanicalLabourRate2, string MechanicalLabourRate3, string UnitOfPaintLabourRate, string PaintLabourRate, string PaintSystem)
        {
            m_File = string.Empty;
            return 0;
        }

        public string GetFileAsString()
        {
            return m_File;
        }

        public int PutFileAsString(string FileString)
        {
            m_File = FileString;
            return 0;
        }

        public void AboutBox()
        {
        }
    }
}
