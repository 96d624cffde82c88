/*
 * Holds one DREP_DataType row: a category, a data type string, a DoNotProcess flag and a
 * processing order. The constructor copies the identifier, then the columns DREP_DataType does not
 * flag as null. CopyBack writes the identifier to the target's OID and then all four columns
 * without checks.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for DREP_DataTypeDataObject.
	/// </summary>
	[Serializable]
	public class DREP_DataTypeDataObject
	{
        private System.Guid m_OBID = System.Guid.Empty;
        public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		///<summary>
		/// Creates a DREP_DataTypeDataObject dataobject out of a DREP_DataType business object
		///</summary>
		///<returns>The created DREP_DataTypeDataObject</returns>
		public DREP_DataTypeDataObject(DREP_DataType copyFrom)
		{
            m_OBID = copyFrom.OBID;
			#region Copy all public scalar properties
			if (!copyFrom.IsNull.Category) m_Category = copyFrom.Category;
			if (!copyFrom.IsNull.DataType) m_DataType = copyFrom.DataType;
			// A null DoNotProcess leaves false, so it goes back as false.
			if (!copyFrom.IsNull.DoNotProcess) m_DoNotProcess = copyFrom.DoNotProcess;
			// A null ProcessingOrder leaves 0. Nothing here checks that orders are unique or
			// positive.
			if (!copyFrom.IsNull.ProcessingOrder) m_ProcessingOrder = copyFrom.ProcessingOrder;
			#endregion
		}

        /// <summary>
        /// Creates an object whose identifier is Guid.Empty, with null strings, false and 0 until
        /// the setters assign them.
        /// </summary>
        public DREP_DataTypeDataObject()
        {
        }
        
		private string m_Category;
		private string m_DataType;
		private bool m_DoNotProcess;
		private int m_ProcessingOrder;

		///<summary>
		/// Copies the data of the DataObject back to a given business object
		///</summary>
		public void CopyBack(DREP_DataType copyTo)
		{
            // The identity is written to copyTo.OID.OBID before the four columns.
            copyTo.OID.OBID = m_OBID;
			copyTo.Category = m_Category;
			copyTo.DataType = m_DataType;
			copyTo.DoNotProcess = m_DoNotProcess;
			copyTo.ProcessingOrder = m_ProcessingOrder;
		}

			#region Public Category column property
		///<summary>
		/// Gets or sets the Category
		/// </summary>
		public string Category
		{
			get {return m_Category ;}
			set { m_Category = value; }
		}
		#endregion
			#region Public DataType column property (VARCHAR)
		/// <summary>
		/// Gets or sets the DataType
		/// </summary>
		public string DataType
		{
			get {return m_DataType ;}
			set { m_DataType = value; }
		}
		#endregion
			#region Public DoNotProcess column property (BIT)
		/// <summary>
		/// Gets or sets the DoNotProcess
		/// </summary>
		public bool DoNotProcess
		{
			get {return m_DoNotProcess ;}
			set { m_DoNotProcess = value; }
		}
		#endregion
			#region Public ProcessingOrder column property (INT)
		/// <summary>
		/// Gets or sets the ProcessingOrder
		/// </summary>
		public int ProcessingOrder
		{
			// The setter stores any int, including negatives and duplicates of other rows' orders.
			get {return m_ProcessingOrder ;}
			set { m_ProcessingOrder = value; }
		}
		#endregion

	}
}
