/*
 * Holds a serializable copy of a courtesy-car record and can write it back into a record. The
 * copying constructor always takes the identifier. It takes each other field only when the
 * record's IsNull flag for that field is false, so unset fields keep their type defaults. CopyBack
 * then writes the identifier and every field into a target record, defaults included. The
 * parameterless constructor and the public properties let a serializer or caller build and fill an
 * instance without a record.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Xml;
using Garvidor.Common.BaseContracts;
using System;


namespace Garvidor.Enterprise.Entities
{
	[Serializable]
    public class CourtesyCarDataObject
    {
                 /// <summary>
                 /// Starts as Guid.Empty and stays so only when the parameterless constructor is
                 /// used and nothing assigns it.
                 /// </summary>
                 public Guid OBID { get; set; } = Guid.Empty;
        
		private System.String m_Comments;
		private System.DateTime m_DateOut;
		private System.DateTime m_DateReturn;
		private System.String m_DropOffLocation;
		private System.String m_Manufacturer;
		private System.Int32 m_MileageIn;
		private System.Int32 m_MileageOut;
		private System.String m_Model;
		private System.String m_PickUpLocation;
		private System.String m_Registration;
		private System.String m_ReturnComment;
		private System.Boolean m_TBA;
		
		/// <summary>
		/// Passing null fails on the first member read. Example: a record with Registration set and
		/// MileageOut null yields m_Registration copied and m_MileageOut left at 0.
		/// </summary>
		public CourtesyCarDataObject(CourtesyCar copyFrom)
		{
		    OBID =  copyFrom.OBID;
		    
            if (!copyFrom.IsNull.Comments) m_Comments = copyFrom.Comments;
            if (!copyFrom.IsNull.DateOut) m_DateOut = copyFrom.DateOut;
            if (!copyFrom.IsNull.DateReturn) m_DateReturn = copyFrom.DateReturn;
            if (!copyFrom.IsNull.DropOffLocation) m_DropOffLocation = copyFrom.DropOffLocation;
            if (!copyFrom.IsNull.Manufacturer) m_Manufacturer = copyFrom.Manufacturer;
            if (!copyFrom.IsNull.MileageIn) m_MileageIn = copyFrom.MileageIn;
            if (!copyFrom.IsNull.MileageOut) m_MileageOut = copyFrom.MileageOut;
            if (!copyFrom.IsNull.Model) m_Model = copyFrom.Model;
            if (!copyFrom.IsNull.PickUpLocation) m_PickUpLocation = copyFrom.PickUpLocation;
            if (!copyFrom.IsNull.Registration) m_Registration = copyFrom.Registration;
            if (!copyFrom.IsNull.ReturnComment) m_ReturnComment = copyFrom.ReturnComment;
            if (!copyFrom.IsNull.TBA) m_TBA = copyFrom.TBA;
		}
		
		public CourtesyCarDataObject()
		{
			
		}
		
		/// <summary>
		/// Writes every field unconditionally, so a field that was null in the source is assigned
		/// its default. In the example above, MileageOut is assigned 0, and DateReturn would be
		/// DateTime.MinValue if unset. The identifier goes to copyTo.OID.OBID, not to a top-level
		/// OBID.
		/// </summary>
		public void CopyBack(CourtesyCar copyTo)
		{
		    
		    
               copyTo.OID.OBID = OBID;
            copyTo.Comments = m_Comments;
            copyTo.DateOut = m_DateOut;
            copyTo.DateReturn = m_DateReturn;
            copyTo.DropOffLocation = m_DropOffLocation;
            copyTo.Manufacturer = m_Manufacturer;
            copyTo.MileageIn = m_MileageIn;
            copyTo.MileageOut = m_MileageOut;
            copyTo.Model = m_Model;
            copyTo.PickUpLocation = m_PickUpLocation;
            copyTo.Registration = m_Registration;
            copyTo.ReturnComment = m_ReturnComment;
            copyTo.TBA = m_TBA;
		}
		

		public string Comments
		{
			get { return m_Comments; }
			set { m_Comments = value; }
		}
		
		public System.DateTime DateOut
		{
			get { return m_DateOut; }
			set { m_DateOut = value; }
		}
		
		public System.DateTime DateReturn
		{
			get { return m_DateReturn; }
			set { m_DateReturn = value; }
		}
		
		public string DropOffLocation
		{
			get { return m_DropOffLocation; }
			set { m_DropOffLocation = value; }
		}
		
		public string Manufacturer
		{
			get { return m_Manufacturer; }
			set { m_Manufacturer = value; }
		}
		
		public int MileageIn
		{
			get { return m_MileageIn; }
			set { m_MileageIn = value; }
		}
		
		public int MileageOut
		{
			get { return m_MileageOut; }
			set { m_MileageOut = value; }
		}
		
		public string Model
		{
			get { return m_Model; }
			set { m_Model = value; }
		}
		
		public string PickUpLocation
		{
			get { return m_PickUpLocation; }
			set { m_PickUpLocation = value; }
		}
		
		public string Registration
		{
			get { return m_Registration; }
			set { m_Registration = value; }
		}
		
		public string ReturnComment
		{
			get { return m_ReturnComment; }
			set { m_ReturnComment = value; }
		}
		
		/// <summary>
		/// Defaults to false, so after a round trip an unset flag and an explicit false look the
		/// same.
		/// </summary>
		public bool TBA
		{
			get { return m_TBA; }
			set { m_TBA = value; }
		}
		

     }
}
