using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an BMSManufacturerIsNull.
	/// 
	/// This class provides access to the BMSManufacturerIsNull itself and its Attributes
	/// 
	/// Date: 16/08/2004
	/// Time 10:35:38
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class BMSManufacturerIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public BMSManufacturerIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool Code
		{
			get { return m_Attributes["Code"].Value == null; }
		}
		
		public bool CodeText
		{
			get { return m_Attributes["CodeText"].Value == null; }
		}
		
		public bool Text
		{
			get { return m_Attributes["Text"].Value == null; }
		}

		#endregion
	}
}
