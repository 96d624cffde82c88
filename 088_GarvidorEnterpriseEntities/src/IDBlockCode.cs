/*
 * Defines a versioned record holding a block code number, an active flag, a currency amount, a
 * numeric value and a short value-type text, linked compositely to Rate and Calculation. The
 * constructor registers the typed attributes before building the IsNull helper over them. Each
 * property then reads or writes the attribute collection by its registered key.
 */
namespace Garvidor.Enterprise.Entities
{
		using System;
		using Garvidor.Common.BaseEntities;
	
	/// <summary>Summary description for IDBlockCode.</summary>
	[Serializable]
	[PersistenceInfo("OBID", "IDBLCD")]
		[Versioned]
		[Association("IDBlockCode", "Rate", 1, AggregationType.Composite, false)]
		[Association("IDBlockCode", "Calculation", 1, AggregationType.Composite, false)]
	public class IDBlockCode : DocumentEntity
	{
			/// <summary>List of names of all attributes of type IDBlockCode</summary>
			public static class Attribute
			{
				public const string Amount = "Amount";
				public const string BlockCode = "BlockCode";
				public const string IsActive = "IsActive";
				public const string Value = "Value";
				public const string ValueType = "ValueType";
			}		

			/// <summary>Exposes all IsNull properties of the attributes of type IDBlockCode</summary>
			private IDBlockCodeIsNull m_IsNull;
			public IDBlockCodeIsNull IsNull {      
				get { return m_IsNull; }
			}
			
			private void InitialiseAttributes()
			{
			AddAttributeInfo("Amount", 0, typeof(Currency));
			AddAttributeInfo("BlockCode", 0, typeof(Int32));
			AddAttributeInfo("IsActive", 0, typeof(Boolean));
			AddAttributeInfo("Value", 0, typeof(Double));
			// ValueType is the only string field here and is registered with a length of 20.
			AddAttributeInfo("ValueType", 20, typeof(String));
			}

			public IDBlockCode() : base()
			{
				InitialiseAttributes();
				m_IsNull = new IDBlockCodeIsNull(Attributes);
			}			
			
			public Currency Amount
			{
				get
				{
					return (Currency)Attributes["Amount"].Value;
				}
				set
				{
					Attributes["Amount"].Value = value;
				}
			}
			/// <summary>
			/// BlockCode, IsActive and Value unbox the stored object directly. Reading one while
			/// its value is null throws a NullReferenceException, so check IsNull first when a
			/// value may be missing.
			/// </summary>
			public Int32 BlockCode
			{
				get
				{
					return (Int32)Attributes["BlockCode"].Value;
				}
				set
				{
					Attributes["BlockCode"].Value = value;
				}
			}

			public Boolean IsActive
			{
				get
				{
					return (Boolean)Attributes["IsActive"].Value;
				}
				set
				{
					Attributes["IsActive"].Value = value;
				}
			}
			public Double Value
			{
				get
				{
					return (Double)Attributes["Value"].Value;
				}
				set
				{
					Attributes["Value"].Value = value;
				}
			}

			public String ValueType
			{
				get
				{
					return Attributes["ValueType"].Value as String;
				}
				set
				{
					Attributes["ValueType"].Value = value;
				}
			}



	}
}
