/*
 * Carries one salvage part offer as a serializable copy of a SEGSalvagePart, so the record's
 * values can be serialized apart from the entity itself. The copying constructor reads the
 * entity's OBID and then each property whose IsNull flag is false, leaving the others at their
 * type defaults. CopyBack later pushes every field, skipped or not, onto a target entity, writing
 * the identifier through its OID. The parameterless constructor starts from all defaults, so an
 * object built that way and filled through the setters can also feed CopyBack.
 */
using System;


namespace Garvidor.Enterprise.Entities
{
	/// <summary>
	/// Data object class of <see cref="SEGSalvagePart" />.
	/// </summary>
	[Serializable]
	public class SEGSalvagePartDataObject
	{
		/// <summary>
		/// Identifier of the copied record. It stays Guid.Empty until the copying constructor or
		/// the setter changes it, and CopyBack writes it through the target's OID rather than
		/// through an OBID property.
		/// </summary>
		private Guid m_OBID = Guid.Empty;

		/// <summary>
		/// Amount and OEMAmount share the Currency type but are copied separately; either one keeps
		/// its default when the source flags it null.
		/// </summary>
		private Garvidor.Common.BaseEntities.Currency m_Amount;
		private int m_BranchId;
		private string m_BranchName;
		private string m_Description;
		private string m_DescriptionText;
		/// <summary>
		/// Stays 0.0 when the source's Distance is null, so on this object a missing distance reads
		/// the same as a distance of zero.
		/// </summary>
		private double m_Distance;
		private int m_GuideNumber;
		private string m_Indicator;
		private Garvidor.Common.BaseEntities.Currency m_OEMAmount;
		private Guid m_PartId;
		private string m_PartNumber;
		/// <summary>
		/// Links the offer to another record by Guid; Guid.Empty here means either that no value
		/// was set or that the source flagged it null.
		/// </summary>
		private Guid m_PotentialRepairOBID;
		private bool m_Preferred;
		private int m_Score;
		private string m_Source;
		private int m_Status;

		/// <summary>
		/// Gets or sets the <see cref="SEGSalvagePart" />'s <b>OBID</b>.
		/// </summary>
		/// <value><see cref="Guid" /></value>
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		/// <summary>
		/// Initializes new instance of <see cref="SEGSalvagePartDataObject" />.
		/// </summary>
		/// <param name="copyFrom">The <see cref="SEGSalvagePart" />'s data to copy from.</param>
		public SEGSalvagePartDataObject(SEGSalvagePart copyFrom)
		{
			// Read without a null check, so a null copyFrom throws a NullReferenceException here
			// before any field is copied. OBID is copied unconditionally, unlike the fields below.
			m_OBID = copyFrom.OBID;

			// Each field is copied only when its IsNull flag is false; otherwise it keeps its
			// default: null for strings, 0 for numbers, false for Preferred and Guid.Empty for
			// PartId. For example, a part with Score null and Preferred true yields Score 0 and
			// Preferred true.
			if (!copyFrom.IsNull.Amount)
				m_Amount = copyFrom.Amount;
			if (!copyFrom.IsNull.BranchId)
				m_BranchId = copyFrom.BranchId;
			if (!copyFrom.IsNull.BranchName)
				m_BranchName = copyFrom.BranchName;
			if (!copyFrom.IsNull.Description)
				m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.DescriptionText)
				m_DescriptionText = copyFrom.DescriptionText;
			if (!copyFrom.IsNull.Distance)
				m_Distance = copyFrom.Distance;
			if (!copyFrom.IsNull.GuideNumber)
				m_GuideNumber = copyFrom.GuideNumber;
			if (!copyFrom.IsNull.Indicator)
				m_Indicator = copyFrom.Indicator;
			if (!copyFrom.IsNull.OEMAmount)
				m_OEMAmount = copyFrom.OEMAmount;
			if (!copyFrom.IsNull.PartId)
				m_PartId = copyFrom.PartId;
			if (!copyFrom.IsNull.PartNumber)
				m_PartNumber = copyFrom.PartNumber;
			if (!copyFrom.IsNull.PotentialRepairOBID)
				m_PotentialRepairOBID = copyFrom.PotentialRepairOBID;
			if (!copyFrom.IsNull.Preferred)
				m_Preferred = copyFrom.Preferred;
			if (!copyFrom.IsNull.Score)
				m_Score = copyFrom.Score;
			if (!copyFrom.IsNull.Source)
				m_Source = copyFrom.Source;
			if (!copyFrom.IsNull.Status)
				m_Status = copyFrom.Status;
		}

		/// <summary>
		/// Initializes new instance of <see cref="SEGSalvagePartDataObject" />.
		/// </summary>
		public SEGSalvagePartDataObject()
		{ }

		/// <summary>
		/// Copies data object values back to the specified <see cref="SEGSalvagePart" />.
		/// </summary>
		/// <param name="copyTo">The <see cref="SEGSalvagePart" /> to copy the values to.</param>
		public void CopyBack(SEGSalvagePart copyTo)
		{
			// The identifier goes through the target's OID object, so copyTo and its OID must both
			// be non-null; a null copyTo throws here before any property is written.
			copyTo.OID.OBID = m_OBID;

			// Every property is assigned with no IsNull check, so a field skipped in the
			// constructor is written back as its default. A null BranchName is assigned as null,
			// and a null GuideNumber is assigned as 0.
			copyTo.Amount = m_Amount;
			copyTo.BranchId = m_BranchId;
			copyTo.BranchName = m_BranchName;
			copyTo.Description = m_Description;
			copyTo.DescriptionText = m_DescriptionText;
			copyTo.Distance = m_Distance;
			copyTo.GuideNumber = m_GuideNumber;
			copyTo.Indicator = m_Indicator;
			copyTo.OEMAmount = m_OEMAmount;
			copyTo.PartId = m_PartId;
			copyTo.PartNumber = m_PartNumber;
			copyTo.PotentialRepairOBID = m_PotentialRepairOBID;
			// Preferred is assigned false whether it was false or missing in the source; the data
			// object keeps no separate flag to tell these apart.
			copyTo.Preferred = m_Preferred;
			copyTo.Score = m_Score;
			copyTo.Source = m_Source;
			copyTo.Status = m_Status;
		}

		/// <summary>
		/// Gets or sets the <see cref="SEGSalvagePart" />'s <b>Amount</b>.
		/// </summary>
		/// <value><see cref="Garvidor.Common.BaseEntities.Currency" /></value>
		public Garvidor.Common.BaseEntities.Currency Amount
		{
			get { return m_Amount; }
			set { m_Amount = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SEGSalvagePart" />'s <b>BranchId</b>.
		/// </summary>
		/// <value><see cref="Int32" /></value>
		public int BranchId
		{
			get { return m_BranchId; }
			set { m_BranchId = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SEGSalvagePart" />'s <b>BranchName</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string BranchName
		{
			get { return m_BranchName; }
			set { m_BranchName = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SEGSalvagePart" />'s <b>Description</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SEGSalvagePart" />'s <b>DescriptionText</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string DescriptionText
		{
			get { return m_DescriptionText; }
			set { m_DescriptionText = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SEGSalvagePart" />'s <b>Distance</b>.
		/// </summary>
		/// <value><see cref="Double" /></value>
		public double Distance
		{
			get { return m_Distance; }
			set { m_Distance = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SEGSalvagePart" />'s <b>GuideNumber</b>.
		/// </summary>
		/// <value><see cref="Int32" /></value>
		public int GuideNumber
		{
			get { return m_GuideNumber; }
			set { m_GuideNumber = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SEGSalvagePart" />'s <b>Indicator</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string Indicator
		{
			get { return m_Indicator; }
			set { m_Indicator = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SEGSalvagePart" />'s <b>OEMAmount</b>.
		/// </summary>
		/// <value><see cref="Garvidor.Common.BaseEntities.Currency" /></value>
		public Garvidor.Common.BaseEntities.Currency OEMAmount
		{
			get { return m_OEMAmount; }
			set { m_OEMAmount = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SEGSalvagePart" />'s <b>PartId</b>.
		/// </summary>
		/// <value><see cref="Guid" /></value>
		public Guid PartId
		{
			get { return m_PartId; }
			set { m_PartId = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SEGSalvagePart" />'s <b>PartNumber</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string PartNumber
		{
			get { return m_PartNumber; }
			set { m_PartNumber = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SEGSalvagePart" />'s <b>PotentialRepairOBID</b>.
		/// </summary>
		/// <value><see cref="Guid" /></value>
		public Guid PotentialRepairOBID
		{
			get { return m_PotentialRepairOBID; }
			set { m_PotentialRepairOBID = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SEGSalvagePart" />'s <b>Preferred</b>.
		/// </summary>
		/// <value><see cref="Boolean" /></value>
		public bool Preferred
		{
			get { return m_Preferred; }
			set { m_Preferred = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SEGSalvagePart" />'s <b>Score</b>.
		/// </summary>
		/// <value><see cref="Int32" /></value>
		public int Score
		{
			get { return m_Score; }
			set { m_Score = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SEGSalvagePart" />'s <b>Source</b>.
		/// </summary>
		/// <value><see cref="String" /></value>
		public string Source
		{
			get { return m_Source; }
			set { m_Source = value; }
		}

		/// <summary>
		/// Gets or sets the <see cref="SEGSalvagePart" />'s <b>Status</b>.
		/// </summary>
		/// <value><see cref="Int32" /></value>
		public int Status
		{
			get { return m_Status; }
			set { m_Status = value; }
		}
	}
}
