/*
 * Carries a damage type's identifier, code and description between a DamageType business object
 * and a serializable copy. The constructor reads the identifier, then each column only when the
 * source's IsNull flag says it is set. CopyBack writes everything back. Both columns are strings,
 * so a null column stays a null string across the round trip.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for DamageTypeDataObject.
	/// </summary>
	[Serializable]
	public class DamageTypeDataObject
	{
        private System.Guid m_OBID = System.Guid.Empty;
        public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		///<summary>
		/// Creates a DamageTypeDataObject dataobject out of a DamageType business object
		///</summary>
		///<returns>The created DamageTypeDataObject</returns>
		public DamageTypeDataObject(DamageType copyFrom)
		{
            // The identifier is read before any null check, so a null copyFrom throws
            // NullReferenceException on this line.
            m_OBID = copyFrom.OBID;
			#region Copy all public scalar properties
			if (!copyFrom.IsNull.Code) m_Code = copyFrom.Code;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			#endregion
		}

        public DamageTypeDataObject()
        {
        }
        
		private string m_Code;
		private string m_Description;

		///<summary>
		/// Copies the data of the DataObject back to a given business object
		///</summary>
		public void CopyBack(DamageType copyTo)
		{
            // The identity is written to copyTo.OID.OBID rather than to a property on copyTo
            // itself, and it goes first, before the columns.
            copyTo.OID.OBID = m_OBID;
			copyTo.Code = m_Code;
			copyTo.Description = m_Description;
		}

			#region Public Code column property
		///<summary>
		/// Gets or sets the Code
		/// </summary>
		public string Code
		{
			get {return m_Code ;}
			set { m_Code = value; }
		}
		#endregion
			#region Public Description column property (VARCHAR)
		/// <summary>
		/// Gets or sets the Description
		/// </summary>
		public string Description
		{
			get {return m_Description ;}
			set { m_Description = value; }
		}
		#endregion

	}
}
