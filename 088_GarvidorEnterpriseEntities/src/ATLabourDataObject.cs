/*
 * Carries one labour line of a repair estimate between a stored ATLabour record and callers that
 * need a plain serializable object. The copying constructor reads the record. It always takes
 * OBID, and takes every other field only when the record's IsNull flag for that field is clear.
 * CopyBack later writes all fields onto a record, so a value that was null on the way in goes back
 * as its type's default. The parameterless constructor and the read/write properties let a
 * serializer rebuild the object between those two calls.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	using System.Xml.Serialization;

	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseContracts;
	
	/// <summary>
	/// [Serializable] lets the runtime's formatters copy every private field, m_OBID included, so a
	/// deserialized object holds the same values and defaults the constructor left.
	/// </summary>
	[Serializable]
	public class ATLabourDataObject
	{
		/// <summary>
		/// Stays Guid.Empty until a record is copied in or OBID is set, so an object made by the
		/// parameterless constructor has no identity.
		/// </summary>
		private Guid m_OBID = Guid.Empty;
		public Guid OBID
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}
		
		private double m_CorprotTime;
		private string m_CPTypes;
		private string m_Description;
		/// <summary>
		/// Enum fields the constructor skips hold the value 0 of their enum type, and CopyBack
		/// writes that value back like any other.
		/// </summary>
		private LabourTypeEnum m_LabourType;
		private string m_MethodOperation;
		private double m_METTime;
		private OpinionFlagsEnum m_OpinionFlags;
		private double m_PaintTime;
		private double m_PanelSize;
		private double m_PanelTime;
		private string m_Reference;
		private RepairActionEnum m_RepairAction;
		
		/// <summary>
		/// Example: a record with CorprotTime null and PaintTime 2.5 gives m_CorprotTime 0.0 and
		/// m_PaintTime 2.5. The null is not kept, so it cannot be told apart from a stored zero.
		/// </summary>
		public ATLabourDataObject(ATLabour copyFrom)
		{
			m_OBID = copyFrom.OBID;
			if (!copyFrom.IsNull.CorprotTime) m_CorprotTime = copyFrom.CorprotTime;
			if (!copyFrom.IsNull.CPTypes) m_CPTypes = copyFrom.CPTypes;
			if (!copyFrom.IsNull.Description) m_Description = copyFrom.Description;
			if (!copyFrom.IsNull.LabourType) m_LabourType = copyFrom.LabourType;
			if (!copyFrom.IsNull.MethodOperation) m_MethodOperation = copyFrom.MethodOperation;
			if (!copyFrom.IsNull.METTime) m_METTime = copyFrom.METTime;
			if (!copyFrom.IsNull.OpinionFlags) m_OpinionFlags = copyFrom.OpinionFlags;
			if (!copyFrom.IsNull.PaintTime) m_PaintTime = copyFrom.PaintTime;
			if (!copyFrom.IsNull.PanelSize) m_PanelSize = copyFrom.PanelSize;
			if (!copyFrom.IsNull.PanelTime) m_PanelTime = copyFrom.PanelTime;
			if (!copyFrom.IsNull.Reference) m_Reference = copyFrom.Reference;
			if (!copyFrom.IsNull.RepairAction) m_RepairAction = copyFrom.RepairAction;
		}
		
		/// <summary>
		/// Leaves every field at its default, with null strings, 0.0 times and Guid.Empty, for
		/// serializers that need to create the object before filling it.
		/// </summary>
		public ATLabourDataObject()
		{}
		
		/// <summary>
		/// Writes every field unconditionally, defaults included. With the example above, the
		/// record receives CorprotTime 0.0 and PaintTime 2.5. The identity is written to
		/// copyTo.OID.OBID, while the constructor reads it from copyFrom.OBID.
		/// </summary>
		public void CopyBack(ATLabour copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.CorprotTime = m_CorprotTime;
			copyTo.CPTypes = m_CPTypes;
			copyTo.Description = m_Description;
			copyTo.LabourType = m_LabourType;
			copyTo.MethodOperation = m_MethodOperation;
			copyTo.METTime = m_METTime;
			copyTo.OpinionFlags = m_OpinionFlags;
			copyTo.PaintTime = m_PaintTime;
			copyTo.PanelSize = m_PanelSize;
			copyTo.PanelTime = m_PanelTime;
			copyTo.Reference = m_Reference;
			copyTo.RepairAction = m_RepairAction;
		}

		public double CorprotTime
		{
			get { return m_CorprotTime; }
			set { m_CorprotTime = value; }
		}

		public string CPTypes
		{
			get { return m_CPTypes; }
			set { m_CPTypes = value; }
		}

		public string Description
		{
			get { return m_Description; }
			set { m_Description = value; }
		}

		public LabourTypeEnum LabourType
		{
			get { return m_LabourType; }
			set { m_LabourType = value; }
		}

		public string MethodOperation
		{
			get { return m_MethodOperation; }
			set { m_MethodOperation = value; }
		}

		public double METTime
		{
			get { return m_METTime; }
			set { m_METTime = value; }
		}

		public OpinionFlagsEnum OpinionFlags
		{
			get { return m_OpinionFlags; }
			set { m_OpinionFlags = value; }
		}

		public double PaintTime
		{
			get { return m_PaintTime; }
			set { m_PaintTime = value; }
		}

		public double PanelSize
		{
			get { return m_PanelSize; }
			set { m_PanelSize = value; }
		}

		public double PanelTime
		{
			get { return m_PanelTime; }
			set { m_PanelTime = value; }
		}

		public string Reference
		{
			get { return m_Reference; }
			set { m_Reference = value; }
		}

		/// <summary>
		/// This is the last property. A field added to this class needs matching lines in the
		/// constructor and in CopyBack, or it is lost on the round trip.
		/// </summary>
		public RepairActionEnum RepairAction
		{
			get { return m_RepairAction; }
			set { m_RepairAction = value; }
		}
	}
}
