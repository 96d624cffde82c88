/*
 * Holds one TTSVechPart record as a name-keyed attribute bag. The constructor registers every
 * attribute with a length and a CLR type, then wraps the resulting Attributes collection in a
 * TTSVechPartIsNull object. Each typed property reads or writes one entry of that collection by
 * its literal name. The single list property exposes the related TTSVechPartDetail entities
 * through the Associated collection inherited from DocumentEntity. The nested Association and
 * Attribute classes repeat the same names as constants, so each name appears in the registration
 * call, the property and the constant, and all three must change together.
 */
using System;
using Garvidor.Common;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
#region Meta Data
	/// <summary>
	/// Defines the TTSVechPart business entity.
	/// </summary>
	[Serializable]
	[PersistenceInfo( "OBID", "TTSVEP" )]
	[Versioned]
	[Association( "TTSVechPartDetail", "TTSVechPartDetail", 0, AggregationType.None, true )]
	[Association( "TTSVechPart", "TTSCalc", 1, AggregationType.None, false )]	
	public class TTSVechPart : DocumentEntity
	{
	/// <summary>
	/// Built once in the constructor over this entity's Attributes and never reassigned, so IsNull
	/// returns the same object for the life of the entity.
	/// </summary>
	private TTSVechPartIsNull m_IsNull;
	public TTSVechPartIsNull IsNull { get { return m_IsNull; } }
			#region Initialise attribute information
		/// <summary>
		/// Registers each attribute with its name, a length argument and the type its property
		/// casts to. A new property needs a matching call here with the same name and type, or its
		/// getter and setter have no registered entry behind them.
		/// </summary>
		private void InitialiseAttributes()
		{
			// The length argument is 0 for every int, double and bool attribute below and non-zero
			// only for strings: 12 for ADBRef, 50 for AltPartsNumber, 255 for CPTypes, Description
			// and InCombinations, and 10 for TPSCategory, TPSRef and TTSRef.
			base.AddAttributeInfo("ActionType", 0, typeof(int));
			base.AddAttributeInfo("ADBRef", 12, typeof(string));
			base.AddAttributeInfo("AltPartsNumber", 50, typeof(string));
			// The CAFTime getter unboxes with (double), which succeeds only when the stored object
			// is a boxed double; a boxed int or float, or null, makes that read throw.
			base.AddAttributeInfo("CAFTime", 0, typeof(double));
			base.AddAttributeInfo("CPTypes", 255, typeof(string));
			base.AddAttributeInfo("DataSource", 0, typeof(int));
			base.AddAttributeInfo("Description", 255, typeof(string));
			base.AddAttributeInfo("HasAltParts", 0, typeof(bool));
			base.AddAttributeInfo("InCombinations", 255, typeof(string));
			base.AddAttributeInfo("IsCalculated", 0, typeof(bool));
			base.AddAttributeInfo("IsCombination", 0, typeof(bool));
			base.AddAttributeInfo("IsFRHanded", 0, typeof(bool));
			base.AddAttributeInfo("IsHanded", 0, typeof(bool));
			base.AddAttributeInfo("IsIncluded", 0, typeof(bool));
			base.AddAttributeInfo("IsNonDisable", 0, typeof(bool));
			base.AddAttributeInfo("IsObsOccurance", 0, typeof(bool));
			base.AddAttributeInfo("IsOpinionPnl", 0, typeof(bool));
			base.AddAttributeInfo("IsOpinionPrice", 0, typeof(bool));
			base.AddAttributeInfo("IsOpinionTime", 0, typeof(bool));
			base.AddAttributeInfo("IsPartSelected", 0, typeof(bool));
			base.AddAttributeInfo("IsRepeatable", 0, typeof(bool));
			base.AddAttributeInfo("IsSubMETBlend", 0, typeof(bool));
			base.AddAttributeInfo("IsSubMETRepair", 0, typeof(bool));
			base.AddAttributeInfo("IsSubPart", 0, typeof(bool));
			base.AddAttributeInfo("PaintTime", 0, typeof(double));
			base.AddAttributeInfo("PanelSize", 0, typeof(double));
			base.AddAttributeInfo("ParentId", 0, typeof(int));
			base.AddAttributeInfo("PartBetterment", 0, typeof(double));
			base.AddAttributeInfo("PartBettermentPc", 0, typeof(double));
			base.AddAttributeInfo("Quantity", 0, typeof(int));
			base.AddAttributeInfo("SequenceId", 0, typeof(int));
			base.AddAttributeInfo("TPSCategory", 10, typeof(string));
			base.AddAttributeInfo("TPSRef", 10, typeof(string));
			base.AddAttributeInfo("TTSRef", 10, typeof(string));
			base.AddAttributeInfo("WorkType", 0, typeof(int));
			}
		#endregion

		#region Constructors
		public TTSVechPart()
		{
			InitialiseAttributes();
			// Attributes are registered first and only then is the Attributes collection handed to
			// TTSVechPartIsNull, so the wrapper is created over a collection that already holds
			// every entry.
			m_IsNull = new TTSVechPartIsNull( Attributes );
		}
		#endregion

		#region Attributes

		/// <summary>
		/// Value-type properties such as this one unbox with a direct cast, so a read throws
		/// NullReferenceException if the entry holds null and InvalidCastException if it holds a
		/// different boxed type.
		/// </summary>
		public int ActionType
		{
			get { return (int)Attributes["ActionType"].Value; }
			set { Attributes["ActionType"].Value = value; }
		}

		public string ADBRef
		{
			// String properties use the as operator instead, so a null or non-string value comes
			// back as null rather than throwing.
			get { return Attributes["ADBRef"].Value as string; }
			set { Attributes["ADBRef"].Value = value; }
		}

		public string AltPartsNumber
		{
			get { return Attributes["AltPartsNumber"].Value as string; }
			set { Attributes["AltPartsNumber"].Value = value; }
		}

		public double CAFTime
		{
			get { return (double)Attributes["CAFTime"].Value; }
			set { Attributes["CAFTime"].Value = value; }
		}

		public string CPTypes
		{
			get { return Attributes["CPTypes"].Value as string; }
			set { Attributes["CPTypes"].Value = value; }
		}

		public int DataSource
		{
			get { return (int)Attributes["DataSource"].Value; }
			set { Attributes["DataSource"].Value = value; }
		}

		public string Description
		{
			get { return Attributes["Description"].Value as string; }
			set { Attributes["Description"].Value = value; }
		}

		/// <summary>
		/// Bool flags follow the same unboxing rule as the int properties: a null entry throws on
		/// read, while a stored false reads back normally.
		/// </summary>
		public bool HasAltParts
		{
			get { return (bool)Attributes["HasAltParts"].Value; }
			set { Attributes["HasAltParts"].Value = value; }
		}

		public string InCombinations
		{
			get { return Attributes["InCombinations"].Value as string; }
			set { Attributes["InCombinations"].Value = value; }
		}

		public bool IsCalculated
		{
			get { return (bool)Attributes["IsCalculated"].Value; }
			set { Attributes["IsCalculated"].Value = value; }
		}

		public bool IsCombination
		{
			get { return (bool)Attributes["IsCombination"].Value; }
			set { Attributes["IsCombination"].Value = value; }
		}

		public bool IsFRHanded
		{
			get { return (bool)Attributes["IsFRHanded"].Value; }
			set { Attributes["IsFRHanded"].Value = value; }
		}

		public bool IsHanded
		{
			get { return (bool)Attributes["IsHanded"].Value; }
			set { Attributes["IsHanded"].Value = value; }
		}

		public bool IsIncluded
		{
			get { return (bool)Attributes["IsIncluded"].Value; }
			set { Attributes["IsIncluded"].Value = value; }
		}

		public bool IsNonDisable
		{
			get { return (bool)Attributes["IsNonDisable"].Value; }
			set { Attributes["IsNonDisable"].Value = value; }
		}

		public bool IsObsOccurance
		{
			get { return (bool)Attributes["IsObsOccurance"].Value; }
			set { Attributes["IsObsOccurance"].Value = value; }
		}

		public bool IsOpinionPnl
		{
			get { return (bool)Attributes["IsOpinionPnl"].Value; }
			set { Attributes["IsOpinionPnl"].Value = value; }
		}

		public bool IsOpinionPrice
		{
			get { return (bool)Attributes["IsOpinionPrice"].Value; }
			set { Attributes["IsOpinionPrice"].Value = value; }
		}

		public bool IsOpinionTime
		{
			get { return (bool)Attributes["IsOpinionTime"].Value; }
			set { Attributes["IsOpinionTime"].Value = value; }
		}

		public bool IsPartSelected
		{
			get { return (bool)Attributes["IsPartSelected"].Value; }
			set { Attributes["IsPartSelected"].Value = value; }
		}

		public bool IsRepeatable
		{
			get { return (bool)Attributes["IsRepeatable"].Value; }
			set { Attributes["IsRepeatable"].Value = value; }
		}

		public bool IsSubMETBlend
		{
			get { return (bool)Attributes["IsSubMETBlend"].Value; }
			set { Attributes["IsSubMETBlend"].Value = value; }
		}

		public bool IsSubMETRepair
		{
			get { return (bool)Attributes["IsSubMETRepair"].Value; }
			set { Attributes["IsSubMETRepair"].Value = value; }
		}

		public bool IsSubPart
		{
			get { return (bool)Attributes["IsSubPart"].Value; }
			set { Attributes["IsSubPart"].Value = value; }
		}

		public double PaintTime
		{
			get { return (double)Attributes["PaintTime"].Value; }
			set { Attributes["PaintTime"].Value = value; }
		}

		public double PanelSize
		{
			get { return (double)Attributes["PanelSize"].Value; }
			set { Attributes["PanelSize"].Value = value; }
		}

		public int ParentId
		{
			get { return (int)Attributes["ParentId"].Value; }
			set { Attributes["ParentId"].Value = value; }
		}

		/// <summary>
		/// PartBetterment and PartBettermentPc are stored independently; nothing in this class
		/// derives one from the other or keeps them consistent.
		/// </summary>
		public double PartBetterment
		{
			get { return (double)Attributes["PartBetterment"].Value; }
			set { Attributes["PartBetterment"].Value = value; }
		}

		public double PartBettermentPc
		{
			get { return (double)Attributes["PartBettermentPc"].Value; }
			set { Attributes["PartBettermentPc"].Value = value; }
		}

		/// <summary>
		/// Quantity is a plain int with no range check; the setter stores whatever is passed,
		/// including zero or negative values.
		/// </summary>
		public int Quantity
		{
			get { return (int)Attributes["Quantity"].Value; }
			set { Attributes["Quantity"].Value = value; }
		}

		public int SequenceId
		{
			get { return (int)Attributes["SequenceId"].Value; }
			set { Attributes["SequenceId"].Value = value; }
		}

		public string TPSCategory
		{
			get { return Attributes["TPSCategory"].Value as string; }
			set { Attributes["TPSCategory"].Value = value; }
		}

		public string TPSRef
		{
			get { return Attributes["TPSRef"].Value as string; }
			set { Attributes["TPSRef"].Value = value; }
		}

		public string TTSRef
		{
			get { return Attributes["TTSRef"].Value as string; }
			set { Attributes["TTSRef"].Value = value; }
		}

		public int WorkType
		{
			get { return (int)Attributes["WorkType"].Value; }
			set { Attributes["WorkType"].Value = value; }
		}
		#endregion

		#region Associated

		/// <summary>
		/// Read-only: the getter casts the association's AsList to
		/// EntityList&lt;TTSVechPartDetail&gt;, so callers work with the returned list instead of
		/// assigning a new one. The key must match the name declared in the class's Association
		/// attribute for the details.
		/// </summary>
		public EntityList<TTSVechPartDetail> TTSVechPartDetail
		{
				get { return (EntityList<TTSVechPartDetail>)Associated["TTSVechPartDetail"].AsList; }
		}
		#endregion

	#region Static metadata definitions
		/// <summary>
		/// Holds only the detail association name, matching the single association property above.
		/// </summary>
		public static class Association
		{
			public const string TTSVechPartDetail = "TTSVechPartDetail";
		}

		/// <summary>
		/// Constant names for the Attributes indexer, one for each registered attribute, letting
		/// callers write Attributes[TTSVechPart.Attribute.Quantity] instead of a literal. Each
		/// string must match its registration call exactly.
		/// </summary>
		public static class Attribute
		{
			public const string ActionType = "ActionType";
			public const string ADBRef = "ADBRef";
			public const string AltPartsNumber = "AltPartsNumber";
			public const string CAFTime = "CAFTime";
			public const string CPTypes = "CPTypes";
			public const string DataSource = "DataSource";
			public const string Description = "Description";
			public const string HasAltParts = "HasAltParts";
			public const string InCombinations = "InCombinations";
			public const string IsCalculated = "IsCalculated";
			public const string IsCombination = "IsCombination";
			public const string IsFRHanded = "IsFRHanded";
			public const string IsHanded = "IsHanded";
			public const string IsIncluded = "IsIncluded";
			public const string IsNonDisable = "IsNonDisable";
			public const string IsObsOccurance = "IsObsOccurance";
			public const string IsOpinionPnl = "IsOpinionPnl";
			public const string IsOpinionPrice = "IsOpinionPrice";
			public const string IsOpinionTime = "IsOpinionTime";
			public const string IsPartSelected = "IsPartSelected";
			public const string IsRepeatable = "IsRepeatable";
			public const string IsSubMETBlend = "IsSubMETBlend";
			public const string IsSubMETRepair = "IsSubMETRepair";
			public const string IsSubPart = "IsSubPart";
			public const string PaintTime = "PaintTime";
			public const string PanelSize = "PanelSize";
			public const string ParentId = "ParentId";
			public const string PartBetterment = "PartBetterment";
			public const string PartBettermentPc = "PartBettermentPc";
			public const string Quantity = "Quantity";
			public const string SequenceId = "SequenceId";
			public const string TPSCategory = "TPSCategory";
			public const string TPSRef = "TPSRef";
			public const string TTSRef = "TTSRef";
			public const string WorkType = "WorkType";
		}
#endregion
	}
	#endregion
}
