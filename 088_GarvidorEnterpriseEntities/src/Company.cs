/*
 * Holds an insurer company as two string attributes, a key of width 8 and a name of width 76,
 * mapped through PersistenceInfo to COMPNY. It declares no associations of its own. The
 * constructor registers both attributes before building the IsNull flags.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities; 
	

	/// <summary>
	/// Entity Class that represents the underlying database object "Company".
	/// </summary>
	[PersistenceInfo("OBID","COMPNY", "Editorial")]	
	[Serializable]
	public class Company : DocumentEntity
    {
		/// <summary>
		/// IsNull flags class.
		/// </summary>
		CompanyIsNull m_IsNull;
		
		/// <summary>
		/// Access for the IsNull Flags Class.
		/// </summary>

		public new CompanyIsNull IsNull
		{
			get 
			{ 
				return m_IsNull; 
			}
		}

		/// <summary>
		/// Initialises the Attributes in the base class.
		/// </summary>
		void InitialiseAttributes()
		{ 
			// The key width of 8 equals the CompanyCode width that Cofre registers.
			base.AddAttributeInfo(Attribute.Company_Key, 8, typeof (System.String));
			base.AddAttributeInfo(Attribute.Company_Name, 76, typeof (System.String));
		}
		/// <summary>
		/// Constructor for the class.
		/// </summary>
		public Company()
		{
			InitialiseAttributes();
			m_IsNull = new CompanyIsNull(base.Attributes);
			
		}
		/// <summary>
		/// Constant class that holds the attribute names.
		/// </summary>
		public new static class Attribute
		{
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string Company_Key = "Company_Key";
			/// <summary>
			/// Enterprise.Entities.Attribute
			/// </summary>
			public const string Company_Name = "Company_Name";
		}
		
		/// <summary>
		/// The Company_Key attribute.
		/// </summary>
		public string Company_Key
		{
			get
			{
				// As with the other string properties, the as cast returns null for a null or
				// non-string slot.
				return base.Attributes["Company_Key"].Value as string;
			}
			set
			{
				base.Attributes["Company_Key"].Value = value;
			}
		}
		/// <summary>
		/// The Company_Name attribute.
		/// </summary>
		public string Company_Name
		{
			get
			{
				return base.Attributes["Company_Name"].Value as string;
			}
			set
			{
				base.Attributes["Company_Name"].Value = value;
			}
		}
	}
}
