namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;

    /// <summary>
    /// Encapsulates all properties for an Garvidor.Enterprise.Entities.Paint.  This is useful for passing all properties of an entity into a data
    /// object in one step, rather than passing them individually.
    /// </summary>
    [Serializable]
	public class PaintDataObject
	{
		private Guid m_OBID = System.Guid.Empty;
		/// <summary>
		/// Gets or Sets the Guid OBID of this class.
		/// </summary>
		public Guid OBID 
		{
		    get { return m_OBID; }
            set { m_OBID = value; }
		}

		private int m_AreaCount; 
		private string m_AreaIndicator; 
		private double m_BettermentDeductionPcnt; 
		private Currency m_FixedRateAmt; 
		private string m_FixedRateIndicator; 
		private int m_MaterialUnitsCount; 
		private string m_CodeText; 
		private double m_WHCount; 
		private double m_WUCount; 
		private string m_WUIndicator; 
		private Currency m_Amount; 
		private string m_AmountIndicator; 
		private string m_DescriptionText; 
		private int m_GuideNumber; 
		private int m_ReferenceSequence; 
		private RepairMethodEnum m_RepairMethod; 
		/// <summary>
		/// Instantiates a new Garvidor.Enterprise.Entities.PaintDataObject copying properties from an existing Garvidor.Enterprise.Entities.Paint.  
		/// This initializes the OBID.
		/// </summary>
		/// <param name="copyFrom">An existing instance from which to copy initial property values.</param>
		public PaintDataObject (Paint copyFrom)
		{
			m_OBID = ((Entity)copyFrom).OBID;
			
			if (!copyFrom.IsNull.AreaCount)
				m_AreaCount = copyFrom.AreaCount;
			
			if (!copyFrom.IsNull.AreaIndicator)
				m_AreaIndicator = copyFrom.AreaIndicator;
			
			if (!copyFrom.IsNull.BettermentDeductionPcnt)
				m_BettermentDeductionPcnt = copyFrom.BettermentDeductionPcnt;
			
			if (!copyFrom.IsNull.FixedRateAmt)
				m_FixedRateAmt = copyFrom.FixedRateAmt;
			
			if (!copyFrom.IsNull.FixedRateIndicator)
				m_FixedRateIndicator = copyFrom.FixedRateIndicator;
			
			if (!copyFrom.IsNull.MaterialUnitsCount)
				m_MaterialUnitsCount = copyFrom.MaterialUnitsCount;
			
			m_OBID = ((Entity)copyFrom).OBID;
			
			if (!copyFrom.IsNull.CodeText)
				m_CodeText = copyFrom.CodeText;
			
			if (!copyFrom.IsNull.WHCount)
				m_WHCount = copyFrom.WHCount;
			
			if (!copyFrom.IsNull.WUCount)
				m_WUCount = copyFrom.WUCount;
			
			if (!copyFrom.IsNull.WUIndicator)
				m_WUIndicator = copyFrom.WUIndicator;
			
			m_OBID = ((Entity)copyFrom).OBID;
			
			if (!copyFrom.IsNull.Amount)
				m_Amount = copyFrom.Amount;
			
			if (!copyFrom.IsNull.AmountIndicator)
				m_AmountIndicator = copyFrom.AmountIndicator;
			
			if (!copyFrom.IsNull.DescriptionText)
				m_DescriptionText = copyFrom.DescriptionText;
			
			if (!copyFrom.IsNull.GuideNumber)
				m_GuideNumber = copyFrom.GuideNumber;
			
			if (!copyFrom.IsNull.ReferenceSequence)
				m_ReferenceSequence = copyFrom.ReferenceSequence;
			
			if (!copyFrom.IsNull.RepairMethod)
				m_RepairMethod = copyFrom.RepairMethod;
			
		}

		/// <summary>
		/// Instantiates a new Garvidor.Enterprise.Entities.PaintDataObject for use in storing property values.  This could be serialized, 
		/// passed over a network, etc.
		/// </summary>
		public PaintDataObject ()
		{
		}

		/// <summary>
		/// Transfers the fields of this data object into the copy to instance.
		/// </summary>
		/// <param name="copyTo">An instance to transfer the properties of this object into.</param>
		public void CopyBack (Paint copyTo)
		{
			((Entity)copyTo).OID.OBID = m_OBID;
			
			copyTo.AreaCount = m_AreaCount;
			copyTo.AreaIndicator = m_AreaIndicator;
			copyTo.BettermentDeductionPcnt = m_BettermentDeductionPcnt;
			copyTo.FixedRateAmt = m_FixedRateAmt;
			copyTo.FixedRateIndicator = m_FixedRateIndicator;
			copyTo.MaterialUnitsCount = m_MaterialUnitsCount;
			((Entity)copyTo).OID.OBID = m_OBID;
			copyTo.CodeText = m_CodeText;
			copyTo.WHCount = m_WHCount;
			copyTo.WUCount = m_WUCount;
			copyTo.WUIndicator = m_WUIndicator;
			((Entity)copyTo).OID.OBID = m_OBID;
			copyTo.Amount = m_Amount;
			copyTo.AmountIndicator = m_AmountIndicator;
			copyTo.DescriptionText = m_DescriptionText;
			copyTo.GuideNumber = m_GuideNumber;
			copyTo.ReferenceSequence = m_ReferenceSequence;
			copyTo.RepairMethod = m_RepairMethod;
			
		}

		#region Properties


		/// <summary>
		/// Gets or sets the System.Int32 property AreaCount.
		/// </summary>
		public int AreaCount
		{
			get
			{
				return m_AreaCount;
			}
			set
			{
				m_AreaCount = value;
			}
		}
		/// <summary>
		/// Gets or sets the System.String property AreaIndicator.
		/// </summary>
		public string AreaIndicator
		{
			get
			{
				return m_AreaIndicator;
			}
			set
			{
				m_AreaIndicator = value;
			}
		}
		/// <summary>
		/// Gets or sets the System.Double property BettermentDeductionPcnt.
		/// </summary>
		public double BettermentDeductionPcnt
		{
			get
			{
				return m_BettermentDeductionPcnt;
			}
			set
			{
				m_BettermentDeductionPcnt = value;
			}
		}
		/// <summary>
		/// Gets or sets the Currency property FixedRateAmt.
		/// </summary>
		public Currency FixedRateAmt
		{
			get
			{
				return m_FixedRateAmt;
			}
			set
			{
				m_FixedRateAmt = value;
			}
		}
		/// <summary>
		/// Gets or sets the System.String property FixedRateIndicator.
		/// </summary>
		public string FixedRateIndicator
		{
			get
			{
				return m_FixedRateIndicator;
			}
			set
			{
				m_FixedRateIndicator = value;
			}
		}
		/// <summary>
		/// Gets or sets the System.Int32 property MaterialUnitsCount.
		/// </summary>
		public int MaterialUnitsCount
		{
			get
			{
				return m_MaterialUnitsCount;
			}
			set
			{
				m_MaterialUnitsCount = value;
			}
		}
		/// <summary>
		/// Gets or sets the System.String property CodeText.
		/// </summary>
		public string CodeText
		{
			get
			{
				return m_CodeText;
			}
			set
			{
				m_CodeText = value;
			}
		}
		/// <summary>
		/// Gets or sets the System.Double property WHCount.
		/// </summary>
		public double WHCount
		{
			get
			{
				return m_WHCount;
			}
			set
			{
				m_WHCount = value;
			}
		}
		/// <summary>
		/// Gets or sets the System.Double property WUCount.
		/// </summary>
		public double WUCount
		{
			get
			{
				return m_WUCount;
			}
			set
			{
				m_WUCount = value;
			}
		}
		/// <summary>
		/// Gets or sets the System.String property WUIndicator.
		/// </summary>
		public string WUIndicator
		{
			get
			{
				return m_WUIndicator;
			}
			set
			{
				m_WUIndicator = value;
			}
		}
		/// <summary>
		/// Gets or sets the Currency property Amount.
		/// </summary>
		public Currency Amount
		{
			get
			{
				return m_Amount;
			}
			set
			{
				m_Amount = value;
			}
		}
		/// <summary>
		/// Gets or sets the System.String property AmountIndicator.
		/// </summary>
		public string AmountIndicator
		{
			get
			{
				return m_AmountIndicator;
			}
			set
			{
				m_AmountIndicator = value;
			}
		}
		/// <summary>
		/// Gets or sets the System.String property DescriptionText.
		/// </summary>
		public string DescriptionText
		{
			get
			{
				return m_DescriptionText;
			}
			set
			{
				m_DescriptionText = value;
			}
		}
		/// <summary>
		/// Gets or sets the System.Int32 property GuideNumber.
		/// </summary>
		public int GuideNumber
		{
			get
			{
				return m_GuideNumber;
			}
			set
			{
				m_GuideNumber = value;
			}
		}
		/// <summary>
		/// Gets or sets the System.Int32 property ReferenceSequence.
		/// </summary>
		public int ReferenceSequence
		{
			get
			{
				return m_ReferenceSequence;
			}
			set
			{
				m_ReferenceSequence = value;
			}
		}
		/// <summary>
		/// Gets or sets the Garvidor.Enterprise.Entities.RepairMethodEnum enum RepairMethod.
		/// </summary>
		public RepairMethodEnum RepairMethod
		{
			get
			{
				return m_RepairMethod;
			}
			set
			{
				m_RepairMethod = value;
			}
		}
		#endregion Properties

	}
}
