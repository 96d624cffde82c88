/*
 * Stores a code and description pair in the base class's name-keyed Attributes collection. The
 * class also declares a Claim association that gets no property or constant here. The constructor
 * registers both attributes and then builds the IsNull helper over them.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Contracts;



namespace Garvidor.Enterprise.Entities
{
	[
		Serializable, 
		PersistenceInfo("OBID", "THPINS", "ADMIN_NET"), 
		Association("ThirdPartyIns", "Claim", 1, AggregationType.Document, false)
	]
	public class ThirdPartyInsured : DocumentEntity
	{
		private ThirdPartyInsuredIsNull m_IsNull;
		public ThirdPartyInsuredIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("Code", 3, typeof(String));
			AddAttributeInfo("Description", 20, typeof(String));
		}

		public ThirdPartyInsured()
		{
			InitialiseAttributes();
			m_IsNull = new ThirdPartyInsuredIsNull(Attributes);
		}

		#region Public Properties

		public String Code
		{
			get
			{
				// Both getters use as, so a null or non-string entry reads back as null rather
				// than throwing.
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
			public const String Code = "Code";
			public const String Description = "Description";
		}
	
		#endregion

	}
}
