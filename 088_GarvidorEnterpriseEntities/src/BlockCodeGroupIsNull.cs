using System;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Defines an BlockCodeGroupIsNull.
	/// 
	/// This class provides access to the BlockCodeGroupIsNull itself and its Attributes
	/// 
	/// Date: 12/01/2004
	/// Time 16:58:20
	///
	/// Version History
	/// v1.0 - Generated File
	///
	/// To regenerate this file please use Templett
	///
	/// Do not change this file manually
	/// </summary>
	[Serializable]
	public class BlockCodeGroupIsNull : IsNullHelper
	{
		#region Constructors
		
		/// <summary>
		/// Initialises the helper with the given attributes
		/// </summary>
		public BlockCodeGroupIsNull(Garvidor.Common.BaseEntities.AttributeHashtable attributes)
            : base(attributes)
		{
		}

		#endregion

		#region Public Properties

		public bool Code
		{
			get { return m_Attributes["Code"].Value == null; }
		}
		
		public bool Description
		{
			get { return m_Attributes["Description"].Value == null; }
		}

		#endregion
	}
}
