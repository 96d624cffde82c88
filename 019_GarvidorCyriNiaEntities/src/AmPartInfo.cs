/*
 * Holds twelve named values, each prefixed Pt_, in the inherited Attributes collection: eight
 * strings, two doubles, one DateTime and one int. The constructor registers them before creating
 * IsNull over that collection, and each property reads or writes its entry by the same literal. No
 * associations are declared, so every value here is flat rather than a link to another entity.
 */
#pragma warning disable 1591
namespace Garvidor.CyriNia.Entities
{
	using System;
	using System.Security.Principal;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	#region Entity AmPartInfo
	[Serializable, PersistenceInfo("OBID", "AMPINF", "CYRINIA")]
	public class AmPartInfo : DocumentEntity
	{
		private AmPartInfoIsNull m_IsNull;
		public AmPartInfoIsNull IsNull { get { return m_IsNull; } }

		#region InitializeAttributes

		private void InitialiseAttributes()
		{
			// The two description fields get 250, the largest number in this list, while
			// Pt_Manufacturer, Pt_Model and Pt_Version get 3 and Pt_GuideNumber gets 5.
			AddAttributeInfo("Pt_Description", 250, typeof(string));
			AddAttributeInfo("Pt_Discount", 0, typeof(double));
			// Pt_EffectiveDate is a DateTime, unlike the string date fields on AmModel, and its
			// getter unboxes, so the entry must hold a DateTime when read.
			AddAttributeInfo("Pt_EffectiveDate", 0, typeof(DateTime));
			AddAttributeInfo("Pt_GuideNumber", 5, typeof(string));
			AddAttributeInfo("Pt_Manufacturer", 3, typeof(string));
			AddAttributeInfo("Pt_Model", 3, typeof(string));
			AddAttributeInfo("Pt_PartNumber", 30, typeof(string));
			AddAttributeInfo("Pt_PartSupplierDescription", 250, typeof(string));
			AddAttributeInfo("Pt_PartSupplierId", 30, typeof(string));
			AddAttributeInfo("Pt_Price", 0, typeof(double));
			AddAttributeInfo("Pt_Quantity", 0, typeof(int));
			AddAttributeInfo("Pt_Version", 3, typeof(string));
		}
	
		#endregion  //InitialiseAttributes

		public AmPartInfo()
		{
			InitialiseAttributes();
			m_IsNull = new AmPartInfoIsNull(Attributes);
		}

		#region Attributes

		public static class Attribute
		{
			public const string Pt_Description = "Pt_Description";
			public const string Pt_Discount = "Pt_Discount";
			public const string Pt_EffectiveDate = "Pt_EffectiveDate";
			public const string Pt_GuideNumber = "Pt_GuideNumber";
			public const string Pt_Manufacturer = "Pt_Manufacturer";
			public const string Pt_Model = "Pt_Model";
			public const string Pt_PartNumber = "Pt_PartNumber";
			public const string Pt_PartSupplierDescription = "Pt_PartSupplierDescription";
			public const string Pt_PartSupplierId = "Pt_PartSupplierId";
			public const string Pt_Price = "Pt_Price";
			public const string Pt_Quantity = "Pt_Quantity";
			public const string Pt_Version = "Pt_Version";
		}
		
		/// <summary>
		/// String getters use as, so they return null rather than throwing when the entry is null
		/// or holds another type.
		/// </summary>
		public string Pt_Description
		{
			get
			{
				return Attributes["Pt_Description"].Value as string;
			}
			set
			{
				Attributes["Pt_Description"].Value = value;
			}
		}
			
		/// <summary>
		/// Pt_Discount and Pt_Price are separate doubles. Nothing in this class combines them or
		/// checks their range, so a negative or NaN value is stored as given.
		/// </summary>
		public double Pt_Discount
		{
			get
			{
				return (double)Attributes["Pt_Discount"].Value;
			}
			set
			{
				Attributes["Pt_Discount"].Value = value;
			}
		}
			
		public DateTime Pt_EffectiveDate
		{
			get
			{
				return (DateTime)Attributes["Pt_EffectiveDate"].Value;
			}
			set
			{
				Attributes["Pt_EffectiveDate"].Value = value;
			}
		}
			
		public string Pt_GuideNumber
		{
			get
			{
				return Attributes["Pt_GuideNumber"].Value as string;
			}
			set
			{
				Attributes["Pt_GuideNumber"].Value = value;
			}
		}
			
		public string Pt_Manufacturer
		{
			get
			{
				return Attributes["Pt_Manufacturer"].Value as string;
			}
			set
			{
				Attributes["Pt_Manufacturer"].Value = value;
			}
		}
			
		public string Pt_Model
		{
			get
			{
				return Attributes["Pt_Model"].Value as string;
			}
			set
			{
				Attributes["Pt_Model"].Value = value;
			}
		}
			
		public string Pt_PartNumber
		{
			get
			{
				return Attributes["Pt_PartNumber"].Value as string;
			}
			set
			{
				Attributes["Pt_PartNumber"].Value = value;
			}
		}
			
		public string Pt_PartSupplierDescription
		{
			get
			{
				return Attributes["Pt_PartSupplierDescription"].Value as string;
			}
			set
			{
				Attributes["Pt_PartSupplierDescription"].Value = value;
			}
		}
			
		public string Pt_PartSupplierId
		{
			get
			{
				return Attributes["Pt_PartSupplierId"].Value as string;
			}
			set
			{
				Attributes["Pt_PartSupplierId"].Value = value;
			}
		}
			
		public double Pt_Price
		{
			get
			{
				return (double)Attributes["Pt_Price"].Value;
			}
			set
			{
				Attributes["Pt_Price"].Value = value;
			}
		}
			
		/// <summary>
		/// Pt_Quantity unboxes to int, so a null entry throws, and zero or negative counts are
		/// accepted unchecked.
		/// </summary>
		public int Pt_Quantity
		{
			get
			{
				return (int)Attributes["Pt_Quantity"].Value;
			}
			set
			{
				Attributes["Pt_Quantity"].Value = value;
			}
		}
			
		public string Pt_Version
		{
			get
			{
				return Attributes["Pt_Version"].Value as string;
			}
			set
			{
				Attributes["Pt_Version"].Value = value;
			}
		}
			
		#endregion  //Attributes
	}
	#endregion  //Entity AmPartInfo
}
#pragma warning restore 1591
