/*
 * Answers, for each of five Company attributes, whether its value in the attribute table given to
 * the constructor is null, by a keyed lookup done fresh on every read.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;
using Garvidor.Enterprise.Common.BaseContracts;


namespace Garvidor.Enterprise.Server.Common
{
	/// <summary>
	/// Cheaper the "is null" operator return is an Company entity
	/// is null or not.
	/// </summary>
	[Serializable]
	public class CompanyIsNull :IsNullHelper
	{
		public CompanyIsNull(AttributeHashtable attributes) : base(attributes) {}
		/// <summary>
		/// True means the AccountCode entry holds null; a value set later in the same table changes
		/// the next result.
		/// </summary>
		public bool AccountCode
		{
			get { return (m_Attributes["AccountCode"].Value == null);}
		}
		public bool CompanyCode
		{
			get { return (m_Attributes["CompanyCode"].Value == null);}
		}
		public bool Description
		{
			get { return (m_Attributes["Description"].Value == null);}
		}
		public bool NavisionCode
		{
			get { return (m_Attributes["NavisionCode"].Value == null);}
		}
		public bool OperaCode
		{
			get { return (m_Attributes["OperaCode"].Value == null);}
		}
	}
}
