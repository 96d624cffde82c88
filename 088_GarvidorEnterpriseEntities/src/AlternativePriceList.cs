/*
 * Records an alternative price for a part. The constructor registers five attributes on the
 * DocumentEntity base: an effective date, an origin, a part number, a Currency price and a
 * reference. It then builds an AlternativePriceListIsNull helper over Attributes, and the
 * properties read and write those values by their registered names. The class-level association
 * points to PartSupplier under the role name AlternativePriceList, but no property exposes that
 * link in this class.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Class that implements the Entity 'AlternativePriceList'
	/// </summary>
	[PersistenceInfo("OBID", "ALTPRC", "DSL_NET")]
	[AssociationAttribute("AlternativePriceList", "PartSupplier", 1, AggregationType.None, false)]
	[Serializable()]
	public class AlternativePriceList : DocumentEntity
	{
		/// <summary>
		/// Specific Implementation of IsNull Functionality
		/// </summary>
		private AlternativePriceListIsNull m_IsNull;

		/// <summary>
		/// Public implementation of IsNull
		/// </summary>
		public AlternativePriceListIsNull IsNull
		{
			get 
			{
				// Returns the helper assigned once in the constructor, so it is non-null for every
				// constructed instance.
				return m_IsNull;
			}
		}
		/// <summary>
		/// Add the Attributes of the Entity to the Collection
		/// </summary>
		private void InitialiseAttributes() 
		{
			base.AddAttributeInfo("EffectiveDate", 0, typeof(System.DateTime));
			// Origin is registered with size 1, the smallest size in these entities.
			base.AddAttributeInfo("Origin", 1, typeof(System.String));
			base.AddAttributeInfo("PartNumber", 30, typeof(System.String));
			// PartPrice uses the Currency type and, like the other non-string attributes, passes
			// size 0.
			base.AddAttributeInfo("PartPrice", 0, typeof(Currency));
			base.AddAttributeInfo("Reference", 50, typeof(System.String));
		}
		/// <summary>
		/// Class constructor
		/// </summary>
		public AlternativePriceList() 
		{
			// The attributes are registered before the helper is created, so the helper is built
			// over all five entries.
			InitialiseAttributes();
			m_IsNull = new AlternativePriceListIsNull(Attributes);
		}
		/// <summary>
		/// Attribute class that implements all the attribute name constants
		/// </summary>
		public static class Attribute
		{
			#region Attribute constants
			/// <summary>
			/// Constant AlternativePriceList.EffectiveDate
			/// </summary>
			public const string EffectiveDate = "EffectiveDate";
			/// <summary>
			/// Constant AlternativePriceList.Origin
			/// </summary>
			public const string Origin = "Origin";
			/// <summary>
			/// Constant AlternativePriceList.PartNumber
			/// </summary>
			public const string PartNumber = "PartNumber";
			/// <summary>
			/// Constant AlternativePriceList.PartPrice
			/// </summary>
			public const string PartPrice = "PartPrice";
			/// <summary>
			/// Constant AlternativePriceList.Reference
			/// </summary>
			public const string Reference = "Reference";
			#endregion
		}
		/// <summary>
		/// Attribute 'EffectiveDate' of the Entity 'AlternativePriceList'
		/// </summary>
		public System.DateTime EffectiveDate 
		{
			get 
			{
				// Unboxing to DateTime throws NullReferenceException if no EffectiveDate has been
				// stored.
				return (System.DateTime)Attributes["EffectiveDate"].Value;
			}
			set 
			{
				Attributes["EffectiveDate"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'Origin' of the Entity 'AlternativePriceList'
		/// </summary>
		public string Origin 
		{
			get 
			{
				return Attributes["Origin"].Value as string;
			}
			set 
			{
				Attributes["Origin"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'PartNumber' of the Entity 'AlternativePriceList'
		/// </summary>
		public string PartNumber 
		{
			get 
			{
				return Attributes["PartNumber"].Value as string;
			}
			set 
			{
				Attributes["PartNumber"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'PartPrice' of the Entity 'AlternativePriceList'
		/// </summary>
		public Currency PartPrice 
		{
			get 
			{
				// If Value holds an object that is not a Currency, this cast throws
				// InvalidCastException.
				return (Currency)Attributes["PartPrice"].Value;
			}
			set 
			{
				Attributes["PartPrice"].Value = value;
			}
		}

		/// <summary>
		/// Attribute 'Reference' of the Entity 'AlternativePriceList'
		/// </summary>
		public string Reference 
		{
			get 
			{
				// Reference returns null through as when nothing is stored, instead of throwing.
				return Attributes["Reference"].Value as string;
			}
			set 
			{
				Attributes["Reference"].Value = value;
			}
		}
	}
}
