/*
 * Carries an AeeXSLTransform row in serializable form: Name, Description, Version, a
 * TransformTypeEnum value and the Transform text itself. The entity constructor copies each field
 * whose IsNull flag is clear, and CopyBack writes them all back onto a target entity.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// AeeXSLTransformDataObject - data object serialiazable version of AeeXSLTransform entity. 
	/// This code is generated.
	/// </summary>
	[Serializable()]
	public class AeeXSLTransformDataObject
	{
		private  string m_Description = null;
		private  string m_Name = null;
		/// <summary>
		/// The transform body is held as a plain string. Nothing here parses or checks it.
		/// </summary>
		private  string m_Transform = null;
		/// <summary>
		/// With no initializer, a null TransformType on the source leaves the zero value of
		/// TransformTypeEnum.
		/// </summary>
		private  TransformTypeEnum m_TransformType;
		/// <summary>
		/// Version is a free string, null when the source field is null. No format is checked.
		/// </summary>
		private  string m_Version = null;
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Constructor from Entity to DataObjecttype.
		/// </summary>
		public AeeXSLTransformDataObject(AeeXSLTransform copyFrom)
		{
			// A null copyFrom throws on this first read.
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.Name) m_Name = copyFrom.Name;
			if (!copyFrom.IsNull.Transform) m_Transform = copyFrom.Transform;
			if (!copyFrom.IsNull.TransformType) m_TransformType = copyFrom.TransformType;
			if (!copyFrom.IsNull.Version) m_Version = copyFrom.Version;
		}

		/// <summary>
		/// Blank constructor.
		/// </summary>
		public AeeXSLTransformDataObject()
		{
		}

		/// <summary>
		/// Copy back from DataObject to Entity
		/// </summary>
		public void CopyBack(AeeXSLTransform copyTo)
		{
			// All five fields follow the key with no null checks.
			copyTo.OID.OBID = m_OBID;
			copyTo.Description = m_Description;
			copyTo.Name = m_Name;
			copyTo.Transform = m_Transform;
			copyTo.TransformType = m_TransformType;
			copyTo.Version = m_Version;
		}

		/// <summary>
		/// Property to return Description
		/// </summary>
		public  string Description
		{
			get{ return m_Description; }
			set{ m_Description = value; }
		}

		/// <summary>
		/// Property to return Name
		/// </summary>
		public  string Name
		{
			get{ return m_Name; }
			set{ m_Name = value; }
		}

		/// <summary>
		/// Property to return Transform
		/// </summary>
		public  string Transform
		{
			get{ return m_Transform; }
			set{ m_Transform = value; }
		}

		/// <summary>
		/// Property to return TransformType
		/// </summary>
		public  TransformTypeEnum TransformType
		{
			get{ return m_TransformType; }
			set{ m_TransformType = value; }
		}

		/// <summary>
		/// Property to return Version
		/// </summary>
		public  string Version
		{
			get{ return m_Version; }
			set{ m_Version = value; }
		}

	}
}
