/*
 * Stores one link between two assessments as a pair of Guid attributes, AssmntChild and
 * AssmntParent, registered in the constructor before the IsNull companion is built over the
 * attribute collection.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// Domain Entity representing Assessment Relation
/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "ASMREL", "AssmntAdmin_NET")]
	public class AssmntRel : DocumentEntity
	{	
		private AssmntRelIsNull m_IsNull;
		public AssmntRelIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		
		private void InitialiseAttributes()
		{
			AddAttributeInfo("AssmntChild", 0, typeof(Guid));
			AddAttributeInfo("AssmntParent", 0, typeof(Guid));
		}
		
		public AssmntRel()
		{	
			InitialiseAttributes();
			m_IsNull = new AssmntRelIsNull(base.Attributes);
		}

		public Guid AssmntChild
		{
			get
			{ 
				// This is an unboxing cast, so a null or non-Guid entry throws rather than
				// yielding a default Guid; the same holds for AssmntParent.
				return (Guid)Attributes["AssmntChild"].Value; 
			}
			set 
			{ 
				Attributes["AssmntChild"].Value = value; 	
			}
		}
		public Guid AssmntParent
		{
			get
			{ 
				return (Guid)Attributes["AssmntParent"].Value; 
			}
			set 
			{ 
				Attributes["AssmntParent"].Value = value; 	
			}
		}

	// Types
	public static class Attribute
	{
		public const string AssmntChild = "AssmntChild";
		public const string AssmntParent = "AssmntParent";
	}
	
}


}
