/*
 * Reports, one bool per repair field, whether that field's entry in the attribute table handed to
 * the constructor holds null. The constructor only forwards the table to IsNullHelper, which
 * supplies m_Attributes. Each getter then indexes that table by a literal key equal to its own
 * name and compares the entry's Value with null. Nothing is cached, so every read looks the key up
 * again.
 */
using System;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
	#region Collection Class
	/// <summary>
	/// [Serializable] marks the type for runtime serialization, which also needs IsNullHelper to be
	/// serializable.
	/// </summary>
	[Serializable]
	public class RepairIsNull : IsNullHelper
	{
		#region Constructor
		/// <summary>
		/// Holds no state of its own. The table goes to the base constructor, and every getter
		/// below reads it through the inherited m_Attributes.
		/// </summary>
		public RepairIsNull (Garvidor.Common.BaseEntities.AttributeHashtable attributes) : base (attributes)
		{
		}
		#endregion
		#region Methods
		/// <summary>
		/// True only when the entry's Value is a null reference; a stored 0, false or other real
		/// value gives false. The key is a string literal the compiler does not check, so it must
		/// match the table's key exactly.
		/// </summary>
		public bool ADBReference { get { return (m_Attributes["ADBReference"].Value == null); }}
		public bool BettermentPcnt { get { return (m_Attributes["BettermentPcnt"].Value == null); }}
		public bool Description { get { return (m_Attributes["Description"].Value == null); }}
		public bool GuideNumber { get { return (m_Attributes["GuideNumber"].Value == null); }}
		public bool GXCoordinates { get { return (m_Attributes["GXCoordinates"].Value == null); }}
		public bool JobAllowWorkUnits { get { return (m_Attributes["JobAllowWorkUnits"].Value == null); }}
		public bool LabourClass { get { return (m_Attributes["LabourClass"].Value == null); }}
		public bool Line { get { return (m_Attributes["Line"].Value == null); }}
		public bool MAGUIDENUMBER { get { return (m_Attributes["MAGUIDENUMBER"].Value == null); }}
		public bool MAMARK { get { return (m_Attributes["MAMARK"].Value == null); }}
		public bool MaterialType { get { return (m_Attributes["MaterialType"].Value == null); }}
		public bool MIAREAPERCERTAGE { get { return (m_Attributes["MIAREAPERCERTAGE"].Value == null); }}
		public bool MICOEFFICIENT { get { return (m_Attributes["MICOEFFICIENT"].Value == null); }}
		public bool MIINTENSITY { get { return (m_Attributes["MIINTENSITY"].Value == null); }}
		/// <summary>
		/// MutationCode and the numbered MutationCode1 to 3 and MutationValue1 to 3 are seven
		/// separate keys, each tested on its own. A null MutationCode2 says nothing about
		/// MutationValue2.
		/// </summary>
		public bool MutationCode { get { return (m_Attributes["MutationCode"].Value == null); }}
		public bool MutationCode1 { get { return (m_Attributes["MutationCode1"].Value == null); }}
		public bool MutationCode2 { get { return (m_Attributes["MutationCode2"].Value == null); }}
		public bool MutationCode3 { get { return (m_Attributes["MutationCode3"].Value == null); }}
		public bool MutationPcnt { get { return (m_Attributes["MutationPcnt"].Value == null); }}
		public bool MutationValue1 { get { return (m_Attributes["MutationValue1"].Value == null); }}
		public bool MutationValue2 { get { return (m_Attributes["MutationValue2"].Value == null); }}
		public bool MutationValue3 { get { return (m_Attributes["MutationValue3"].Value == null); }}
		public bool OperationType { get { return (m_Attributes["OperationType"].Value == null); }}
		public bool PanelSize { get { return (m_Attributes["PanelSize"].Value == null); }}
		public bool Posn { get { return (m_Attributes["Posn"].Value == null); }}
		/// <summary>
		/// For example, if PriceAmt's entry holds 0, this returns false; only a null Value returns
		/// true.
		/// </summary>
		public bool PriceAmt { get { return (m_Attributes["PriceAmt"].Value == null); }}
		public bool ReferenceSequence { get { return (m_Attributes["ReferenceSequence"].Value == null); }}
		public bool RepairComment { get { return (m_Attributes["RepairComment"].Value == null); }}
		public bool RepairMethod { get { return (m_Attributes["RepairMethod"].Value == null); }}
		public bool Side { get { return (m_Attributes["Side"].Value == null); }}
		public bool TPSReference { get { return (m_Attributes["TPSReference"].Value == null); }}
		public bool TTSReference { get { return (m_Attributes["TTSReference"].Value == null); }}
		public bool WorkText { get { return (m_Attributes["WorkText"].Value == null); }}
		public bool WorkUnits { get { return (m_Attributes["WorkUnits"].Value == null); }}
		public bool WorkUnitsAdditional { get { return (m_Attributes["WorkUnitsAdditional"].Value == null); }}
		public bool Zone { get { return (m_Attributes["Zone"].Value == null); }}
#endregion
	}
	#endregion
}
