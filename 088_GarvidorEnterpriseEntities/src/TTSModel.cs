/*
 * Extends Model with thirty vehicle-data attributes, held as a versioned, serializable entity.
 * InitialiseAttributes registers each attribute by name and type and then names Model as the root
 * entity type. The constructor runs it before wrapping the Attributes collection in a
 * TTSModelIsNull helper. Each property is a thin accessor over the collection entry of the same
 * name. The nested Attribute class hides any inherited one and holds constants for these names
 * plus eleven names this class does not register itself.
 */
using System;
using System.Xml.Serialization;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for TTSModel.
	/// </summary>
	[Serializable]
	[
	PersistenceInfo("OBID", "TTSMOD"), 
	Versioned, 
	]
	public class TTSModel : Garvidor.Enterprise.Entities.Model
	{	
		/// <summary>
		/// Typed to TTSModelIsNull and built over the whole Attributes collection after
		/// registration, so it sees the entries added here.
		/// </summary>
		private TTSModelIsNull m_IsNull;
		public TTSModelIsNull IsNull { get{ return m_IsNull; } }

		/// <summary>
		/// Runs from this constructor, which the language starts only after the base Model
		/// constructor has finished, so anything the base registered is already in place when these
		/// entries are added.
		/// </summary>
		private void InitialiseAttributes()
		{

			// For string attributes the second argument varies (5 here, 12 for the years, 50 for
			// the VIN fields), while for every int, bool and double attribute it is 0.
			AddAttributeInfo("ABI", 5, typeof(string));
			AddAttributeInfo("ADBModel", 12, typeof(string));
			AddAttributeInfo("ADBNum", 12, typeof(string));
			AddAttributeInfo("CPTable", 8, typeof(string));
			// Registered as a string, so this Currency property returns text, not the Currency
			// type used by the totals classes.
			AddAttributeInfo("Currency", 5, typeof(string));
			AddAttributeInfo("DataFlags", 0, typeof(int));
			AddAttributeInfo("EndVIN", 50, typeof(string));
			// Years are stored as strings, not numbers, and nothing in this class parses or orders
			// them.
			AddAttributeInfo("EndYear", 12, typeof(string));
			AddAttributeInfo("EngineSizeText", 20, typeof(string));
			AddAttributeInfo("HasLabourData", 0, typeof(bool));
			AddAttributeInfo("HasMechanicalData", 0, typeof(bool));
			AddAttributeInfo("HasPartsData", 0, typeof(bool));
			AddAttributeInfo("IsTraditional", 0, typeof(bool));
			AddAttributeInfo("LabourUsedDesc", 25, typeof(string));
			AddAttributeInfo("LabourUsedTTS", 10, typeof(string));
			AddAttributeInfo("MainJobAllowance", 0, typeof(double));
			AddAttributeInfo("PackageName", 10, typeof(string));
			AddAttributeInfo("PartsUsedDesc", 25, typeof(string));
			AddAttributeInfo("PartsUsedTPS", 10, typeof(string));
			AddAttributeInfo("PricesDBName", 10, typeof(string));
			AddAttributeInfo("Reference", 10, typeof(string));
			AddAttributeInfo("SecondaryJobAllowance", 0, typeof(double));
			AddAttributeInfo("StartVIN", 50, typeof(string));
			AddAttributeInfo("StartYear", 12, typeof(string));
			AddAttributeInfo("TPSLink", 10, typeof(string));
			AddAttributeInfo("Trim", 20, typeof(string));
			AddAttributeInfo("TTSLink", 10, typeof(string));
			AddAttributeInfo("TTSModelDescription", 12, typeof(string));
			AddAttributeInfo("TTSPaintKey", 0, typeof(int));
			AddAttributeInfo("VehicleTypeName", 50, typeof(string));

			// Called last and passes typeof(Model), the base class, rather than TTSModel itself.
			SetRootEntityType(typeof(Model));
		}

		public TTSModel() 
		{
			InitialiseAttributes();

			// Must follow InitialiseAttributes so the helper is built once all thirty entries
			// exist.
			m_IsNull = new TTSModelIsNull(Attributes);
		}
		
		
		
		public string ABI
		{
			get
			{
				// String getters use as string and return null for a null or non-string value,
				// while the int, bool and double getters below unbox with a cast and throw
				// instead.
				return this.Attributes["ABI"].Value as string;
			}
			set
			{
				this.Attributes["ABI"].Value=value;
			}
		}
		public string ADBModel
		{
			get
			{
				return this.Attributes["ADBModel"].Value as string;
			}
			set
			{
				this.Attributes["ADBModel"].Value=value;
			}
		}
		public string ADBNum
		{
			get
			{
				return this.Attributes["ADBNum"].Value as string;
			}
			set
			{
				this.Attributes["ADBNum"].Value=value;
			}
		}
		public string CPTable
		{
			get
			{
				return this.Attributes["CPTable"].Value as string;
			}
			set
			{
				this.Attributes["CPTable"].Value=value;
			}
		}
		public string Currency
		{
			get
			{
				return this.Attributes["Currency"].Value as string;
			}
			set
			{
				this.Attributes["Currency"].Value=value;
			}
		}
		public int DataFlags
		{
			get
			{
				// This is an unboxing cast, so a null value or a boxed type other than int throws
				// here rather than yielding 0.
				return (int)this.Attributes["DataFlags"].Value;
			}
			set
			{
				this.Attributes["DataFlags"].Value=value;
			}
		}
		public string EndVIN
		{
			get
			{
				return this.Attributes["EndVIN"].Value as string;
			}
			set
			{
				this.Attributes["EndVIN"].Value=value;
			}
		}
		public string EndYear
		{
			get
			{
				return this.Attributes["EndYear"].Value as string;
			}
			set
			{
				this.Attributes["EndYear"].Value=value;
			}
		}
		public string EngineSizeText
		{
			get
			{
				return this.Attributes["EngineSizeText"].Value as string;
			}
			set
			{
				this.Attributes["EngineSizeText"].Value=value;
			}
		}
		public bool HasLabourData
		{
			get
			{
				return (bool)this.Attributes["HasLabourData"].Value;
			}
			set
			{
				this.Attributes["HasLabourData"].Value=value;
			}
		}
		public bool HasMechanicalData
		{
			get
			{
				return (bool)this.Attributes["HasMechanicalData"].Value;
			}
			set
			{
				this.Attributes["HasMechanicalData"].Value=value;
			}
		}
		public bool HasPartsData
		{
			get
			{
				return (bool)this.Attributes["HasPartsData"].Value;
			}
			set
			{
				this.Attributes["HasPartsData"].Value=value;
			}
		}
		public bool IsTraditional
		{
			get
			{
				return (bool)this.Attributes["IsTraditional"].Value;
			}
			set
			{
				this.Attributes["IsTraditional"].Value=value;
			}
		}
		public string LabourUsedDesc
		{
			get
			{
				return this.Attributes["LabourUsedDesc"].Value as string;
			}
			set
			{
				this.Attributes["LabourUsedDesc"].Value=value;
			}
		}
		public string LabourUsedTTS
		{
			get
			{
				return this.Attributes["LabourUsedTTS"].Value as string;
			}
			set
			{
				this.Attributes["LabourUsedTTS"].Value=value;
			}
		}
		public double MainJobAllowance
		{
			get
			{
				// The setter always stores a boxed double, and only a value written into the
				// collection some other way, such as a boxed int, would make this cast throw.
				return (double)this.Attributes["MainJobAllowance"].Value;
			}
			set
			{
				this.Attributes["MainJobAllowance"].Value=value;
			}
		}
		public string PackageName
		{
			get
			{
				return this.Attributes["PackageName"].Value as string;
			}
			set
			{
				this.Attributes["PackageName"].Value=value;
			}
		}
		public string PartsUsedDesc
		{
			get
			{
				return this.Attributes["PartsUsedDesc"].Value as string;
			}
			set
			{
				this.Attributes["PartsUsedDesc"].Value=value;
			}
		}
		public string PartsUsedTPS
		{
			get
			{
				return this.Attributes["PartsUsedTPS"].Value as string;
			}
			set
			{
				this.Attributes["PartsUsedTPS"].Value=value;
			}
		}
		public string PricesDBName
		{
			get
			{
				return this.Attributes["PricesDBName"].Value as string;
			}
			set
			{
				this.Attributes["PricesDBName"].Value=value;
			}
		}
		public string Reference
		{
			get
			{
				return this.Attributes["Reference"].Value as string;
			}
			set
			{
				this.Attributes["Reference"].Value=value;
			}
		}
		public double SecondaryJobAllowance
		{
			get
			{
				return (double)this.Attributes["SecondaryJobAllowance"].Value;
			}
			set
			{
				this.Attributes["SecondaryJobAllowance"].Value=value;
			}
		}
		public string StartVIN
		{
			get
			{
				return this.Attributes["StartVIN"].Value as string;
			}
			set
			{
				this.Attributes["StartVIN"].Value=value;
			}
		}
		public string StartYear
		{
			get
			{
				return this.Attributes["StartYear"].Value as string;
			}
			set
			{
				this.Attributes["StartYear"].Value=value;
			}
		}
		public string TPSLink
		{
			get
			{
				return this.Attributes["TPSLink"].Value as string;
			}
			set
			{
				this.Attributes["TPSLink"].Value=value;
			}
		}
		public string Trim
		{
			get
			{
				return this.Attributes["Trim"].Value as string;
			}
			set
			{
				this.Attributes["Trim"].Value=value;
			}
		}
		public string TTSLink
		{
			get
			{
				return this.Attributes["TTSLink"].Value as string;
			}
			set
			{
				this.Attributes["TTSLink"].Value=value;
			}
		}
		public string TTSModelDescription
		{
			get
			{
				return this.Attributes["TTSModelDescription"].Value as string;
			}
			set
			{
				this.Attributes["TTSModelDescription"].Value=value;
			}
		}
		public int TTSPaintKey
		{
			get
			{
				return (int)this.Attributes["TTSPaintKey"].Value;
			}
			set
			{
				this.Attributes["TTSPaintKey"].Value=value;
			}
		}
		public string VehicleTypeName
		{
			get
			{
				return this.Attributes["VehicleTypeName"].Value as string;
			}
			set
			{
				this.Attributes["VehicleTypeName"].Value=value;
			}
		}
		
		#region Attribute names
		
		/// <summary>
		/// Marked new to hide any member named Attribute inherited from Model, so
		/// TTSModel.Attribute resolves to this class.
		/// </summary>
		public new static class Attribute
		{
			/// <summary>
			/// Each constant's value equals its own name, matching the keys passed to
			/// AddAttributeInfo and indexed by the properties.
			/// </summary>
			public new const string ABI = "ABI";
			public new const string ADBModel = "ADBModel";
			public new const string ADBNum = "ADBNum";
			public new const string CPTable = "CPTable";
			public new const string Currency = "Currency";
			public new const string DataFlags = "DataFlags";
			public new const string EndVIN = "EndVIN";
			public new const string EndYear = "EndYear";
			public new const string EngineSizeText = "EngineSizeText";
			public new const string HasLabourData = "HasLabourData";
			public new const string HasMechanicalData = "HasMechanicalData";
			public new const string HasPartsData = "HasPartsData";
			public new const string IsTraditional = "IsTraditional";
			public new const string LabourUsedDesc = "LabourUsedDesc";
			public new const string LabourUsedTTS = "LabourUsedTTS";
			public new const string MainJobAllowance = "MainJobAllowance";
			public new const string PackageName = "PackageName";
			public new const string PartsUsedDesc = "PartsUsedDesc";
			public new const string PartsUsedTPS = "PartsUsedTPS";
			public new const string PricesDBName = "PricesDBName";
			public new const string Reference = "Reference";
			public new const string SecondaryJobAllowance = "SecondaryJobAllowance";
			public new const string StartVIN = "StartVIN";
			public new const string StartYear = "StartYear";
			public new const string TPSLink = "TPSLink";
			public new const string Trim = "Trim";
			public new const string TTSLink = "TTSLink";
			public new const string TTSModelDescription = "TTSModelDescription";
			public new const string TTSPaintKey = "TTSPaintKey";
			public new const string VehicleTypeName = "VehicleTypeName";
			/// <summary>
			/// These eleven names have no AddAttributeInfo call or property in this class, and they
			/// are listed here so callers can still reach them through TTSModel.Attribute despite
			/// the hiding.
			/// </summary>
			public new const string ManufacturerName = "ManufacturerName";
			public new const string ManufDatCode = "ManufDatCode";
			public new const string ModelName = "ModelName";
			public new const string NumDoors = "NumDoors";
			public new const string NumSeats = "NumSeats";
			public new const string OriginalManufacturerName = "OriginalManufacturerName";
			public new const string OriginalModelName = "OriginalModelName";
			public new const string OriginalSubModelName = "OriginalSubModelName";
			public new const string PaintCodes = "PaintCodes";
			public new const string SubModelName = "SubModelName";
			public new const string VehicleType = "VehicleType";
		}
		#endregion
 	}
}
