/*
 * Holds a part number and a price, with generated and opinion flags, as a versioned, serializable
 * entity associated with TTSCalcTotals. Its four values live in the inherited Attributes
 * collection. The constructor registers them and then hands the collection to a
 * TTSMiscTotalsIsNull helper, and each property reads or writes the entry of its own name.
 */
using System;
using System.Xml.Serialization;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for TTSMiscTotals.
	/// </summary>
	[Serializable]
	[
	PersistenceInfo("OBID", "TTSMTO"), 
	Versioned, 
	Association("TTSMiscTotals", "TTSCalcTotals"),
	]
	public class TTSMiscTotals : DocumentEntity
	{	
		private TTSMiscTotalsIsNull m_IsNull;
		public TTSMiscTotalsIsNull IsNull { get{ return m_IsNull; } }

		private void InitialiseAttributes()
		{

			AddAttributeInfo("IsGenerated", 0, typeof(bool));
			AddAttributeInfo("IsOpinion", 0, typeof(bool));
			// PartNumber is the only string attribute in this class and the only one registered
			// with a nonzero second argument.
			AddAttributeInfo("PartNumber", 50, typeof(string));
			AddAttributeInfo("Price", 0, typeof(Currency));
		}

		public TTSMiscTotals() 
		{
			InitialiseAttributes();

			m_IsNull = new TTSMiscTotalsIsNull(Attributes);
		}
		
		
		
		public bool IsGenerated
		{
			get
			{
				return (bool)this.Attributes["IsGenerated"].Value;
			}
			set
			{
				this.Attributes["IsGenerated"].Value=value;
			}
		}
		public bool IsOpinion
		{
			get
			{
				return (bool)this.Attributes["IsOpinion"].Value;
			}
			set
			{
				this.Attributes["IsOpinion"].Value=value;
			}
		}
		public string PartNumber
		{
			get
			{
				// Uses as string, so a null or non-string value comes back as null rather than
				// throwing, unlike the cast getters for the bool and Currency attributes.
				return this.Attributes["PartNumber"].Value as string;
			}
			set
			{
				this.Attributes["PartNumber"].Value=value;
			}
		}
		public Currency Price
		{
			get
			{
				return (Currency)this.Attributes["Price"].Value;
			}
			set
			{
				this.Attributes["Price"].Value=value;
			}
		}
		
		#region Attribute names
		
		public static class Attribute
		{
			public const string IsGenerated = "IsGenerated";
			public const string IsOpinion = "IsOpinion";
			public const string PartNumber = "PartNumber";
			public const string Price = "Price";
		}
		#endregion
 	}
}
