/*
 * Holds one default depreciation entry: an age, a depreciation value and a material type. The
 * constructor copies the identifier, then each of the three columns unless DefaultDepreciation's
 * IsNull marks it null. CopyBack pushes the identifier to the target's OID and all three values
 * back with no checks.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Summary description for DefaultDepreciationDataObject.
	/// </summary>
	[Serializable]
	public class DefaultDepreciationDataObject
	{
        private System.Guid m_OBID = System.Guid.Empty;
        public System.Guid OBID { get { return m_OBID; } set { m_OBID = value; } }

		///<summary>
		/// Creates a DefaultDepreciationDataObject dataobject out of a DefaultDepreciation business object
		///</summary>
		///<returns>The created DefaultDepreciationDataObject</returns>
		public DefaultDepreciationDataObject(DefaultDepreciation copyFrom)
		{
            m_OBID = copyFrom.OBID;
			#region Copy all public scalar properties
			// A null Age leaves 0 and a null Depreciation leaves 0.0. On the way back these cannot
			// be told apart from stored zeros.
			if (!copyFrom.IsNull.Age) m_Age = copyFrom.Age;
			if (!copyFrom.IsNull.Depreciation) m_Depreciation = copyFrom.Depreciation;
			// A null MaterialType leaves default(MaterialTypeEnum), the enum value with underlying
			// number 0, whether or not a named member has that value.
			if (!copyFrom.IsNull.MaterialType) m_MaterialType = copyFrom.MaterialType;
			#endregion
		}

        public DefaultDepreciationDataObject()
        {
        }
        
		private int m_Age;
		private double m_Depreciation;
		private MaterialTypeEnum m_MaterialType;

		///<summary>
		/// Copies the data of the DataObject back to a given business object
		///</summary>
		public void CopyBack(DefaultDepreciation copyTo)
		{
            // The identity goes to copyTo.OID.OBID, followed by Age, Depreciation and
            // MaterialType, all unconditionally.
            copyTo.OID.OBID = m_OBID;
			copyTo.Age = m_Age;
			copyTo.Depreciation = m_Depreciation;
			copyTo.MaterialType = m_MaterialType;
		}

			#region Public Age column property
		///<summary>
		/// Gets or sets the Age
		/// </summary>
		public int Age
		{
			get {return m_Age ;}
			set { m_Age = value; }
		}
		#endregion
			#region Public Depreciation column property (FLOAT(53))
		/// <summary>
		/// Gets or sets the Depreciation
		/// </summary>
		public double Depreciation
		{
			get {return m_Depreciation ;}
			set { m_Depreciation = value; }
		}
		#endregion
			#region Public MaterialType column property (INT)
		/// <summary>
		/// Gets or sets the MaterialType
		/// </summary>
		public MaterialTypeEnum MaterialType
		{
			// An enum field can hold any value of its underlying type. This setter stores whatever
			// it is given without checking that the value is defined.
			get {return m_MaterialType ;}
			set { m_MaterialType = value; }
		}
		#endregion

	}
}
