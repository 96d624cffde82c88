/*
 * Holds a serialisable entity whose nine typed properties each read and write a boxed value in the
 * inherited Attributes collection, keyed by a string name. The constructor first registers every
 * name with its CLR type through InitialiseAttributes, then builds the IsNull helper from that
 * collection. The nested Attribute constants repeat the same key strings for callers, while the
 * property accessors use their own string literals.
 */
using System;

using Garvidor.Common.BaseEntities;
using AttributeOptions = Garvidor.Common.BaseEntities.PersistenceAttributes;

namespace Garvidor.AuditEntities
{
	[Serializable]
	[PersistenceInfo("OBID", "AUVCFG", "DSL_AUDIT")]
	public class AuditValidationConfig : DocumentEntity
	{
		/// <summary>
		/// These keys must stay spelled exactly as in InitialiseAttributes and the property
		/// accessors. The accessors do not reference these constants, so renaming a key in only one
		/// place leaves the names out of step.
		/// </summary>
		public static class Attribute
		{
			public const System.String Enabled = "Enabled";
			public const System.String ValidationRecipient = "ValidationRecipient";
			public const System.String AllowAutoAuthorisation = "AllowAutoAuthorisation";
			public const System.String DefaultFrequency = "DefaultFrequency";
			public const System.String UseDefaultValue = "UseDefaultValue";
			public const System.String ValidationMode = "ValidationMode";
			public const System.String CopyMode = "CopyMode";
			public const System.String LastUpdated = "LastUpdated";
			public const System.String IncludeWarnings = "IncludeWarnings";
		} //end of Attribute class
		
		AuditValidationConfigIsNull m_IsNull;
		public AuditValidationConfigIsNull IsNull { get { return m_IsNull; } }
		
		/// <summary>
		/// Registers each attribute name with an option value and the type its property expects.
		/// ValidationRecipient passes 8 where the others pass AttributeOptions.None cast to int.
		/// The value-typed getters unbox with a direct cast, so the type registered here must match
		/// the type actually stored.
		/// </summary>
		private void InitialiseAttributes()
		{
		    this.AddAttributeInfo("Enabled", (int)AttributeOptions.None, typeof(System.Boolean));    
		    this.AddAttributeInfo("ValidationRecipient", 8, typeof(System.String));    
		    this.AddAttributeInfo("AllowAutoAuthorisation", (int)AttributeOptions.None, typeof(System.Boolean));    
		    this.AddAttributeInfo("DefaultFrequency", (int)AttributeOptions.None, typeof(System.Int32));    
		    this.AddAttributeInfo("UseDefaultValue", (int)AttributeOptions.None, typeof(System.Boolean));    
		    this.AddAttributeInfo("ValidationMode", (int)AttributeOptions.None, typeof(AuditValidationModeEnum));    
		    this.AddAttributeInfo("CopyMode", (int)AttributeOptions.None, typeof(AuditValidationCpyMdEnum));    
		    this.AddAttributeInfo("LastUpdated", (int)AttributeOptions.None, typeof(System.DateTime));    
		    this.AddAttributeInfo("IncludeWarnings", (int)AttributeOptions.None, typeof(System.Boolean));    
		}
			
		/// <summary>
		/// Order matters here: the IsNull helper receives the Attributes collection only after all
		/// nine entries have been added.
		/// </summary>
		public AuditValidationConfig()
		{
		    this.InitialiseAttributes();
		    m_IsNull = new AuditValidationConfigIsNull(this.Attributes);
		}
		
		public System.Boolean Enabled
		{
		    // This is a direct unboxing cast, so a null Value throws NullReferenceException. A
		    // boxed value of another type, such as a long, throws InvalidCastException. The other
		    // value-typed getters in this class behave the same way, so check IsNull when a value
		    // may be unset.
		    get { return (System.Boolean) this.Attributes["Enabled"].Value; }
		    set { this.Attributes["Enabled"].Value = value; }
		}
		
		public System.String ValidationRecipient
		{
		    // Uses as, so a null or non-string Value yields null instead of throwing.
		    get { return this.Attributes["ValidationRecipient"].Value as System.String; }
		    set { this.Attributes["ValidationRecipient"].Value = value; }
		}
		
		public System.Boolean AllowAutoAuthorisation
		{
		    get { return (System.Boolean) this.Attributes["AllowAutoAuthorisation"].Value; }
		    set { this.Attributes["AllowAutoAuthorisation"].Value = value; }
		}
		
		public System.Int32 DefaultFrequency
		{
		    get { return (System.Int32) this.Attributes["DefaultFrequency"].Value; }
		    set { this.Attributes["DefaultFrequency"].Value = value; }
		}
		
		public System.Boolean UseDefaultValue
		{
		    get { return (System.Boolean) this.Attributes["UseDefaultValue"].Value; }
		    set { this.Attributes["UseDefaultValue"].Value = value; }
		}
		
		public AuditValidationModeEnum ValidationMode
		{
		    // Unboxing to an enum also accepts a boxed value of the enum's underlying integer
		    // type. For example, a boxed int 2 reads as the member whose value is 2 when int is
		    // the underlying type.
		    get { return (AuditValidationModeEnum) this.Attributes["ValidationMode"].Value; }
		    set { this.Attributes["ValidationMode"].Value = value; }
		}
		
		public AuditValidationCpyMdEnum CopyMode
		{
		    get { return (AuditValidationCpyMdEnum) this.Attributes["CopyMode"].Value; }
		    set { this.Attributes["CopyMode"].Value = value; }
		}
		
		public System.DateTime LastUpdated
		{
		    get { return (System.DateTime) this.Attributes["LastUpdated"].Value; }
		    set { this.Attributes["LastUpdated"].Value = value; }
		}
		
		public System.Boolean IncludeWarnings
		{
		    get { return (System.Boolean) this.Attributes["IncludeWarnings"].Value; }
		    set { this.Attributes["IncludeWarnings"].Value = value; }
		}
		
	}
}
