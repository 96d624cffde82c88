/*
 * An entity with four attributes, registered in the constructor and stored in the inherited
 * Attributes collection, with typed properties over those entries and an IsNull wrapper built on
 * the same collection. Its three association attributes link it to AttachmentTypeCustom,
 * AttachmentHeader and AttachmentPermissions, though this class declares no navigation properties
 * for them.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{     
	[Serializable()]
	[PersistenceInfo("OBID", "ATTACT", "DSL_NET")] 
	[AssociationAttribute("AttachmentType", "AttachmentTypeCustom", 0, Garvidor.Common.BaseEntities.AggregationType.Component, false)]//0
    [AssociationAttribute("AttachmentType", "AttachmentHeader", 1, Garvidor.Common.BaseEntities.AggregationType.Component, false)]//1
    [AssociationAttribute("AttachmentType", "AttachmentPermissions", 1, Garvidor.Common.BaseEntities.AggregationType.Component, false)]//1
	public class AttachmentType: DocumentEntity
	{
		public static class Attribute
		{
			public const string Description = "Description";
			public const string Name = "Name";
			public const string PermitDefault = "PermitDefault";
			public const string Type = "Type";

		}//End Attribute class 

		private AttachmentTypeIsNull m_IsNull;

        /// <summary>
        /// Displays the Type attribute, so it returns null when Type is unset or holds a non-string
        /// value.
        /// </summary>
        public override string ToString()
        {
            return Type;
        }

        public AttachmentTypeIsNull IsNull
		{
			get{return	m_IsNull;}
		}

		private void InitialiseAttributes()
		{
			// Sizes are given only for String attributes, and PermitDefault is registered with 0.
			AddAttributeInfo("Description", 1024, typeof(String));
			AddAttributeInfo("Name", 40, typeof(String));
			AddAttributeInfo("PermitDefault", 0, typeof(Boolean));
			AddAttributeInfo("Type", 128, typeof(String));
		}//End of InitialiseAttributes method

		/// <summary>
		/// Attributes are registered first because AttachmentTypeIsNull is built from the populated
		/// collection.
		/// </summary>
		public AttachmentType()
		{			
			InitialiseAttributes();
			m_IsNull = new AttachmentTypeIsNull(Attributes);	
		}

		public String Description
		{
			get{return Attributes["Description"].Value as String;}
			set{Attributes["Description"].Value = value;}
		}

		public String Name
		{
			get{return Attributes["Name"].Value as String;}
			set{Attributes["Name"].Value = value;}
		}

		public Boolean PermitDefault
		{
			get{return (Boolean)Attributes["PermitDefault"].Value;}
			set{Attributes["PermitDefault"].Value = value;}
		}

		public String Type
		{
			get{return Attributes["Type"].Value as String;}
			set{Attributes["Type"].Value = value;}
		}

		
	}//End of class AttachmentType 
}//End of namespace Garvidor.Enterprise.Entities
