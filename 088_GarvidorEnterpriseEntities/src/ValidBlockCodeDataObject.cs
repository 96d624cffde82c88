/*
 * Carries a block code record (its numeric code, description, incompatibility code, discount flag
 * and value type text) in a serializable object and writes it back into a stored ValidBlockCode.
 * The entity constructor always copies OBID and copies each other value only where IsNull reports
 * it present. CopyBack writes the identifier through OID.OBID and then all five values
 * unconditionally.
 */
namespace Garvidor.Enterprise.Entities {
	using System;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;

	/// <summary>
	/// Class <see cref="ValidBlockCodeDataObject"/> provides a copying constructor and a CopyBack() method for serializing the class <see cref="ValidBlockCode"/>. 
	/// The constructor copies the <c>OBID</c> and all non-null properties of entity <c>copyFrom</c>.
	/// The <c>CopyBack()</c> method copies all data contained in the DataObject back into the entity, including <c>OBID</c>.
	/// </summary>
	[Serializable]
	public class ValidBlockCodeDataObject {
		
		#region implementation of OBID
		/// <summary>
		/// Stays Guid.Empty until the entity constructor or the OBID setter assigns it.
		/// </summary>
		private System.Guid m_OBID = System.Guid.Empty; 
		/// <summary>
		/// Gets or sets the OBID of the entity <c>ValidBlockCode</c>.
		/// </summary>
		public System.Guid OBID {
			get {
				return m_OBID;
			}
			set {
				m_OBID = value;
			}
		}
		#endregion 

		#region constructor from entity
		/// <summary>
		/// Initializes a new instance of the class <see cref="ValidBlockCodeDataObject"/> from values contained in an <see cref="ValidBlockCode"/>.
		/// </summary>
		/// <param name="copyFrom"><see cref="ValidBlockCode"/> containing data to be copied.</param>
		public ValidBlockCodeDataObject(ValidBlockCode copyFrom) {
			// Read without an IsNull check; a null copyFrom throws NullReferenceException here.
			m_OBID = copyFrom.OBID;
			// With IsNull.BlockCode true, m_BlockCode stays 0, and CopyBack writes 0 as the
			// target's BlockCode.
			if(!copyFrom.IsNull.BlockCode) m_BlockCode = copyFrom.BlockCode;
			if(!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if(!copyFrom.IsNull.IncompatibilityCode) m_IncompatibilityCode = copyFrom.IncompatibilityCode;
			// A null IsDiscount leaves the field false, so a null flag and a false flag reach the
			// target the same way.
			if(!copyFrom.IsNull.IsDiscount) m_IsDiscount = copyFrom.IsDiscount;
			if(!copyFrom.IsNull.ValueType) m_ValueType = copyFrom.ValueType;
		}
		#endregion

		#region constructor from DataObject
		/// <summary>
		/// Initializes a new instance of the class <see cref="ValidBlockCodeDataObject"/>.
		/// </summary>
		public ValidBlockCodeDataObject() {}
		#endregion

		#region CopyBack into entity
		/// <summary>
		/// Copy all data back into entity <see cref="ValidBlockCode"/>.
		/// </summary>
		/// <param name="copyTo"><see cref="ValidBlockCode"/> receiving the data.</param>
		public void CopyBack(ValidBlockCode copyTo) {
			// A null copyTo throws NullReferenceException here, before any value is written.
			copyTo.OID.OBID = m_OBID;
			// There is no IsNull check on the way back: for an entity whose Description and
			// ValueType were null, the target receives null for both, and 0 or false for BlockCode
			// and IsDiscount if those were null too.
			copyTo.BlockCode = m_BlockCode;
			copyTo.Description = m_Description;
			copyTo.IncompatibilityCode = m_IncompatibilityCode;
			copyTo.IsDiscount = m_IsDiscount;
			copyTo.ValueType = m_ValueType;
		}
		#endregion

		#region properties
		/// <summary>
		/// Serialized with the object; every setter in this class casts to its own type, so value
		/// is stored unchanged.
		/// </summary>
		private int   m_BlockCode;
		/// <summary>
		/// Gets or sets the DataObject value of BlockCode. 
		/// </summary>
		/// <returns>The DataObject value of BlockCode.</returns>
		public int BlockCode { 
			get { 
				return m_BlockCode; 
			} 
			set { 
				m_BlockCode = (int) value;
			} 
		}
		private string   m_Description;
		/// <summary>
		/// Gets or sets the DataObject value of Description. 
		/// </summary>
		/// <returns>The DataObject value of Description.</returns>
		public string Description { 
			get { 
				return m_Description; 
			} 
			set { 
				m_Description = (string) value;
			} 
		}
		/// <summary>
		/// IncompatibilityCode is kept as text, not as a number like BlockCode.
		/// </summary>
		private string   m_IncompatibilityCode;
		/// <summary>
		/// Gets or sets the DataObject value of IncompatibilityCode. 
		/// </summary>
		/// <returns>The DataObject value of IncompatibilityCode.</returns>
		public string IncompatibilityCode { 
			get { 
				return m_IncompatibilityCode; 
			} 
			set { 
				m_IncompatibilityCode = (string) value;
			} 
		}
		private bool   m_IsDiscount;
		/// <summary>
		/// Gets or sets the DataObject value of IsDiscount. 
		/// </summary>
		/// <returns>The DataObject value of IsDiscount.</returns>
		public bool IsDiscount { 
			get { 
				return m_IsDiscount; 
			} 
			set { 
				m_IsDiscount = (bool) value;
			} 
		}
		private string   m_ValueType;
		/// <summary>
		/// Gets or sets the DataObject value of ValueType. 
		/// </summary>
		/// <returns>The DataObject value of ValueType.</returns>
		public string ValueType { 
			get { 
				return m_ValueType; 
			} 
			set { 
				m_ValueType = (string) value;
			} 
		}
		#endregion
	}
}
