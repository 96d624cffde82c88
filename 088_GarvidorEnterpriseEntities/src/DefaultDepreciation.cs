/*
 * Holds one default depreciation figure for a combination of age and material type, stored as
 * three typed entries in the inherited Attributes collection. The constructor registers the keys
 * before it creates the IsNull view over them.
 */
using System;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	[PersistenceInfo("OBID", "DEFDEP", "LEGACY_NET")]
	[Serializable]
	public class DefaultDepreciation : DocumentEntity
	{
		public static class Attribute
		{
			public const string Age = "Age";
			public const string Depreciation = "Depreciation";
			public const string MaterialType = "MaterialType";
		}
		private DefaultDepreciationIsNull m_IsNull;
		public DefaultDepreciationIsNull IsNull
		{
			get { return m_IsNull;}
		}
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Age", 0, typeof(int));
			AddAttributeInfo("Depreciation", 0, typeof(double));
			AddAttributeInfo("MaterialType", 0, typeof(MaterialTypeEnum));
		}
		public DefaultDepreciation()
		{
			InitialiseAttributes();
			m_IsNull = new DefaultDepreciationIsNull(Attributes);
		}

		public int Age
		{
			get { return (int)Attributes["Age"].Value; }
			set { Attributes["Age"].Value = value; }
		}
		/// <summary>
		/// The getter unboxes to double, so the stored value must be a boxed double; a boxed float
		/// or decimal throws on the cast.
		/// </summary>
		public double Depreciation
		{
			get { return (double)Attributes["Depreciation"].Value; }
			set { Attributes["Depreciation"].Value = value; }
		}
		public MaterialTypeEnum MaterialType
		{
			get { return (MaterialTypeEnum)Attributes["MaterialType"].Value; }
			set { Attributes["MaterialType"].Value = value; }
		}
	}
}
