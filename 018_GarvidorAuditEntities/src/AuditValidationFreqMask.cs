/*
 * Holds a serialisable entity that pairs an Int32 Frequency with a string Mask, both stored as
 * boxed values in the inherited Attributes collection. The constructor registers both attributes
 * before creating the IsNull helper from that collection.
 */
using System;

using Garvidor.Common.BaseEntities;
using AttributeOptions = Garvidor.Common.BaseEntities.PersistenceAttributes;

namespace Garvidor.AuditEntities
{
	[Serializable]
	[PersistenceInfo("OBID", "AVFMSK", "DSL_AUDIT")]
	public class AuditValidationFreqMask : DocumentEntity
	{
		public static class Attribute
		{
			public const System.String Frequency = "Frequency";
			public const System.String Mask = "Mask";
		} //end of Attribute class
		
		AuditValidationFreqMaskIsNull m_IsNull;
		public AuditValidationFreqMaskIsNull IsNull { get { return m_IsNull; } }
		
		private void InitialiseAttributes()
		{
		    this.AddAttributeInfo("Frequency", (int)AttributeOptions.None, typeof(System.Int32));    
		    // Mask is registered with 64 where Frequency passes AttributeOptions.None.
		    this.AddAttributeInfo("Mask", 64, typeof(System.String));    
		}
			
		public AuditValidationFreqMask()
		{
		    this.InitialiseAttributes();
		    m_IsNull = new AuditValidationFreqMaskIsNull(this.Attributes);
		}
		
		public System.Int32 Frequency
		{
		    // Throws if Frequency was never set, because a null Value cannot be unboxed to Int32.
		    // Mask's getter returns null in the same situation instead of throwing.
		    get { return (System.Int32) this.Attributes["Frequency"].Value; }
		    set { this.Attributes["Frequency"].Value = value; }
		}
		
		public System.String Mask
		{
		    get { return this.Attributes["Mask"].Value as System.String; }
		    set { this.Attributes["Mask"].Value = value; }
		}
		
	}
}
