/*
 * Defines a block code record whose five fields live in the inherited attribute collection. They
 * are registered in the constructor before the IsNull companion is built over that collection.
 * Typed properties read or write each entry by key from the nested Attribute class. Three
 * associations are declared on the class, and one of them, VBlockCode_SectRep, is exposed as a
 * read-only typed list looked up by the key in the nested Association class.
 */
using System;
using Result;
using Garvidor.Common.BaseContracts.Service;
using Garvidor.Common.BaseEntities;



namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Of the three declared associations, only the first has a matching key in the Association
	/// class and a property here. The other two are not reachable from this class by name.
	/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "VBLCOD", "ADMIN_NET")]
	[Association("VBlockCode_SectRep", "VBlockCode_SectRep", 0, AggregationType.None, true)]
	[Association("ValidBlockCode", "BlockCodeGroup", 1, AggregationType.None, false)]
	[Association("ValidBlockCode", "RateBlockCodes", 0, AggregationType.Composition, false)]
	
	public class ValidBlockCode : DocumentEntity
	{	
		#region Member variables
		private ValidBlockCodeIsNull m_IsNull ;
		#endregion
		
		#region Properties
			
		public ValidBlockCodeIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		#endregion

		#region Constructor / Initialize Attributes

		/// <summary>
		/// The BlockCode integer and the IsDiscount flag pass 0. The three strings pass positive
		/// values: 50 for Description and IncompatibilityCode, and 20 for ValueType.
		/// </summary>
		private void InitialiseAttributes() 
		{
			base.AddAttributeInfo(Attribute.BlockCode , 0 , typeof(System.Int32));
			base.AddAttributeInfo(Attribute.Description , 50 , typeof(System.String));
			base.AddAttributeInfo(Attribute.IncompatibilityCode , 50 , typeof(System.String));
			base.AddAttributeInfo(Attribute.IsDiscount , 0 , typeof(System.Boolean));
			base.AddAttributeInfo(Attribute.ValueType , 20 , typeof(System.String));
		}
		
		public ValidBlockCode() 
		{
			InitialiseAttributes();
			m_IsNull = new ValidBlockCodeIsNull(this.Attributes) ;
		}
		
	
		#endregion
		
		#region ValidBlockCode Attributes
				
		/// <summary>
		/// Direct cast to Int32: a null or non-int entry throws when unboxed, so a value must be
		/// assigned before this is read.
		/// </summary>
		public System.Int32 BlockCode
		{
			get
			{
				return (System.Int32)(this.Attributes[Attribute.BlockCode].Value);
			}
			set
			{
				this.Attributes[Attribute.BlockCode].Value = value;
			}
		}				
				
		public System.String Description
		{
			get
			{
				return this.Attributes[Attribute.Description].Value as System.String;
			}
			set
			{
				this.Attributes[Attribute.Description].Value = value;
			}
		}				
				
		public System.String IncompatibilityCode
		{
			get
			{
				return this.Attributes[Attribute.IncompatibilityCode].Value as System.String;
			}
			set
			{
				this.Attributes[Attribute.IncompatibilityCode].Value = value;
			}
		}				
				
		public System.Boolean IsDiscount
		{
			get
			{
				return (System.Boolean)(this.Attributes[Attribute.IsDiscount].Value);
			}
			set
			{
				this.Attributes[Attribute.IsDiscount].Value = value;
			}
		}				
				
		public System.String ValueType
		{
			get
			{
				return this.Attributes[Attribute.ValueType].Value as System.String;
			}
			set
			{
				this.Attributes[Attribute.ValueType].Value = value;
			}
		}				
		#endregion

		#region ValidBlockCode Associations

		/// <summary>
		/// This key string has to equal the name used in the first class-level Association
		/// attribute for the lookup below to find its entry.
		/// </summary>
		public static class Association
		{
			public const string VBlockCode_SectRep = "VBlockCode_SectRep";
		}			

		/// <summary>
		/// Read-only. It returns the associated list cast to EntityList of VBlockCode_SectRep, and
		/// callers change the list's contents rather than replacing the list.
		/// </summary>
		public EntityList<VBlockCode_SectRep> VBlockCode_SectRep
		{
			get	{ return (EntityList<VBlockCode_SectRep>)this.Associated[Association.VBlockCode_SectRep].AsList; }
		}			
				
		#endregion
		
		#region Constants

		/// <summary>
		/// Key strings identical to the constant names. Inside this class, Attribute refers to this
		/// nested class, not to System.Attribute.
		/// </summary>
		public static class Attribute
		{
			public const string BlockCode = "BlockCode";
			public const string Description = "Description";
			public const string IncompatibilityCode = "IncompatibilityCode";
			public const string IsDiscount = "IsDiscount";
			public const string ValueType = "ValueType";
		}
		#endregion

	}
}
