using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// IsNull Class Object
	/// </summary>
	[Serializable]
	public class VehicleCheckDef_WorkProviderIsNull: IsNullHelper
	{

		/// <summary>
		/// Default Class Constructor
		/// </summary>
		public VehicleCheckDef_WorkProviderIsNull (AttributeHashtable attributes):base(attributes)
		{
		}
		
	}
}
