/*
 * Represents an image type/subtype link whose IsActive and IsDefault flags are stored by name in
 * the inherited Attributes collection rather than in fields. The constructor registers both keys
 * first and then builds the IsNull object over that same collection, and the ImageSubType property
 * reads and replaces its target through the Associated collection.
 */
#pragma warning disable 1591

using System;

using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "IMTYSU", "ADMIN_NET")]
	[Association( "ImageSubType", "ImageSubType", 1, AggregationType.Part, true )]
	[Association( "ImageTypeSubtype", "ImageTypeCustom", 1, AggregationType.None, false )]
	public class ImageTypeSubtype : DocumentEntity
	{
		private ImageTypeSubtypeIsNull m_IsNull;
		public new ImageTypeSubtypeIsNull IsNull
		{
		 get { return m_IsNull; }
		}

		private void InitialiseAttributes()
		{
			AddAttributeInfo("IsActive", 0, typeof(bool));
			AddAttributeInfo("IsDefault", 0, typeof(bool));
		}

		public ImageTypeSubtype()
		{ 
			InitialiseAttributes();
			// Runs after InitialiseAttributes so Attributes already holds both keys when it is
			// passed in.
			m_IsNull = new ImageTypeSubtypeIsNull(Attributes);
		}
		
		public bool IsActive
		{
		 get { return (bool) Attributes["IsActive"].Value; }
		 set { Attributes["IsActive"].Value = value; }
		}

		public bool IsDefault
		{
		 get { return (bool) Attributes["IsDefault"].Value; }
		 set { Attributes["IsDefault"].Value = value; }
		}

		public ImageSubType ImageSubType
		{
		 get { return (ImageSubType)Associated["ImageSubType"].AsObject; }
		 // Sets by replacing the contents of the association list, not by assigning a field.
		 set { Associated["ImageSubType"].AsList.Replace(value); }
		}

		#region Constants Holder
		public static class Association
        {
            public const string ImageSubType = "ImageSubType";
        }
		public static class Attribute
        {
			public const string IsActive = "IsActive";
			public const string IsDefault = "IsDefault";
        }
		#endregion
	}
}
#pragma warning restore 1591
