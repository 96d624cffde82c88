/*
 * Serializable copy of a damage-estimate record: dates, a conversion factor, depreciation, a
 * description, an exchange rate and two flags. The constructor copies each field only when the
 * record marks it non-null, otherwise leaving DateTime.MinValue, 0.0, false or null. CopyBack
 * writes all ten fields and the identifier into a target record.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Xml;
using Garvidor.Common.BaseContracts;
using System;


namespace Garvidor.Enterprise.Entities
{
	[Serializable]
    public class DamageEstimateDataObject
    {
                 public Guid OBID { get; set; } = Guid.Empty;
        
		/// <summary>
		/// The four DateTime fields default to DateTime.MinValue when the source leaves them unset.
		/// </summary>
		private System.DateTime m_CompletionDate;
		/// <summary>
		/// ConvFac and ConvFacDate are copied on separate flags, so a factor can arrive with no
		/// date. A record with ConvFac 1.25 and ConvFacDate null gives m_ConvFac 1.25 and
		/// m_ConvFacDate DateTime.MinValue.
		/// </summary>
		private System.Double m_ConvFac;
		private System.DateTime m_ConvFacDate;
		private System.Double m_DeprecValue;
		private System.String m_EstimateDescription;
		/// <summary>
		/// Doubles are assigned as they are; no rounding or currency conversion is applied here.
		/// </summary>
		private System.Double m_ExchangeRateEr;
		private System.Boolean m_InpartCalc;
		private System.DateTime m_PaymentDate;
		private System.Boolean m_PayRepair;
		private System.DateTime m_ReScheduleDate;
		
		/// <summary>
		/// Passing null fails on the first member read.
		/// </summary>
		public DamageEstimateDataObject(DamageEstimate copyFrom)
		{
		    OBID =  copyFrom.OBID;
		    
            if (!copyFrom.IsNull.CompletionDate) m_CompletionDate = copyFrom.CompletionDate;
            if (!copyFrom.IsNull.ConvFac) m_ConvFac = copyFrom.ConvFac;
            if (!copyFrom.IsNull.ConvFacDate) m_ConvFacDate = copyFrom.ConvFacDate;
            if (!copyFrom.IsNull.DeprecValue) m_DeprecValue = copyFrom.DeprecValue;
            if (!copyFrom.IsNull.EstimateDescription) m_EstimateDescription = copyFrom.EstimateDescription;
            if (!copyFrom.IsNull.ExchangeRateEr) m_ExchangeRateEr = copyFrom.ExchangeRateEr;
            if (!copyFrom.IsNull.InpartCalc) m_InpartCalc = copyFrom.InpartCalc;
            if (!copyFrom.IsNull.PaymentDate) m_PaymentDate = copyFrom.PaymentDate;
            if (!copyFrom.IsNull.PayRepair) m_PayRepair = copyFrom.PayRepair;
            if (!copyFrom.IsNull.ReScheduleDate) m_ReScheduleDate = copyFrom.ReScheduleDate;
		}
		
		public DamageEstimateDataObject()
		{
			
		}
		
		/// <summary>
		/// Writes every field without checks, so unset source values reach the target as their
		/// defaults, for example PaymentDate as DateTime.MinValue and PayRepair as false.
		/// </summary>
		public void CopyBack(DamageEstimate copyTo)
		{
		    
		    
               // The identifier goes to OID.OBID.
               copyTo.OID.OBID = OBID;
            copyTo.CompletionDate = m_CompletionDate;
            copyTo.ConvFac = m_ConvFac;
            copyTo.ConvFacDate = m_ConvFacDate;
            copyTo.DeprecValue = m_DeprecValue;
            copyTo.EstimateDescription = m_EstimateDescription;
            copyTo.ExchangeRateEr = m_ExchangeRateEr;
            copyTo.InpartCalc = m_InpartCalc;
            copyTo.PaymentDate = m_PaymentDate;
            copyTo.PayRepair = m_PayRepair;
            copyTo.ReScheduleDate = m_ReScheduleDate;
		}
		

		public System.DateTime CompletionDate
		{
			get { return m_CompletionDate; }
			set { m_CompletionDate = value; }
		}
		
		public double ConvFac
		{
			get { return m_ConvFac; }
			set { m_ConvFac = value; }
		}
		
		public System.DateTime ConvFacDate
		{
			get { return m_ConvFacDate; }
			set { m_ConvFacDate = value; }
		}
		
		public double DeprecValue
		{
			get { return m_DeprecValue; }
			set { m_DeprecValue = value; }
		}
		
		public string EstimateDescription
		{
			get { return m_EstimateDescription; }
			set { m_EstimateDescription = value; }
		}
		
		public double ExchangeRateEr
		{
			get { return m_ExchangeRateEr; }
			set { m_ExchangeRateEr = value; }
		}
		
		/// <summary>
		/// After a round trip, an unset flag and an explicit false cannot be told apart.
		/// </summary>
		public bool InpartCalc
		{
			get { return m_InpartCalc; }
			set { m_InpartCalc = value; }
		}
		
		public System.DateTime PaymentDate
		{
			get { return m_PaymentDate; }
			set { m_PaymentDate = value; }
		}
		
		public bool PayRepair
		{
			get { return m_PayRepair; }
			set { m_PayRepair = value; }
		}
		
		public System.DateTime ReScheduleDate
		{
			get { return m_ReScheduleDate; }
			set { m_ReScheduleDate = value; }
		}
		

     }
}
