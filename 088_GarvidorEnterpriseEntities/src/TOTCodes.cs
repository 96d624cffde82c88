/*
 * Holds a record of three string fields (ZendarexPartId, Code, Description) in the base class's
 * Attributes collection, keyed by name. The constructor registers the three entries and then
 * builds the IsNull helper over that collection. Each property reads or writes its entry by the
 * same key that the nested Attribute class exposes as a constant.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Contracts;



namespace Garvidor.Enterprise.Entities
{
	[
		Serializable, 
		PersistenceInfo("OBID", "TOTCAT", "Inpart")
	]
	public class TOTCodes : DocumentEntity
	{
		private TOTCodesIsNull m_IsNull;
		public TOTCodesIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("ZendarexPartId", 8, typeof(String));
			AddAttributeInfo("Code", 10, typeof(String));
			AddAttributeInfo("Description", 20, typeof(String));
		}

		/// <summary>
		/// Registration runs first, so the helper receives a collection that already holds all
		/// three keys.
		/// </summary>
		public TOTCodes()
		{
			InitialiseAttributes();
			m_IsNull = new TOTCodesIsNull(Attributes);
		}

		#region Public Properties

		public String ZendarexPartId
		{
			get
			{
				// The as cast returns null instead of throwing when the entry holds null or a
				// non-string value; the other two getters behave the same way.
				return Attributes["ZendarexPartId"].Value as String;
			}
			set
			{
				Attributes["ZendarexPartId"].Value = value;
			}
		}

		public String Code
		{
			get
			{
				return Attributes["Code"].Value as String;
			}
			set
			{
				Attributes["Code"].Value = value;
			}
		}

		public String Description
		{
			get
			{
				return Attributes["Description"].Value as String;
			}
			set
			{
				Attributes["Description"].Value = value;
			}
		}
		#endregion



		#region Public Constants

		#endregion

	
		#region Public Constants
		
		public static class Attribute
		{
			public const String ZendarexPartId = "ZendarexPartId";
			public const String Code = "Code";
			public const String Description = "Description";
		}
	
		#endregion

	}
}
