/*
 * Carries an AGTHistory entry between the entity and a serializable object. The entry holds the
 * action and integration status enums, the assessment and claim numbers, a message, the request,
 * response and transformed XML text, the created, modified and send dates, and WAN. The
 * constructor copies each value the entity does not flag null. CopyBack writes all thirteen values
 * back, with the identifier going through copyTo.OID. Timestamps flagged null travel as
 * DateTime.MinValue, enums as 0 and strings as null.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Caching;

namespace Garvidor.Enterprise.Entities
{
#region DataObject 

	//******************************************************************************
	// CLASS:		AGTHistoryDataObject
	//******************************************************************************

	[Serializable()]
	public class AGTHistoryDataObject 
	{
	

		public AGTHistoryDataObject(AGTHistory copyFrom)
		{
			m_OBID = copyFrom.OBID;  
      
			if (!copyFrom.IsNull.Action)
				  m_Action = copyFrom.Action;
			if (!copyFrom.IsNull.AssessmentNumber)
				  m_AssessmentNumber = copyFrom.AssessmentNumber;
			if (!copyFrom.IsNull.ClaimReferenceNumber)
				  m_ClaimReferenceNumber = copyFrom.ClaimReferenceNumber;
			// Created, Modified and SendDate are checked one by one, so an entry with only Created
			// set keeps DateTime.MinValue in the other two.
			if (!copyFrom.IsNull.Created)
				  m_Created = copyFrom.Created;
			if (!copyFrom.IsNull.Message)
				  m_Message = copyFrom.Message;
			if (!copyFrom.IsNull.Modified)
				  m_Modified = copyFrom.Modified;
			// RequestXML, ResponseXML and TransformXML are held as strings and no XML parsing
			// happens here, so malformed text passes through unchanged.
			if (!copyFrom.IsNull.RequestXML)
				  m_RequestXML = copyFrom.RequestXML;
			if (!copyFrom.IsNull.ResponseXML)
				  m_ResponseXML = copyFrom.ResponseXML;
			if (!copyFrom.IsNull.SendDate)
				  m_SendDate = copyFrom.SendDate;
			// A StatusIntegration flagged null leaves the enum at 0, and CopyBack writes 0 as the
			// status.
			if (!copyFrom.IsNull.StatusIntegration)
				  m_StatusIntegration = copyFrom.StatusIntegration;
			if (!copyFrom.IsNull.TransformXML)
				  m_TransformXML = copyFrom.TransformXML;
			if (!copyFrom.IsNull.WAN)
				  m_WAN = copyFrom.WAN;
		}
    
		public AGTHistoryDataObject ()
		{

		}

		/// <summary>
		/// Overwrites every value of copyTo, dates included. CopyBack on an object built with the
		/// parameterless constructor therefore sets all three dates to DateTime.MinValue and both
		/// enums to 0.
		/// </summary>
		public void CopyBack(AGTHistory copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Action = m_Action;
			copyTo.AssessmentNumber = m_AssessmentNumber;
			copyTo.ClaimReferenceNumber = m_ClaimReferenceNumber;
			copyTo.Created = m_Created;
			copyTo.Message = m_Message;
			copyTo.Modified = m_Modified;
			copyTo.RequestXML = m_RequestXML;
			copyTo.ResponseXML = m_ResponseXML;
			copyTo.SendDate = m_SendDate;
			copyTo.StatusIntegration = m_StatusIntegration;
			copyTo.TransformXML = m_TransformXML;
			copyTo.WAN = m_WAN;
		}
    
    
		 private Guid m_OBID = Guid.Empty;

         public Guid OBID
         {
             get { return m_OBID; }
             set { m_OBID = value; }
         }
    
		 private AGTActionEnum m_Action;
		
		 public AGTActionEnum Action
		 {
			 get { return m_Action; }
			 set { m_Action = value; }
		 }
		 
		 private string m_AssessmentNumber;
		
		 public string AssessmentNumber
		 {
			 get { return m_AssessmentNumber; }
			 set { m_AssessmentNumber = value; }
		 }
		 
		 private string m_ClaimReferenceNumber;
		
		 public string ClaimReferenceNumber
		 {
			 get { return m_ClaimReferenceNumber; }
			 set { m_ClaimReferenceNumber = value; }
		 }
		 
		 private DateTime m_Created;
		
		 public DateTime Created
		 {
			 get { return m_Created; }
			 set { m_Created = value; }
		 }
		 
		 private string m_Message;
		
		 public string Message
		 {
			 get { return m_Message; }
			 set { m_Message = value; }
		 }
		 
		 private DateTime m_Modified;
		
		 public DateTime Modified
		 {
			 get { return m_Modified; }
			 set { m_Modified = value; }
		 }
		 
		 /// <summary>
		 /// Each XML string is kept whole, both in memory and in the serialized form, however large
		 /// it is.
		 /// </summary>
		 private string m_RequestXML;
		
		 public string RequestXML
		 {
			 get { return m_RequestXML; }
			 set { m_RequestXML = value; }
		 }
		 
		 private string m_ResponseXML;
		
		 public string ResponseXML
		 {
			 get { return m_ResponseXML; }
			 set { m_ResponseXML = value; }
		 }
		 
		 private DateTime m_SendDate;
		
		 public DateTime SendDate
		 {
			 get { return m_SendDate; }
			 set { m_SendDate = value; }
		 }
		 
		 private AGTIntegrationStatusEnum m_StatusIntegration;
		
		 public AGTIntegrationStatusEnum StatusIntegration
		 {
			 get { return m_StatusIntegration; }
			 set { m_StatusIntegration = value; }
		 }
		 
		 private string m_TransformXML;
		
		 public string TransformXML
		 {
			 get { return m_TransformXML; }
			 set { m_TransformXML = value; }
		 }
		 
		 /// <summary>
		 /// WAN is copied as given, with no format check.
		 /// </summary>
		 private string m_WAN;
		
		 public string WAN
		 {
			 get { return m_WAN; }
			 set { m_WAN = value; }
		 }
		 

	}

#endregion

}
