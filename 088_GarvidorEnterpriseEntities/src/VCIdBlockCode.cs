/*
 * Stores one block-code record tied to a calculation, keeping every field in the inherited
 * Attributes collection under a string name rather than in C# fields. The constructor first
 * registers eight named, typed attributes and then hands that collection to the IsNull companion.
 * Each property afterwards reads or writes its entry by the same name, unboxing on read. Names in
 * the nested Attribute class must stay identical to the literals used in registration and in the
 * accessors, because every lookup is by string.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Association metadata links this entity to VCCalculation, and the PersistenceInfo code
	/// differs from that of every other entity here.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "VCIDBC")]
	[Association("VCIdBlockCode", "VCCalculation", 1, AggregationType.None, false)]
	public class VCIdBlockCode : DocumentEntity
	{
		private VCIdBlockCodeIsNull m_IsNull;
		public VCIdBlockCodeIsNull IsNull { get { return m_IsNull; } }
		
		/// <summary>
		/// The type given in each registration and the cast in the matching property are written
		/// separately, so both must change together; ValueType is the only attribute here flagged
		/// Searchable.
		/// </summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Amount", PersistenceAttributes.None, typeof(Currency));
			AddAttributeInfo("BlockCode", PersistenceAttributes.None, typeof(int));
			AddAttributeInfo("IsActive", PersistenceAttributes.None, typeof(bool));
			AddAttributeInfo("RegNum", PersistenceAttributes.None, typeof(int));
			AddAttributeInfo("RegOrder", PersistenceAttributes.None, typeof(int));
			AddAttributeInfo("Value", PersistenceAttributes.None, typeof(double));
			AddAttributeInfo("ValueType", PersistenceAttributes.Searchable, typeof(string));
			AddAttributeInfo("VCStatus", PersistenceAttributes.None, typeof(VCStatusEnum));
		}
	
		public VCIdBlockCode():base()
		{
			InitialiseAttributes();
			m_IsNull = new VCIdBlockCodeIsNull(Attributes);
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
		
		public int BlockCode
		{
			get
			{
				// Unboxing with (int) throws if the stored value is null or boxed as another type,
				// so this entry must hold an int.
				return (int)Attributes["BlockCode"].Value;
			}
			set
			{
				Attributes["BlockCode"].Value = value;
			}
		}
		
		public bool IsActive
		{
			get
			{
				return (bool)Attributes["IsActive"].Value;
			}
			set
			{
				Attributes["IsActive"].Value = value;
			}
		}
		
		public int RegNum
		{
			get
			{
				return (int)Attributes["RegNum"].Value;
			}
			set
			{
				Attributes["RegNum"].Value = value;
			}
		}
		
		public int RegOrder
		{
			get
			{
				return (int)Attributes["RegOrder"].Value;
			}
			set
			{
				Attributes["RegOrder"].Value = value;
			}
		}
		
		public double Value
		{
			get
			{
				return (double)Attributes["Value"].Value;
			}
			set
			{
				Attributes["Value"].Value = value;
			}
		}
		
		public string ValueType
		{
			get
			{
				// Unlike the value-type getters, the as-cast yields null instead of throwing when
				// the entry is empty or not a string.
				return Attributes["ValueType"].Value as string;
			}
			set
			{
				Attributes["ValueType"].Value = value;
			}
		}
		
		public VCStatusEnum VCStatus
		{
			get
			{
				return (VCStatusEnum)Attributes["VCStatus"].Value;
			}
			set
			{
				Attributes["VCStatus"].Value = value;
			}
		}
		
		public static class Attribute
		{
			public const string Amount = "Amount";
			public const string BlockCode = "BlockCode";
			public const string IsActive = "IsActive";
			public const string RegNum = "RegNum";
			public const string RegOrder = "RegOrder";
			public const string Value = "Value";
			public const string ValueType = "ValueType";
			public const string VCStatus = "VCStatus";
		}
	}
}
