/*
 * Holds one set of labour figures as a versioned, serializable entity associated with
 * TTSCalcTotals, with its seven values kept in the inherited Attributes collection rather than in
 * fields. The constructor first registers each attribute name with its type, then wraps the filled
 * collection in a TTSLabourTotalsIsNull helper. After that, every property reads or writes the
 * collection entry of the same name, and the nested Attribute class repeats those names as
 * constants.
 */
using System;
using System.Xml.Serialization;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for TTSLabourTotals.
	/// </summary>
	[Serializable]
	[
	PersistenceInfo("OBID", "TTSLAT"), 
	Versioned, 
	Association("TTSLabourTotals", "TTSCalcTotals"),
	]
	public class TTSLabourTotals : DocumentEntity
	{	
		/// <summary>
		/// Built once in the constructor and never replaced, so IsNull returns the same helper for
		/// the life of this instance.
		/// </summary>
		private TTSLabourTotalsIsNull m_IsNull;
		public TTSLabourTotalsIsNull IsNull { get{ return m_IsNull; } }

		/// <summary>
		/// Must run before any property is used, because each getter and setter indexes Attributes
		/// by these exact names.
		/// </summary>
		private void InitialiseAttributes()
		{

			AddAttributeInfo("Authorised", 0, typeof(double));
			AddAttributeInfo("Calculated", 0, typeof(double));
			// Cost is the only Currency attribute here, while Authorised, Calculated, Opinion and
			// Overlap are doubles, so their getters expect boxed doubles.
			AddAttributeInfo("Cost", 0, typeof(Currency));
			AddAttributeInfo("IsOpinion", 0, typeof(bool));
			AddAttributeInfo("Opinion", 0, typeof(double));
			AddAttributeInfo("Overlap", 0, typeof(double));
			AddAttributeInfo("WrkRef", 0, typeof(int));
		}

		public TTSLabourTotals() 
		{
			InitialiseAttributes();

			// Created after InitialiseAttributes, so the helper receives the collection with all
			// seven attributes already registered.
			m_IsNull = new TTSLabourTotalsIsNull(Attributes);
		}
		
		
		
		public double Authorised
		{
			get
			{
				// This is an unboxing cast, so a null value or a boxed type other than double
				// throws here instead of returning 0.
				return (double)this.Attributes["Authorised"].Value;
			}
			set
			{
				this.Attributes["Authorised"].Value=value;
			}
		}
		public double Calculated
		{
			get
			{
				return (double)this.Attributes["Calculated"].Value;
			}
			set
			{
				this.Attributes["Calculated"].Value=value;
			}
		}
		public Currency Cost
		{
			get
			{
				return (Currency)this.Attributes["Cost"].Value;
			}
			set
			{
				this.Attributes["Cost"].Value=value;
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
		public double Opinion
		{
			get
			{
				return (double)this.Attributes["Opinion"].Value;
			}
			set
			{
				this.Attributes["Opinion"].Value=value;
			}
		}
		public double Overlap
		{
			get
			{
				return (double)this.Attributes["Overlap"].Value;
			}
			set
			{
				this.Attributes["Overlap"].Value=value;
			}
		}
		public int WrkRef
		{
			get
			{
				return (int)this.Attributes["WrkRef"].Value;
			}
			set
			{
				this.Attributes["WrkRef"].Value=value;
			}
		}
		
		#region Attribute names
		
		public static class Attribute
		{
			public const string Authorised = "Authorised";
			public const string Calculated = "Calculated";
			public const string Cost = "Cost";
			public const string IsOpinion = "IsOpinion";
			public const string Opinion = "Opinion";
			public const string Overlap = "Overlap";
			public const string WrkRef = "WrkRef";
		}
		#endregion
 	}
}
