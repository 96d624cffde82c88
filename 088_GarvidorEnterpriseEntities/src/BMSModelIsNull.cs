using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an BMSModelIsNull.
	/// 
	/// This class provides access to the BMSModelIsNull itself and its Attributes
	/// 
	/// Date: 12/01/2004
	/// Time 16:58:26
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class BMSModelIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public BMSModelIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool BodyType
		{
			get { return m_Attributes["BodyType"].Value == null; }
		}
		
		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}
		
		public bool EndDate
		{
			get { return m_Attributes["EndDate"].Value == null; }
		}
		
		public bool Series
		{
			get { return m_Attributes["Series"].Value == null; }
		}
		
		public bool StartDate
		{
			get { return m_Attributes["StartDate"].Value == null; }
		}
		
		public bool SubModelCode
		{
			get { return m_Attributes["SubModelCode"].Value == null; }
		}
		
		public bool VehicleType
		{
			get { return m_Attributes["VehicleType"].Value == null; }
		}

		#endregion
	}
}
