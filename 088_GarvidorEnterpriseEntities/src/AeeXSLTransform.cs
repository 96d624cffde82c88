/*
 * Holds a stored XSL transform: its text, a name, description, version string and a
 * TransformTypeEnum kind, all kept in the inherited Attributes collection. A class-level
 * Association entry relates it to AeeCompanyTransform, but that link has no property here. The
 * constructor registers the attributes before building IsNull over the same collection.
 */
using Garvidor.Common.BaseEntities;
using System;
using System.Xml.Serialization;

namespace Garvidor.Enterprise.Entities
{
	[Serializable]
	[PersistenceInfo("OBID", "AEXSLT", "Editorial")]
	[Association("AeeXSLTransform", "AeeCompanyTransform", 1, AggregationType.Composite, false)]
	public class AeeXSLTransform : DocumentEntity
	{
        	private AeeXSLTransformIsNull m_IsNull;
        	public AeeXSLTransformIsNull IsNull
        	{get{return m_IsNull;}}

		///<summary>Only for internal use</summary>
		private void InitialiseAttributes()
		{
			AddAttributeInfo(Attribute.Description, 255, typeof(System.String));
			// Name and Version share size 25 and Description has 255, so Transform is the only
			// string here registered with 0.
			AddAttributeInfo(Attribute.Name, 25, typeof(System.String));
			AddAttributeInfo(Attribute.Transform, 0, typeof(System.String));
			AddAttributeInfo(Attribute.TransformType, 0, typeof(TransformTypeEnum));
			AddAttributeInfo(Attribute.Version, 25, typeof(System.String));
		}

		///<summary>Construktor for AeeXSLTransform</summary>
		public AeeXSLTransform():base()
		{
			InitialiseAttributes();
		m_IsNull= new AeeXSLTransformIsNull(Attributes);
		}
		public string Description
		{
			get
			{
				return Attributes[Attribute.Description].Value as string;
			}
			set
			{
				Attributes[Attribute.Description].Value = value;
			}
		}
		public string Name
		{
			get
			{
				return Attributes[Attribute.Name].Value as string;
			}
			set
			{
				Attributes[Attribute.Name].Value = value;
			}
		}
		public string Transform
		{
			get
			{
				return Attributes[Attribute.Transform].Value as string;
			}
			set
			{
				Attributes[Attribute.Transform].Value = value;
			}
		}
		public TransformTypeEnum TransformType
		{
			get
			{
				// Unboxing cast to the enum: a null stored value throws. A boxed value of the
				// enum's underlying type also unboxes, giving an enum value even if no named
				// member has that number.
				return (TransformTypeEnum) Attributes[Attribute.TransformType].Value;
			}
			set
			{
				Attributes[Attribute.TransformType].Value = value;
			}
		}
		public string Version
		{
			get
			{
				return Attributes[Attribute.Version].Value as string;
			}
			set
			{
				Attributes[Attribute.Version].Value = value;
			}
		}
	public new  static class Attribute 
	{
			public const string Description = "Description";
			public const string Name = "Name";
			public const string Transform = "Transform";
			public const string TransformType = "TransformType";
			public const string Version = "Version";
	}


	}
}
