/*
 * Moves a damage vehicle type's active flag, description, image bytes and numeric flag between a
 * DamageVehicleType record and a serializable object. The constructor copies the identifier, then
 * only the columns the source does not report as null. CopyBack writes the identifier to the
 * target's OID and then every field with no checks. A null Active or Numeric column is read in as
 * false and written back as false, so null and false look the same after a round trip.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for DamageVehicleTypeDataObject.
	/// </summary>
	[Serializable]
	public class DamageVehicleTypeDataObject
	{
        private System.Guid m_OBID = System.Guid.Empty;
        public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		///<summary>
		/// Creates a DamageVehicleTypeDataObject dataobject out of a DamageVehicleType business object
		///</summary>
		///<returns>The created DamageVehicleTypeDataObject</returns>
		public DamageVehicleTypeDataObject(DamageVehicleType copyFrom)
		{
            m_OBID = copyFrom.OBID;
			#region Copy all public scalar properties
			if (!copyFrom.IsNull.Active) m_Active = copyFrom.Active;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			// The array reference is stored as it is received, and no copy is made here. Later
			// changes to that array's contents are therefore visible through ImageContent.
			if (!copyFrom.IsNull.ImageContent) m_ImageContent = copyFrom.ImageContent;
			if (!copyFrom.IsNull.Numeric) m_Numeric = copyFrom.Numeric;
			#endregion
		}

        public DamageVehicleTypeDataObject()
        {
        }
        
		/// <summary>
		/// The two bool fields start as false. That is the value they keep when the matching source
		/// column is null.
		/// </summary>
		private bool m_Active;
		private string m_Description;
		private byte[] m_ImageContent;
		private bool m_Numeric;

		///<summary>
		/// Copies the data of the DataObject back to a given business object
		///</summary>
		public void CopyBack(DamageVehicleType copyTo)
		{
            // The identity goes to copyTo.OID.OBID first, then the four columns in declaration
            // order.
            copyTo.OID.OBID = m_OBID;
			copyTo.Active = m_Active;
			copyTo.Description = m_Description;
			// This passes on the same array reference the field holds. A null image stays null,
			// and an empty array stays empty.
			copyTo.ImageContent = m_ImageContent;
			copyTo.Numeric = m_Numeric;
		}

			#region Public Active column property
		///<summary>
		/// Gets or sets the Active
		/// </summary>
		public bool Active
		{
			get {return m_Active ;}
			set { m_Active = value; }
		}
		#endregion
			#region Public Description column property (NVARCHAR)
		/// <summary>
		/// Gets or sets the Description
		/// </summary>
		public string Description
		{
			get {return m_Description ;}
			set { m_Description = value; }
		}
		#endregion
			#region Public ImageContent column property (IMAGE)
		/// <summary>
		/// Gets or sets the ImageContent
		/// </summary>
		public byte[] ImageContent
		{
			get {return m_ImageContent ;}
			set { m_ImageContent = value; }
		}
		#endregion
			#region Public Numeric column property (BIT)
		/// <summary>
		/// Gets or sets the Numeric
		/// </summary>
		public bool Numeric
		{
			get {return m_Numeric ;}
			set { m_Numeric = value; }
		}
		#endregion

	}
}
