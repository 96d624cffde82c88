/*
 * Carries a pre-contact record's details in a plain, serializable form and later puts them back
 * onto a record. The copying constructor reads the record's identifier, then each field whose null
 * flag is clear. CopyBack then writes the identifier and every field onto a target record. Fields
 * skipped on the way in keep their defaults: null for strings and the zero value for the contact
 * type. CopyBack writes those defaults out as well, so a round trip turns unset fields into
 * explicit null or zero values.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	//Interim Data storage object. (use this for serialization) 
	[System.Serializable]
	public class PreContactDetailsDataObject
	{
		                public Guid OBID { get => m_OBID; set => m_OBID = value; }
        /// <summary>
        /// Starts empty, so an object built by the parameterless constructor carries Guid.Empty
        /// until OBID is set or deserialized.
        /// </summary>
        Guid m_OBID = Guid.Empty;
		string m_PComments;
		ContactTypeEnum m_PContactType;
		string m_PEmailAddress1;
		string m_PEmailAddress2;
		string m_PForename;
		string m_PLegalCertificate;
		string m_PLine01;
		string m_PLine02;
		string m_PLine03;
		string m_PLine04;
		string m_PName;
		string m_PPostCode;
		string m_PSurname;
		string m_PTelBusiness;
		string m_PTelFax;
		string m_PTelHome;
		string m_PTelMobile;
		string m_PTelOther;
		string m_PTitle;
		
		/// <summary>
		/// A null record throws NullReferenceException, because the identifier is read before any
		/// check. The identifier is copied every time; every other field only when its IsNull flag
		/// is false.
		/// </summary>
		public PreContactDetailsDataObject(PreContactDetails copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.PComments) m_PComments = copyFrom.PComments;
			if (!copyFrom.IsNull.PContactType) m_PContactType = copyFrom.PContactType;
			if (!copyFrom.IsNull.PEmailAddress1) m_PEmailAddress1 = copyFrom.PEmailAddress1;
			if (!copyFrom.IsNull.PEmailAddress2) m_PEmailAddress2 = copyFrom.PEmailAddress2;
			if (!copyFrom.IsNull.PForename) m_PForename = copyFrom.PForename;
			if (!copyFrom.IsNull.PLegalCertificate) m_PLegalCertificate = copyFrom.PLegalCertificate;
			if (!copyFrom.IsNull.PLine01) m_PLine01 = copyFrom.PLine01;
			if (!copyFrom.IsNull.PLine02) m_PLine02 = copyFrom.PLine02;
			if (!copyFrom.IsNull.PLine03) m_PLine03 = copyFrom.PLine03;
			if (!copyFrom.IsNull.PLine04) m_PLine04 = copyFrom.PLine04;
			if (!copyFrom.IsNull.PName) m_PName = copyFrom.PName;
			if (!copyFrom.IsNull.PPostCode) m_PPostCode = copyFrom.PPostCode;
			if (!copyFrom.IsNull.PSurname) m_PSurname = copyFrom.PSurname;
			if (!copyFrom.IsNull.PTelBusiness) m_PTelBusiness = copyFrom.PTelBusiness;
			if (!copyFrom.IsNull.PTelFax) m_PTelFax = copyFrom.PTelFax;
			if (!copyFrom.IsNull.PTelHome) m_PTelHome = copyFrom.PTelHome;
			if (!copyFrom.IsNull.PTelMobile) m_PTelMobile = copyFrom.PTelMobile;
			if (!copyFrom.IsNull.PTelOther) m_PTelOther = copyFrom.PTelOther;
			if (!copyFrom.IsNull.PTitle) m_PTitle = copyFrom.PTitle;
		}
		
		//for XML Serialisation.
		public PreContactDetailsDataObject()
		{
		}

		/// <summary>
		/// Writes every field with no null checks. A field that was null on the source record is
		/// therefore assigned null, or the zero contact type, on the target rather than being left
		/// as it was. The identifier is written through the target's OID.OBID, while the
		/// constructor read it from OBID.
		/// </summary>
		public void CopyBack(PreContactDetails copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.PComments = m_PComments;
			copyTo.PContactType = m_PContactType;
			copyTo.PEmailAddress1 = m_PEmailAddress1;
			copyTo.PEmailAddress2 = m_PEmailAddress2;
			copyTo.PForename = m_PForename;
			copyTo.PLegalCertificate = m_PLegalCertificate;
			copyTo.PLine01 = m_PLine01;
			copyTo.PLine02 = m_PLine02;
			copyTo.PLine03 = m_PLine03;
			copyTo.PLine04 = m_PLine04;
			copyTo.PName = m_PName;
			copyTo.PPostCode = m_PPostCode;
			copyTo.PSurname = m_PSurname;
			copyTo.PTelBusiness = m_PTelBusiness;
			copyTo.PTelFax = m_PTelFax;
			copyTo.PTelHome = m_PTelHome;
			copyTo.PTelMobile = m_PTelMobile;
			copyTo.PTelOther = m_PTelOther;
			copyTo.PTitle = m_PTitle;
			}
		
		/// <summary>
		/// Each value has a public get and set so XML serialization can read and restore it. The
		/// Serializable attribute lets the private fields be serialized directly.
		/// </summary>
		public string PComments { get => m_PComments; set => m_PComments = value; }
		public ContactTypeEnum PContactType { get => m_PContactType; set => m_PContactType = value; }
		public string PEmailAddress1 { get => m_PEmailAddress1; set => m_PEmailAddress1 = value; }
		public string PEmailAddress2 { get => m_PEmailAddress2; set => m_PEmailAddress2 = value; }
		public string PForename { get => m_PForename; set => m_PForename = value; }
		public string PLegalCertificate { get => m_PLegalCertificate; set => m_PLegalCertificate = value; }
		public string PLine01 { get => m_PLine01; set => m_PLine01 = value; }
		public string PLine02 { get => m_PLine02; set => m_PLine02 = value; }
		public string PLine03 { get => m_PLine03; set => m_PLine03 = value; }
		public string PLine04 { get => m_PLine04; set => m_PLine04 = value; }
		public string PName { get => m_PName; set => m_PName = value; }
		public string PPostCode { get => m_PPostCode; set => m_PPostCode = value; }
		public string PSurname { get => m_PSurname; set => m_PSurname = value; }
		public string PTelBusiness { get => m_PTelBusiness; set => m_PTelBusiness = value; }
		public string PTelFax { get => m_PTelFax; set => m_PTelFax = value; }
		public string PTelHome { get => m_PTelHome; set => m_PTelHome = value; }
		public string PTelMobile { get => m_PTelMobile; set => m_PTelMobile = value; }
		public string PTelOther { get => m_PTelOther; set => m_PTelOther = value; }
		public string PTitle { get => m_PTitle; set => m_PTitle = value; }
	}
}
