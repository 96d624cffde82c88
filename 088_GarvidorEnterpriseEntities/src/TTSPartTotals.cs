/*
 * Holds part cost figures, an opinion value with its flag, and a part type as a versioned,
 * serializable entity associated with TTSCalcTotals. The constructor registers six attributes and
 * then builds a TTSPartTotalsIsNull helper over the Attributes collection. Each property then
 * reads or writes the collection entry of its own name.
 */
using System;
using System.Xml.Serialization;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for TTSPartTotals.
	/// </summary>
	[Serializable]
	[
	PersistenceInfo("OBID", "TTSPTO"), 
	Versioned, 
	Association("TTSPartTotals", "TTSCalcTotals"),
	]
	public class TTSPartTotals : DocumentEntity
	{	
		private TTSPartTotalsIsNull m_IsNull;
		public TTSPartTotalsIsNull IsNull { get{ return m_IsNull; } }

		private void InitialiseAttributes()
		{

			// Calculated and Opinion are Currency here, whereas TTSLabourTotals stores attributes
			// with the same names as double, so the name alone does not fix the type.
			AddAttributeInfo("Calculated", 0, typeof(Currency));
			AddAttributeInfo("Discount", 0, typeof(Currency));
			// FinalCost is stored, not computed: nothing in this class derives it from Calculated
			// or Discount, so setting either of those leaves FinalCost unchanged.
			AddAttributeInfo("FinalCost", 0, typeof(Currency));
			AddAttributeInfo("IsOpinion", 0, typeof(bool));
			AddAttributeInfo("Opinion", 0, typeof(Currency));
			AddAttributeInfo("PartType", 0, typeof(int));
		}

		public TTSPartTotals() 
		{
			InitialiseAttributes();

			m_IsNull = new TTSPartTotalsIsNull(Attributes);
		}
		
		
		
		public Currency Calculated
		{
			get
			{
				return (Currency)this.Attributes["Calculated"].Value;
			}
			set
			{
				this.Attributes["Calculated"].Value=value;
			}
		}
		public Currency Discount
		{
			get
			{
				return (Currency)this.Attributes["Discount"].Value;
			}
			set
			{
				this.Attributes["Discount"].Value=value;
			}
		}
		public Currency FinalCost
		{
			get
			{
				return (Currency)this.Attributes["FinalCost"].Value;
			}
			set
			{
				this.Attributes["FinalCost"].Value=value;
			}
		}
		public bool IsOpinion
		{
			get
			{
				// This is an unboxing cast, so a null value or a boxed type other than bool throws
				// rather than reading as false.
				return (bool)this.Attributes["IsOpinion"].Value;
			}
			set
			{
				this.Attributes["IsOpinion"].Value=value;
			}
		}
		public Currency Opinion
		{
			get
			{
				return (Currency)this.Attributes["Opinion"].Value;
			}
			set
			{
				this.Attributes["Opinion"].Value=value;
			}
		}
		public int PartType
		{
			get
			{
				return (int)this.Attributes["PartType"].Value;
			}
			set
			{
				this.Attributes["PartType"].Value=value;
			}
		}
		
		#region Attribute names
		
		public static class Attribute
		{
			public const string Calculated = "Calculated";
			public const string Discount = "Discount";
			public const string FinalCost = "FinalCost";
			public const string IsOpinion = "IsOpinion";
			public const string Opinion = "Opinion";
			public const string PartType = "PartType";
		}
		#endregion
 	}
}
