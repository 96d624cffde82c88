/*
 * Stores one model option for a calculation as six named entries in the Attributes collection,
 * registered in the constructor before the IsNull companion is built. Its properties read and
 * write those entries by name.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "VCMOOP")]
	[Association("VCModelOption", "VCCalculation", 1, AggregationType.None, false)]
	public class VCModelOption : DocumentEntity
	{
		private VCModelOptionIsNull m_IsNull;
		public VCModelOptionIsNull IsNull { get { return m_IsNull; } }
		
		private void InitialiseAttributes()
		{
			// The three strings carry different flags: Code is CanBeNull, Ind is Indexed and Text
			// is Searchable, while the other attributes use None.
			AddAttributeInfo("Code", PersistenceAttributes.CanBeNull, typeof(string));
			AddAttributeInfo("Ind", PersistenceAttributes.Indexed, typeof(string));
			AddAttributeInfo("RegNum", PersistenceAttributes.None, typeof(int));
			AddAttributeInfo("RegOrder", PersistenceAttributes.None, typeof(int));
			AddAttributeInfo("Text", PersistenceAttributes.Searchable, typeof(string));
			AddAttributeInfo("VCStatus", PersistenceAttributes.None, typeof(VCStatusEnum));
		}
	
		public VCModelOption():base()
		{
			InitialiseAttributes();
			m_IsNull = new VCModelOptionIsNull(Attributes);
		}
		
		public string Code
		{
			get
			{
				// The as-cast returns null for a missing value, consistent with Code being
				// registered as CanBeNull.
				return Attributes["Code"].Value as string;
			}
			set
			{
				Attributes["Code"].Value = value;
			}
		}
		
		public string Ind
		{
			get
			{
				return Attributes["Ind"].Value as string;
			}
			set
			{
				Attributes["Ind"].Value = value;
			}
		}
		
		public int RegNum
		{
			get
			{
				// RegNum and RegOrder unbox to int and throw if the entry is null.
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
		
		public string Text
		{
			get
			{
				return Attributes["Text"].Value as string;
			}
			set
			{
				Attributes["Text"].Value = value;
			}
		}
		
		public VCStatusEnum VCStatus
		{
			get
			{
				// Unboxing to VCStatusEnum throws when the entry holds null.
				return (VCStatusEnum)Attributes["VCStatus"].Value;
			}
			set
			{
				Attributes["VCStatus"].Value = value;
			}
		}
		
		public static class Attribute
		{
			public const string Code = "Code";
			public const string Ind = "Ind";
			public const string RegNum = "RegNum";
			public const string RegOrder = "RegOrder";
			public const string Text = "Text";
			public const string VCStatus = "VCStatus";
		}
	}
}
