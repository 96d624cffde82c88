/*
 * Holds the paint prices for one panel of a vehicle model. These are a metallic and a non-metallic
 * Currency amount for each of A, B and C, plus a discount flag, a guide number and a description.
 * The constructor registers the nine attributes and then builds IsNull over them, and the
 * properties read and write Attributes by constant name. Its one association, JalrozoModelCode, is
 * declared on the class and named in the Association constants. It is exposed as a property that
 * reads through AsObject and writes through AsList.Replace.
 */
#region Using directives

using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Entities;

#endregion

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "MARPRC", "Editorial")]
	[Association("JalrozoModelCode", "JalrozoModelCode", 1, AggregationType.Aggregation, true)]
	[Serializable]
	public class JalrozoPanelPrice : DocumentEntity
	{
		/// <summary>
		/// These are the association names used to index Associated. Each value has to match the
		/// name given in the class-level Association attribute, here JalrozoModelCode.
		/// </summary>
		public static class Association
		{
			public const string JalrozoModelCode = "JalrozoModelCode";
		}
		#region Attributes
		#region Attribute Constants
		public static class Attribute
		{
			public const string Discountable = "Discountable";
			public const string GuideNumber = "GuideNumber";
			public const string MetallicAmtA = "MetallicAmtA";
			public const string MetallicAmtB = "MetallicAmtB";
			public const string MetallicAmtC = "MetallicAmtC";
			public const string NonMetallicAmtA = "NonMetallicAmtA";
			public const string NonMetallicAmtB = "NonMetallicAmtB";
			public const string NonMetallicAmtC = "NonMetallicAmtC";
			public const string PanelDesc = "PanelDesc";
		}
		#endregion
		private JalrozoPanelPriceIsNull	m_IsNull;
		public JalrozoPanelPriceIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		
		#region  Attribute Initialisation
		
		private void InitialiseAttributes()
		{
			AddAttributeInfo(Attribute.Discountable, 0, typeof(Boolean));
			AddAttributeInfo(Attribute.GuideNumber, 0, typeof(Int32));
			// The six price attributes come in pairs, metallic and non-metallic, for each of A, B
			// and C, and all pass 0 as the number. PanelDesc is the only string and passes 25.
			AddAttributeInfo(Attribute.MetallicAmtA, 0, typeof(Currency));
			AddAttributeInfo(Attribute.MetallicAmtB, 0, typeof(Currency));
			AddAttributeInfo(Attribute.MetallicAmtC, 0, typeof(Currency));
			AddAttributeInfo(Attribute.NonMetallicAmtA, 0, typeof(Currency));
			AddAttributeInfo(Attribute.NonMetallicAmtB, 0, typeof(Currency));
			AddAttributeInfo(Attribute.NonMetallicAmtC, 0, typeof(Currency));
			AddAttributeInfo(Attribute.PanelDesc, 25, typeof(string));
		}
		#endregion
		
		#region  Construction
		public JalrozoPanelPrice()
		{
			InitialiseAttributes();
			m_IsNull = new JalrozoPanelPriceIsNull(Attributes);
		}
		#endregion
		
		#region  Attribute Accessors
		//############################################################################
		
		public Boolean Discountable
		{
			get
			{
				// This is an unboxing cast: it throws NullReferenceException if Value is null and
				// InvalidCastException if it holds anything but a Boolean.
				return (Boolean)(Attributes[JalrozoPanelPrice.Attribute.Discountable].Value);
			}
			set
			{
				Attributes[JalrozoPanelPrice.Attribute.Discountable].Value = value;
			}
		}
		
		//############################################################################
		
		public Int32 GuideNumber
		{
			get
			{
				return (Int32)(Attributes[JalrozoPanelPrice.Attribute.GuideNumber].Value);
			}
			set
			{
				Attributes[JalrozoPanelPrice.Attribute.GuideNumber].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency MetallicAmtA
		{
			get
			{
				// Each letter is its own attribute. Choosing between A, B and C, or between
				// metallic and non-metallic, is left to the caller, since no property here picks
				// one.
				return (Currency)(Attributes[JalrozoPanelPrice.Attribute.MetallicAmtA].Value);
			}
			set
			{
				Attributes[JalrozoPanelPrice.Attribute.MetallicAmtA].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency MetallicAmtB
		{
			get
			{
				return (Currency)(Attributes[JalrozoPanelPrice.Attribute.MetallicAmtB].Value);
			}
			set
			{
				Attributes[JalrozoPanelPrice.Attribute.MetallicAmtB].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency MetallicAmtC
		{
			get
			{
				return (Currency)(Attributes[JalrozoPanelPrice.Attribute.MetallicAmtC].Value);
			}
			set
			{
				Attributes[JalrozoPanelPrice.Attribute.MetallicAmtC].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency NonMetallicAmtA
		{
			get
			{
				return (Currency)(Attributes[JalrozoPanelPrice.Attribute.NonMetallicAmtA].Value);
			}
			set
			{
				Attributes[JalrozoPanelPrice.Attribute.NonMetallicAmtA].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency NonMetallicAmtB
		{
			get
			{
				return (Currency)(Attributes[JalrozoPanelPrice.Attribute.NonMetallicAmtB].Value);
			}
			set
			{
				Attributes[JalrozoPanelPrice.Attribute.NonMetallicAmtB].Value = value;
			}
		}
		
		//############################################################################
		
		public Currency NonMetallicAmtC
		{
			get
			{
				return (Currency)(Attributes[JalrozoPanelPrice.Attribute.NonMetallicAmtC].Value);
			}
			set
			{
				Attributes[JalrozoPanelPrice.Attribute.NonMetallicAmtC].Value = value;
			}
		}
		
		//############################################################################
		
		public string PanelDesc
		{
			get
			{
				// Returns null instead of throwing when Value is null or not a string.
				return (Attributes[JalrozoPanelPrice.Attribute.PanelDesc].Value as string);
			}
			set
			{
				Attributes[JalrozoPanelPrice.Attribute.PanelDesc].Value = value;
			}
		}
		#endregion
		
		
		
		
		#endregion
		#region Association Accessors
		public JalrozoModelCode JalrozoModelCode
		{
			get
			{
				// This is a direct cast of the associated object. A null passes through as null,
				// but an object of another type throws InvalidCastException.
				return (JalrozoModelCode)(Associated[JalrozoPanelPrice.Association.JalrozoModelCode].AsObject);
			}
			set
			{
				// Writing goes through the list view with Replace, while reading uses the
				// single-object view AsObject.
				Associated[JalrozoPanelPrice.Association.JalrozoModelCode].AsList.Replace(value);
			}
		}
		//############################################################################
		
		#endregion
	}
}
