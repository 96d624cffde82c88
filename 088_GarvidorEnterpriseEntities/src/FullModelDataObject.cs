/*
 * Holds a flat, serializable snapshot of a FullModel entity, so its values can be carried apart
 * from the entity itself. The copy constructor reads the entity field by field. It takes a value
 * only when the entity's IsNull flag for that field is false. CopyBack then pushes every stored
 * value onto a FullModel, in the same order the constructor read them. Between those two calls the
 * object is a plain set of getters and setters with no validation, so any value a caller assigns
 * is written back unchanged. Null state is not kept: a field skipped on the way in keeps its
 * type's default and is written back as that default.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
    /// <summary>
    /// Marked serializable so the snapshot can be written out by runtime serializers. Every field
    /// is a Guid, bool, double, int, string or VehicleTypeEnum value, so the state holds no
    /// reference back to the entity it came from.
    /// </summary>
    [Serializable]
    public class FullModelDataObject
    {
        /// <summary>
        /// Starts as Guid.Empty. An instance made by the parameterless constructor carries this
        /// value into CopyBack unless OBID is set first.
        /// </summary>
        private Guid m_OBID = Guid.Empty;
        /// <summary>
        /// Defaults to false and stays false when the source field is flagged null, because the
        /// constructor then skips the copy.
        /// </summary>
        private bool m_AZTAddScratchResist;
        /// <summary>
        /// Each AZTPrep flag is paired with a double of the same name plus a WU suffix. The two
        /// halves of a pair are copied and written back independently, so nothing here stops a
        /// false flag from sitting next to a nonzero WU value, or the reverse.
        /// </summary>
        private bool m_AZTPrepColours;
        private double m_AZTPrepColoursWU;
        private bool m_AZTPrepDegrease;
        private double m_AZTPrepDegreaseWU;
        private bool m_AZTPrepIDManuf;
        private double m_AZTPrepIDManufWU;
        private bool m_AZTPrepMaskGlass;
        private double m_AZTPrepMaskGlassWU;
        private bool m_AZTPrepMasking;
        private double m_AZTPrepMaskingWU;
        private bool m_AZTPrepMixing;
        private double m_AZTPrepMixingWU;
        private bool m_AZTPrepSample;
        private double m_AZTPrepSampleWU;
        /// <summary>
        /// String fields stay null in two cases: when the source field is flagged null, and when
        /// the source itself holds null. CopyBack then assigns null to the target in both cases.
        /// </summary>
        private string m_Cvp_Manufacturer;
        private string m_Cvp_Manufcode;
        private string m_Cvp_Modcode;
        private string m_Cvp_Model;
        private string m_Cvp_Modeloptions;
        private string m_Cvp_Vercode;
        private string m_Cvp_Version;
        private string m_Cvp_Versionc;
        private string m_DateCode;
        private string m_DoorsCode;
        private string m_EngineCode;
        private bool m_IsImported;
        private string m_ModelOptions;
        /// <summary>
        /// Int fields such as this one default to 0. After a round trip, a source value that was
        /// flagged null and a real 0 cannot be told apart.
        /// </summary>
        private int m_PhantomTimeBasis;
        private string m_SModelCode;
        private string m_VehicleAddModOpsCode01;
        private string m_VehicleAddModOpsCode02;
        private string m_VehicleAddModOpsDesc01;
        private string m_VehicleAddModOpsDesc02;
        private bool m_VehicleApprox;
        private string m_VersionModelSheet;
        private string m_ManufacturerName;
        private string m_ManufDatCode;
        private string m_ModelName;
        private int m_NumDoors;
        private int m_NumSeats;
        private string m_OriginalManufacturerName;
        private string m_OriginalModelName;
        private string m_OriginalSubModelName;
        private string m_PaintCodes;
        private string m_SubModelName;
        /// <summary>
        /// Holds the enum's default value, the one equal to 0, when the source VehicleType is
        /// flagged null.
        /// </summary>
        private VehicleTypeEnum m_VehicleType;
        /// <summary>
        /// The identity is read from the entity's OBID property by the constructor. CopyBack writes
        /// it back through OID.OBID instead.
        /// </summary>
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
       
        /// <summary>
        /// Builds the snapshot from an existing entity. copyFrom must not be null, since the first
        /// statement reads copyFrom.OBID. Each later line tests the matching IsNull flag before
        /// reading the value, so a flagged field leaves its member at its initial default. Example:
        /// if IsNull.NumSeats is true, m_NumSeats stays 0 and NumSeats returns 0.
        /// </summary>
        public FullModelDataObject(FullModel copyFrom)
        {
          // OBID is taken without any IsNull check, so it is copied in every case.
          m_OBID = copyFrom.OBID;
          // The IsNull test comes before the read, so a field flagged as null is never read at
          // all. Every guarded line below follows the same test-then-read pattern.
          if(!copyFrom.IsNull.AZTAddScratchResist) m_AZTAddScratchResist = copyFrom.AZTAddScratchResist;
          if(!copyFrom.IsNull.AZTPrepColours) m_AZTPrepColours = copyFrom.AZTPrepColours;
          if(!copyFrom.IsNull.AZTPrepColoursWU) m_AZTPrepColoursWU = copyFrom.AZTPrepColoursWU;
          if(!copyFrom.IsNull.AZTPrepDegrease) m_AZTPrepDegrease = copyFrom.AZTPrepDegrease;
          if(!copyFrom.IsNull.AZTPrepDegreaseWU) m_AZTPrepDegreaseWU = copyFrom.AZTPrepDegreaseWU;
          if(!copyFrom.IsNull.AZTPrepIDManuf) m_AZTPrepIDManuf = copyFrom.AZTPrepIDManuf;
          if(!copyFrom.IsNull.AZTPrepIDManufWU) m_AZTPrepIDManufWU = copyFrom.AZTPrepIDManufWU;
          if(!copyFrom.IsNull.AZTPrepMaskGlass) m_AZTPrepMaskGlass = copyFrom.AZTPrepMaskGlass;
          if(!copyFrom.IsNull.AZTPrepMaskGlassWU) m_AZTPrepMaskGlassWU = copyFrom.AZTPrepMaskGlassWU;
          if(!copyFrom.IsNull.AZTPrepMasking) m_AZTPrepMasking = copyFrom.AZTPrepMasking;
          if(!copyFrom.IsNull.AZTPrepMaskingWU) m_AZTPrepMaskingWU = copyFrom.AZTPrepMaskingWU;
          if(!copyFrom.IsNull.AZTPrepMixing) m_AZTPrepMixing = copyFrom.AZTPrepMixing;
          if(!copyFrom.IsNull.AZTPrepMixingWU) m_AZTPrepMixingWU = copyFrom.AZTPrepMixingWU;
          if(!copyFrom.IsNull.AZTPrepSample) m_AZTPrepSample = copyFrom.AZTPrepSample;
          if(!copyFrom.IsNull.AZTPrepSampleWU) m_AZTPrepSampleWU = copyFrom.AZTPrepSampleWU;
          if(!copyFrom.IsNull.Cvp_Manufacturer) m_Cvp_Manufacturer = copyFrom.Cvp_Manufacturer;
          if(!copyFrom.IsNull.Cvp_Manufcode) m_Cvp_Manufcode = copyFrom.Cvp_Manufcode;
          if(!copyFrom.IsNull.Cvp_Modcode) m_Cvp_Modcode = copyFrom.Cvp_Modcode;
          if(!copyFrom.IsNull.Cvp_Model) m_Cvp_Model = copyFrom.Cvp_Model;
          if(!copyFrom.IsNull.Cvp_Modeloptions) m_Cvp_Modeloptions = copyFrom.Cvp_Modeloptions;
          if(!copyFrom.IsNull.Cvp_Vercode) m_Cvp_Vercode = copyFrom.Cvp_Vercode;
          if(!copyFrom.IsNull.Cvp_Version) m_Cvp_Version = copyFrom.Cvp_Version;
          if(!copyFrom.IsNull.Cvp_Versionc) m_Cvp_Versionc = copyFrom.Cvp_Versionc;
          if(!copyFrom.IsNull.DateCode) m_DateCode = copyFrom.DateCode;
          if(!copyFrom.IsNull.DoorsCode) m_DoorsCode = copyFrom.DoorsCode;
          if(!copyFrom.IsNull.EngineCode) m_EngineCode = copyFrom.EngineCode;
          if(!copyFrom.IsNull.IsImported) m_IsImported = copyFrom.IsImported;
          if(!copyFrom.IsNull.ModelOptions) m_ModelOptions = copyFrom.ModelOptions;
          if(!copyFrom.IsNull.PhantomTimeBasis) m_PhantomTimeBasis = copyFrom.PhantomTimeBasis;
          if(!copyFrom.IsNull.SModelCode) m_SModelCode = copyFrom.SModelCode;
          if(!copyFrom.IsNull.VehicleAddModOpsCode01) m_VehicleAddModOpsCode01 = copyFrom.VehicleAddModOpsCode01;
          if(!copyFrom.IsNull.VehicleAddModOpsCode02) m_VehicleAddModOpsCode02 = copyFrom.VehicleAddModOpsCode02;
          if(!copyFrom.IsNull.VehicleAddModOpsDesc01) m_VehicleAddModOpsDesc01 = copyFrom.VehicleAddModOpsDesc01;
          if(!copyFrom.IsNull.VehicleAddModOpsDesc02) m_VehicleAddModOpsDesc02 = copyFrom.VehicleAddModOpsDesc02;
          if(!copyFrom.IsNull.VehicleApprox) m_VehicleApprox = copyFrom.VehicleApprox;
          if(!copyFrom.IsNull.VersionModelSheet) m_VersionModelSheet = copyFrom.VersionModelSheet;
          m_OBID = copyFrom.OBID; 
          if(!copyFrom.IsNull.ManufacturerName) m_ManufacturerName = copyFrom.ManufacturerName;
          if(!copyFrom.IsNull.ManufDatCode) m_ManufDatCode = copyFrom.ManufDatCode;
          if(!copyFrom.IsNull.ModelName) m_ModelName = copyFrom.ModelName;
          if(!copyFrom.IsNull.NumDoors) m_NumDoors = copyFrom.NumDoors;
          if(!copyFrom.IsNull.NumSeats) m_NumSeats = copyFrom.NumSeats;
          if(!copyFrom.IsNull.OriginalManufacturerName) m_OriginalManufacturerName = copyFrom.OriginalManufacturerName;
          if(!copyFrom.IsNull.OriginalModelName) m_OriginalModelName = copyFrom.OriginalModelName;
          if(!copyFrom.IsNull.OriginalSubModelName) m_OriginalSubModelName = copyFrom.OriginalSubModelName;
          if(!copyFrom.IsNull.PaintCodes) m_PaintCodes = copyFrom.PaintCodes;
          if(!copyFrom.IsNull.SubModelName) m_SubModelName = copyFrom.SubModelName;
          // VehicleType is the last field read. From here on the object keeps no reference to
          // copyFrom, so later reassignments of the entity's properties do not reach this
          // snapshot.
          if(!copyFrom.IsNull.VehicleType) m_VehicleType = copyFrom.VehicleType;
        }
      
        /// <summary>
        /// Lets serializers that need a parameterless constructor, such as XmlSerializer, create an
        /// empty instance. All fields then hold their defaults: false, 0, null, the zero enum
        /// value, and Guid.Empty for OBID.
        /// </summary>
        public FullModelDataObject()
        {
        }
        
        /// <summary>
        /// Writes every stored value onto copyTo without checking any IsNull flag, so each target
        /// property is assigned even when this object holds only a default. copyTo must not be
        /// null. Example: a snapshot built from an entity whose PaintCodes was flagged null holds
        /// null, so CopyBack assigns null to copyTo.PaintCodes.
        /// </summary>
        public void CopyBack(FullModel copyTo) 
        {
          // The identity is written first, through copyTo.OID, before any data field is assigned.
          copyTo.OID.OBID = m_OBID;
          copyTo.AZTAddScratchResist = m_AZTAddScratchResist;
          copyTo.AZTPrepColours = m_AZTPrepColours;
          copyTo.AZTPrepColoursWU = m_AZTPrepColoursWU;
          copyTo.AZTPrepDegrease = m_AZTPrepDegrease;
          copyTo.AZTPrepDegreaseWU = m_AZTPrepDegreaseWU;
          copyTo.AZTPrepIDManuf = m_AZTPrepIDManuf;
          copyTo.AZTPrepIDManufWU = m_AZTPrepIDManufWU;
          copyTo.AZTPrepMaskGlass = m_AZTPrepMaskGlass;
          copyTo.AZTPrepMaskGlassWU = m_AZTPrepMaskGlassWU;
          copyTo.AZTPrepMasking = m_AZTPrepMasking;
          copyTo.AZTPrepMaskingWU = m_AZTPrepMaskingWU;
          copyTo.AZTPrepMixing = m_AZTPrepMixing;
          copyTo.AZTPrepMixingWU = m_AZTPrepMixingWU;
          copyTo.AZTPrepSample = m_AZTPrepSample;
          copyTo.AZTPrepSampleWU = m_AZTPrepSampleWU;
          copyTo.Cvp_Manufacturer = m_Cvp_Manufacturer;
          copyTo.Cvp_Manufcode = m_Cvp_Manufcode;
          copyTo.Cvp_Modcode = m_Cvp_Modcode;
          copyTo.Cvp_Model = m_Cvp_Model;
          copyTo.Cvp_Modeloptions = m_Cvp_Modeloptions;
          copyTo.Cvp_Vercode = m_Cvp_Vercode;
          copyTo.Cvp_Version = m_Cvp_Version;
          copyTo.Cvp_Versionc = m_Cvp_Versionc;
          copyTo.DateCode = m_DateCode;
          copyTo.DoorsCode = m_DoorsCode;
          copyTo.EngineCode = m_EngineCode;
          copyTo.IsImported = m_IsImported;
          copyTo.ModelOptions = m_ModelOptions;
          copyTo.PhantomTimeBasis = m_PhantomTimeBasis;
          copyTo.SModelCode = m_SModelCode;
          copyTo.VehicleAddModOpsCode01 = m_VehicleAddModOpsCode01;
          copyTo.VehicleAddModOpsCode02 = m_VehicleAddModOpsCode02;
          copyTo.VehicleAddModOpsDesc01 = m_VehicleAddModOpsDesc01;
          copyTo.VehicleAddModOpsDesc02 = m_VehicleAddModOpsDesc02;
          copyTo.VehicleApprox = m_VehicleApprox;
          copyTo.VersionModelSheet = m_VersionModelSheet;
          copyTo.OID.OBID = m_OBID; 
          copyTo.ManufacturerName = m_ManufacturerName;
          copyTo.ManufDatCode = m_ManufDatCode;
          copyTo.ModelName = m_ModelName;
          copyTo.NumDoors = m_NumDoors;
          copyTo.NumSeats = m_NumSeats;
          copyTo.OriginalManufacturerName = m_OriginalManufacturerName;
          copyTo.OriginalModelName = m_OriginalModelName;
          copyTo.OriginalSubModelName = m_OriginalSubModelName;
          copyTo.PaintCodes = m_PaintCodes;
          copyTo.SubModelName = m_SubModelName;
          // VehicleType is written last. The assignments run in the same order as the
          // constructor's reads, which makes it easy to check that each field is handled both
          // ways.
          copyTo.VehicleType = m_VehicleType;
        }
        /// <summary>
        /// This property, like every one that follows, only reads and writes its backing field.
        /// None checks or transforms the value, so the constructor and CopyBack are the only places
        /// in this class where data moves to or from a FullModel.
        /// </summary>
        public bool AZTAddScratchResist
        {
            get { return m_AZTAddScratchResist; }
            set {  m_AZTAddScratchResist = value; }
        }
        public bool AZTPrepColours
        {
            get { return m_AZTPrepColours; }
            set {  m_AZTPrepColours = value; }
        }
        /// <summary>
        /// WU values are doubles with no range check. A negative or NaN value set here is passed to
        /// the target unchanged by CopyBack.
        /// </summary>
        public double AZTPrepColoursWU
        {
            get { return m_AZTPrepColoursWU; }
            set {  m_AZTPrepColoursWU = value; }
        }
        public bool AZTPrepDegrease
        {
            get { return m_AZTPrepDegrease; }
            set {  m_AZTPrepDegrease = value; }
        }
        public double AZTPrepDegreaseWU
        {
            get { return m_AZTPrepDegreaseWU; }
            set {  m_AZTPrepDegreaseWU = value; }
        }
        public bool AZTPrepIDManuf
        {
            get { return m_AZTPrepIDManuf; }
            set {  m_AZTPrepIDManuf = value; }
        }
        public double AZTPrepIDManufWU
        {
            get { return m_AZTPrepIDManufWU; }
            set {  m_AZTPrepIDManufWU = value; }
        }
        public bool AZTPrepMaskGlass
        {
            get { return m_AZTPrepMaskGlass; }
            set {  m_AZTPrepMaskGlass = value; }
        }
        public double AZTPrepMaskGlassWU
        {
            get { return m_AZTPrepMaskGlassWU; }
            set {  m_AZTPrepMaskGlassWU = value; }
        }
        public bool AZTPrepMasking
        {
            get { return m_AZTPrepMasking; }
            set {  m_AZTPrepMasking = value; }
        }
        public double AZTPrepMaskingWU
        {
            get { return m_AZTPrepMaskingWU; }
            set {  m_AZTPrepMaskingWU = value; }
        }
        public bool AZTPrepMixing
        {
            get { return m_AZTPrepMixing; }
            set {  m_AZTPrepMixing = value; }
        }
        public double AZTPrepMixingWU
        {
            get { return m_AZTPrepMixingWU; }
            set {  m_AZTPrepMixingWU = value; }
        }
        public bool AZTPrepSample
        {
            get { return m_AZTPrepSample; }
            set {  m_AZTPrepSample = value; }
        }
        public double AZTPrepSampleWU
        {
            get { return m_AZTPrepSampleWU; }
            set {  m_AZTPrepSampleWU = value; }
        }
        /// <summary>
        /// The Cvp strings are stored and returned exactly as given; no trimming, casing or length
        /// check is applied on the way in or out.
        /// </summary>
        public string Cvp_Manufacturer
        {
            get { return m_Cvp_Manufacturer; }
            set {  m_Cvp_Manufacturer = value; }
        }
        public string Cvp_Manufcode
        {
            get { return m_Cvp_Manufcode; }
            set {  m_Cvp_Manufcode = value; }
        }
        public string Cvp_Modcode
        {
            get { return m_Cvp_Modcode; }
            set {  m_Cvp_Modcode = value; }
        }
        public string Cvp_Model
        {
            get { return m_Cvp_Model; }
            set {  m_Cvp_Model = value; }
        }
        public string Cvp_Modeloptions
        {
            get { return m_Cvp_Modeloptions; }
            set {  m_Cvp_Modeloptions = value; }
        }
        public string Cvp_Vercode
        {
            get { return m_Cvp_Vercode; }
            set {  m_Cvp_Vercode = value; }
        }
        public string Cvp_Version
        {
            get { return m_Cvp_Version; }
            set {  m_Cvp_Version = value; }
        }
        public string Cvp_Versionc
        {
            get { return m_Cvp_Versionc; }
            set {  m_Cvp_Versionc = value; }
        }
        public string DateCode
        {
            get { return m_DateCode; }
            set {  m_DateCode = value; }
        }
        public string DoorsCode
        {
            get { return m_DoorsCode; }
            set {  m_DoorsCode = value; }
        }
        public string EngineCode
        {
            get { return m_EngineCode; }
            set {  m_EngineCode = value; }
        }
        public bool IsImported
        {
            get { return m_IsImported; }
            set {  m_IsImported = value; }
        }
        public string ModelOptions
        {
            get { return m_ModelOptions; }
            set {  m_ModelOptions = value; }
        }
        /// <summary>
        /// A PhantomTimeBasis that was flagged null in the source arrives here as 0, and CopyBack
        /// then writes 0 to the target.
        /// </summary>
        public int PhantomTimeBasis
        {
            get { return m_PhantomTimeBasis; }
            set {  m_PhantomTimeBasis = value; }
        }
        public string SModelCode
        {
            get { return m_SModelCode; }
            set {  m_SModelCode = value; }
        }
        public string VehicleAddModOpsCode01
        {
            get { return m_VehicleAddModOpsCode01; }
            set {  m_VehicleAddModOpsCode01 = value; }
        }
        public string VehicleAddModOpsCode02
        {
            get { return m_VehicleAddModOpsCode02; }
            set {  m_VehicleAddModOpsCode02 = value; }
        }
        public string VehicleAddModOpsDesc01
        {
            get { return m_VehicleAddModOpsDesc01; }
            set {  m_VehicleAddModOpsDesc01 = value; }
        }
        public string VehicleAddModOpsDesc02
        {
            get { return m_VehicleAddModOpsDesc02; }
            set {  m_VehicleAddModOpsDesc02 = value; }
        }
        public bool VehicleApprox
        {
            get { return m_VehicleApprox; }
            set {  m_VehicleApprox = value; }
        }
        public string VersionModelSheet
        {
            get { return m_VersionModelSheet; }
            set {  m_VersionModelSheet = value; }
        }
        public string ManufacturerName
        {
            get { return m_ManufacturerName; }
            set {  m_ManufacturerName = value; }
        }
        public string ManufDatCode
        {
            get { return m_ManufDatCode; }
            set {  m_ManufDatCode = value; }
        }
        public string ModelName
        {
            get { return m_ModelName; }
            set {  m_ModelName = value; }
        }
        /// <summary>
        /// NumDoors and NumSeats accept any int, including negative values. Nothing here ties
        /// NumDoors to the DoorsCode string.
        /// </summary>
        public int NumDoors
        {
            get { return m_NumDoors; }
            set {  m_NumDoors = value; }
        }
        public int NumSeats
        {
            get { return m_NumSeats; }
            set {  m_NumSeats = value; }
        }
        public string OriginalManufacturerName
        {
            get { return m_OriginalManufacturerName; }
            set {  m_OriginalManufacturerName = value; }
        }
        public string OriginalModelName
        {
            get { return m_OriginalModelName; }
            set {  m_OriginalModelName = value; }
        }
        public string OriginalSubModelName
        {
            get { return m_OriginalSubModelName; }
            set {  m_OriginalSubModelName = value; }
        }
        public string PaintCodes
        {
            get { return m_PaintCodes; }
            set {  m_PaintCodes = value; }
        }
        public string SubModelName
        {
            get { return m_SubModelName; }
            set {  m_SubModelName = value; }
        }
        /// <summary>
        /// The setter stores whatever VehicleTypeEnum value it is given, without checking it, and
        /// CopyBack passes that value to the target.
        /// </summary>
        public VehicleTypeEnum VehicleType
        {
            get { return m_VehicleType; }
            set {  m_VehicleType = value; }
        }
    } 
}
