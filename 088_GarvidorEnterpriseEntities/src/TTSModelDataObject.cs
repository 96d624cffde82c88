/*
 * Carries one vehicle model record, keyed by a Guid: identifying strings, start and end strings,
 * data-availability flags, job allowances, paint data, door and seat counts, manufacturer and
 * model names, and a vehicle type. The copying constructor takes a value only when the record's
 * IsNull flag for it is false. Absent strings therefore stay null, absent numbers stay 0, absent
 * flags stay false and the enum stays at its zero value. CopyBack writes all forty-one values and
 * the identifier onto a record, whatever they hold. A new field needs four matching pieces: a
 * declaration, a guarded copy line, a CopyBack line and a property.
 */
using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Because of [Serializable], the private m_ fields form the serialized shape, so every one of
	/// the forty-one fields must keep a serializable type.
	/// </summary>
	[Serializable]
	public class TTSModelDataObject
	{
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		/// <summary>
		/// Both the parameterless constructor and any instance whose OBID has not yet been set hold
		/// Guid.Empty here.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		private string m_ABI;
		private string m_ADBModel;
		private string m_ADBNum;
		private string m_CPTable;
		/// <summary>
		/// Held as a plain string, unlike the Currency-typed amounts on the totals objects, and
		/// copied without any parsing.
		/// </summary>
		private string m_Currency;
		/// <summary>
		/// Copied as a whole int; no individual bits are read or set anywhere in this class.
		/// </summary>
		private int m_DataFlags;
		/// <summary>
		/// The End and Start strings, including StartVIN and StartYear declared further down, are
		/// stored independently. Nothing here parses the years or checks that start comes before
		/// end.
		/// </summary>
		private string m_EndVIN;
		private string m_EndYear;
		private string m_EngineSizeText;
		/// <summary>
		/// All four flags default to false. A model copied from a record with these values null
		/// therefore reports no labour, mechanical or parts data and reads as not traditional.
		/// </summary>
		private bool m_HasLabourData;
		private bool m_HasMechanicalData;
		private bool m_HasPartsData;
		private bool m_IsTraditional;
		private string m_LabourUsedDesc;
		private string m_LabourUsedTTS;
		/// <summary>
		/// MainJobAllowance and SecondaryJobAllowance are doubles copied without rounding. A null
		/// on the record leaves 0.0, the same as a stored zero allowance.
		/// </summary>
		private double m_MainJobAllowance;
		private string m_PackageName;
		private string m_PartsUsedDesc;
		private string m_PartsUsedTPS;
		private string m_PricesDBName;
		private string m_Reference;
		private double m_SecondaryJobAllowance;
		private string m_StartVIN;
		private string m_StartYear;
		private string m_TPSLink;
		private string m_Trim;
		private string m_TTSLink;
		private string m_TTSModelDescription;
		/// <summary>
		/// The int default of 0 stands both for a null paint key on the record and for a stored 0.
		/// </summary>
		private int m_TTSPaintKey;
		private string m_VehicleTypeName;
		private string m_ManufacturerName;
		private string m_ManufDatCode;
		private string m_ModelName;
		/// <summary>
		/// NumDoors and NumSeats default to 0 when null on the record. For example, a record with
		/// NumDoors null and NumSeats 5 gives 0 doors and 5 seats here, and CopyBack writes both
		/// numbers back.
		/// </summary>
		private int m_NumDoors;
		private int m_NumSeats;
		/// <summary>
		/// The Original names are separate fields from ManufacturerName, ModelName and
		/// SubModelName. This class copies each one independently and never derives one from
		/// another.
		/// </summary>
		private string m_OriginalManufacturerName;
		private string m_OriginalModelName;
		private string m_OriginalSubModelName;
		private string m_PaintCodes;
		private string m_SubModelName;
		/// <summary>
		/// Stays at the enum's zero value when IsNull.VehicleType is true. VehicleTypeName is a
		/// separate string and is not kept in step with this value here.
		/// </summary>
		private VehicleTypeEnum m_VehicleType;


		/// <summary>
		/// A null copyFrom throws NullReferenceException before any field is set. The identifier is
		/// read without an IsNull check, while every other value has its own check, so one null
		/// value never stops the rest from being copied.
		/// </summary>
		public TTSModelDataObject(TTSModel copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.ABI) this.m_ABI = copyFrom.ABI;
			if (!copyFrom.IsNull.ADBModel) this.m_ADBModel = copyFrom.ADBModel;
			if (!copyFrom.IsNull.ADBNum) this.m_ADBNum = copyFrom.ADBNum;
			if (!copyFrom.IsNull.CPTable) this.m_CPTable = copyFrom.CPTable;
			if (!copyFrom.IsNull.Currency) this.m_Currency = copyFrom.Currency;
			if (!copyFrom.IsNull.DataFlags) this.m_DataFlags = copyFrom.DataFlags;
			if (!copyFrom.IsNull.EndVIN) this.m_EndVIN = copyFrom.EndVIN;
			if (!copyFrom.IsNull.EndYear) this.m_EndYear = copyFrom.EndYear;
			if (!copyFrom.IsNull.EngineSizeText) this.m_EngineSizeText = copyFrom.EngineSizeText;
			if (!copyFrom.IsNull.HasLabourData) this.m_HasLabourData = copyFrom.HasLabourData;
			if (!copyFrom.IsNull.HasMechanicalData) this.m_HasMechanicalData = copyFrom.HasMechanicalData;
			if (!copyFrom.IsNull.HasPartsData) this.m_HasPartsData = copyFrom.HasPartsData;
			if (!copyFrom.IsNull.IsTraditional) this.m_IsTraditional = copyFrom.IsTraditional;
			if (!copyFrom.IsNull.LabourUsedDesc) this.m_LabourUsedDesc = copyFrom.LabourUsedDesc;
			if (!copyFrom.IsNull.LabourUsedTTS) this.m_LabourUsedTTS = copyFrom.LabourUsedTTS;
			if (!copyFrom.IsNull.MainJobAllowance) this.m_MainJobAllowance = copyFrom.MainJobAllowance;
			if (!copyFrom.IsNull.PackageName) this.m_PackageName = copyFrom.PackageName;
			if (!copyFrom.IsNull.PartsUsedDesc) this.m_PartsUsedDesc = copyFrom.PartsUsedDesc;
			if (!copyFrom.IsNull.PartsUsedTPS) this.m_PartsUsedTPS = copyFrom.PartsUsedTPS;
			if (!copyFrom.IsNull.PricesDBName) this.m_PricesDBName = copyFrom.PricesDBName;
			if (!copyFrom.IsNull.Reference) this.m_Reference = copyFrom.Reference;
			if (!copyFrom.IsNull.SecondaryJobAllowance) this.m_SecondaryJobAllowance = copyFrom.SecondaryJobAllowance;
			if (!copyFrom.IsNull.StartVIN) this.m_StartVIN = copyFrom.StartVIN;
			if (!copyFrom.IsNull.StartYear) this.m_StartYear = copyFrom.StartYear;
			if (!copyFrom.IsNull.TPSLink) this.m_TPSLink = copyFrom.TPSLink;
			if (!copyFrom.IsNull.Trim) this.m_Trim = copyFrom.Trim;
			if (!copyFrom.IsNull.TTSLink) this.m_TTSLink = copyFrom.TTSLink;
			if (!copyFrom.IsNull.TTSModelDescription) this.m_TTSModelDescription = copyFrom.TTSModelDescription;
			if (!copyFrom.IsNull.TTSPaintKey) this.m_TTSPaintKey = copyFrom.TTSPaintKey;
			if (!copyFrom.IsNull.VehicleTypeName) this.m_VehicleTypeName = copyFrom.VehicleTypeName;
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.ManufacturerName) this.m_ManufacturerName = copyFrom.ManufacturerName;
			if (!copyFrom.IsNull.ManufDatCode) this.m_ManufDatCode = copyFrom.ManufDatCode;
			if (!copyFrom.IsNull.ModelName) this.m_ModelName = copyFrom.ModelName;
			if (!copyFrom.IsNull.NumDoors) this.m_NumDoors = copyFrom.NumDoors;
			if (!copyFrom.IsNull.NumSeats) this.m_NumSeats = copyFrom.NumSeats;
			if (!copyFrom.IsNull.OriginalManufacturerName) this.m_OriginalManufacturerName = copyFrom.OriginalManufacturerName;
			if (!copyFrom.IsNull.OriginalModelName) this.m_OriginalModelName = copyFrom.OriginalModelName;
			if (!copyFrom.IsNull.OriginalSubModelName) this.m_OriginalSubModelName = copyFrom.OriginalSubModelName;
			if (!copyFrom.IsNull.PaintCodes) this.m_PaintCodes = copyFrom.PaintCodes;
			if (!copyFrom.IsNull.SubModelName) this.m_SubModelName = copyFrom.SubModelName;
			if (!copyFrom.IsNull.VehicleType) this.m_VehicleType = copyFrom.VehicleType;
		}

		/// <summary>
		/// Leaves all forty-one values at their defaults and OBID at Guid.Empty; CopyBack from such
		/// an instance writes those defaults onto copyTo.
		/// </summary>
		public TTSModelDataObject() { }

		/// <summary>
		/// Assigns every field, nulls included, so a string the constructor left null replaces
		/// whatever copyTo held. A null copyTo throws before the first assignment.
		/// </summary>
		public void CopyBack(TTSModel copyTo)
		{
			copyTo.OID.OBID = this.m_OBID;
			copyTo.ABI = this.m_ABI;
			copyTo.ADBModel = this.m_ADBModel;
			copyTo.ADBNum = this.m_ADBNum;
			copyTo.CPTable = this.m_CPTable;
			copyTo.Currency = this.m_Currency;
			copyTo.DataFlags = this.m_DataFlags;
			copyTo.EndVIN = this.m_EndVIN;
			copyTo.EndYear = this.m_EndYear;
			copyTo.EngineSizeText = this.m_EngineSizeText;
			copyTo.HasLabourData = this.m_HasLabourData;
			copyTo.HasMechanicalData = this.m_HasMechanicalData;
			copyTo.HasPartsData = this.m_HasPartsData;
			copyTo.IsTraditional = this.m_IsTraditional;
			copyTo.LabourUsedDesc = this.m_LabourUsedDesc;
			copyTo.LabourUsedTTS = this.m_LabourUsedTTS;
			copyTo.MainJobAllowance = this.m_MainJobAllowance;
			copyTo.PackageName = this.m_PackageName;
			copyTo.PartsUsedDesc = this.m_PartsUsedDesc;
			copyTo.PartsUsedTPS = this.m_PartsUsedTPS;
			copyTo.PricesDBName = this.m_PricesDBName;
			copyTo.Reference = this.m_Reference;
			copyTo.SecondaryJobAllowance = this.m_SecondaryJobAllowance;
			copyTo.StartVIN = this.m_StartVIN;
			copyTo.StartYear = this.m_StartYear;
			copyTo.TPSLink = this.m_TPSLink;
			copyTo.Trim = this.m_Trim;
			copyTo.TTSLink = this.m_TTSLink;
			copyTo.TTSModelDescription = this.m_TTSModelDescription;
			copyTo.TTSPaintKey = this.m_TTSPaintKey;
			copyTo.VehicleTypeName = this.m_VehicleTypeName;
			copyTo.OID.OBID = this.m_OBID;
			copyTo.ManufacturerName = this.m_ManufacturerName;
			copyTo.ManufDatCode = this.m_ManufDatCode;
			copyTo.ModelName = this.m_ModelName;
			copyTo.NumDoors = this.m_NumDoors;
			copyTo.NumSeats = this.m_NumSeats;
			copyTo.OriginalManufacturerName = this.m_OriginalManufacturerName;
			copyTo.OriginalModelName = this.m_OriginalModelName;
			copyTo.OriginalSubModelName = this.m_OriginalSubModelName;
			copyTo.PaintCodes = this.m_PaintCodes;
			copyTo.SubModelName = this.m_SubModelName;
			copyTo.VehicleType = this.m_VehicleType;
		}

		/// <summary>
		/// Each property is a plain pass-through to its field, with no validation or change
		/// tracking. Setting one reaches a record only when CopyBack runs.
		/// </summary>
		public string ABI { get { return m_ABI; } set { m_ABI = value; } }
		public string ADBModel { get { return m_ADBModel; } set { m_ADBModel = value; } }
		public string ADBNum { get { return m_ADBNum; } set { m_ADBNum = value; } }
		public string CPTable { get { return m_CPTable; } set { m_CPTable = value; } }
		public string Currency { get { return m_Currency; } set { m_Currency = value; } }
		public int DataFlags { get { return m_DataFlags; } set { m_DataFlags = value; } }
		public string EndVIN { get { return m_EndVIN; } set { m_EndVIN = value; } }
		public string EndYear { get { return m_EndYear; } set { m_EndYear = value; } }
		public string EngineSizeText { get { return m_EngineSizeText; } set { m_EngineSizeText = value; } }
		public bool HasLabourData { get { return m_HasLabourData; } set { m_HasLabourData = value; } }
		public bool HasMechanicalData { get { return m_HasMechanicalData; } set { m_HasMechanicalData = value; } }
		public bool HasPartsData { get { return m_HasPartsData; } set { m_HasPartsData = value; } }
		public bool IsTraditional { get { return m_IsTraditional; } set { m_IsTraditional = value; } }
		public string LabourUsedDesc { get { return m_LabourUsedDesc; } set { m_LabourUsedDesc = value; } }
		public string LabourUsedTTS { get { return m_LabourUsedTTS; } set { m_LabourUsedTTS = value; } }
		public double MainJobAllowance { get { return m_MainJobAllowance; } set { m_MainJobAllowance = value; } }
		public string PackageName { get { return m_PackageName; } set { m_PackageName = value; } }
		public string PartsUsedDesc { get { return m_PartsUsedDesc; } set { m_PartsUsedDesc = value; } }
		public string PartsUsedTPS { get { return m_PartsUsedTPS; } set { m_PartsUsedTPS = value; } }
		public string PricesDBName { get { return m_PricesDBName; } set { m_PricesDBName = value; } }
		public string Reference { get { return m_Reference; } set { m_Reference = value; } }
		public double SecondaryJobAllowance { get { return m_SecondaryJobAllowance; } set { m_SecondaryJobAllowance = value; } }
		public string StartVIN { get { return m_StartVIN; } set { m_StartVIN = value; } }
		public string StartYear { get { return m_StartYear; } set { m_StartYear = value; } }
		public string TPSLink { get { return m_TPSLink; } set { m_TPSLink = value; } }
		public string Trim { get { return m_Trim; } set { m_Trim = value; } }
		public string TTSLink { get { return m_TTSLink; } set { m_TTSLink = value; } }
		public string TTSModelDescription { get { return m_TTSModelDescription; } set { m_TTSModelDescription = value; } }
		public int TTSPaintKey { get { return m_TTSPaintKey; } set { m_TTSPaintKey = value; } }
		public string VehicleTypeName { get { return m_VehicleTypeName; } set { m_VehicleTypeName = value; } }
		public string ManufacturerName { get { return m_ManufacturerName; } set { m_ManufacturerName = value; } }
		public string ManufDatCode { get { return m_ManufDatCode; } set { m_ManufDatCode = value; } }
		public string ModelName { get { return m_ModelName; } set { m_ModelName = value; } }
		public int NumDoors { get { return m_NumDoors; } set { m_NumDoors = value; } }
		public int NumSeats { get { return m_NumSeats; } set { m_NumSeats = value; } }
		public string OriginalManufacturerName { get { return m_OriginalManufacturerName; } set { m_OriginalManufacturerName = value; } }
		public string OriginalModelName { get { return m_OriginalModelName; } set { m_OriginalModelName = value; } }
		public string OriginalSubModelName { get { return m_OriginalSubModelName; } set { m_OriginalSubModelName = value; } }
		public string PaintCodes { get { return m_PaintCodes; } set { m_PaintCodes = value; } }
		public string SubModelName { get { return m_SubModelName; } set { m_SubModelName = value; } }
		public VehicleTypeEnum VehicleType { get { return m_VehicleType; } set { m_VehicleType = value; } }

	}
}
