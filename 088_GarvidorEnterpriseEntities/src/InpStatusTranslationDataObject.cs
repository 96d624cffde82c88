/*
 * Holds a detached, serializable copy of an InpStatusTranslation entity: colour, font colour,
 * status id, translation text and an integer type. Data comes in through the copy constructor,
 * which honours the entity's per-attribute IsNull flags. It goes out through CopyBack, which
 * overwrites every attribute on the target entity and sets its OID from OBID.
 */
namespace Garvidor.Enterprise.Entities
{
	using System;
	
	using Garvidor.Common.BaseContracts;
	using Garvidor.Common.BaseExceptions;
	using Garvidor.Common.BaseEntities;
	using Garvidor.Common.BaseValidation;
	using Garvidor.Enterprise.Resources;
	
	/// <summary>
	/// Class for Inpart status vs enum translation.
	/// </summary>
	[SerializableAttribute()]
	public class InpStatusTranslationDataObject
	{		
		#region Constructors
		public InpStatusTranslationDataObject()
		{
		}
		/// <summary>
		/// Only non-null attributes are read. A null StatusId leaves m_StatusId at the enum's
		/// default (numeric 0), and a null Color leaves m_Color null.
		/// </summary>
		public InpStatusTranslationDataObject(InpStatusTranslation copyFrom)
		{
			m_OBID = ((Garvidor.Common.BaseEntities.Entity)copyFrom).OBID;
			if(!copyFrom.IsNull.Color) this.m_Color = copyFrom.Color;			
			if(!copyFrom.IsNull.FontColor) this.m_FontColor = copyFrom.FontColor;			
			if(!copyFrom.IsNull.StatusId) this.m_StatusId = copyFrom.StatusId;			
			if(!copyFrom.IsNull.Translation) this.m_Translation = copyFrom.Translation;			
			if(!copyFrom.IsNull.Type) this.m_Type = copyFrom.Type;			
		}
		#endregion 

		private Guid m_OBID = Guid.Empty;        
		/// <summary>OID Object by reference</summary>
		public Guid OBID 
		{
			get { return m_OBID; }
			set { m_OBID = value; }
		}

		#region Attributes Properties
		private string m_Color;
		public string Color 
		{
			get { return m_Color; }
			set { m_Color = value; }
		}

		private string m_FontColor;
		public string FontColor 
		{
			get { return m_FontColor; }
			set { m_FontColor = value; }
		}

		private InpartStatusEnum m_StatusId;
		public InpartStatusEnum StatusId 
		{
			get { return m_StatusId; }
			set { m_StatusId = value; }
		}

		private string m_Translation;
		public string Translation 
		{
			get { return m_Translation; }
			set { m_Translation = value; }
		}

		/// <summary>
		/// Kept as a raw int; nothing in this class maps it to an enum or checks its range.
		/// </summary>
		private int m_Type;
		public int Type 
		{
			get { return m_Type; }
			set { m_Type = value; }
		}
		#endregion 		

		/// <summary>
		/// Populates a entity with this valued
		/// </summary>
		/// <param name="copyTo">Entity to populates</param>
		public void CopyBack(InpStatusTranslation copyTo)
		{
			((Garvidor.Common.BaseEntities.Entity)copyTo).OID.OBID = m_OBID;
			// Values skipped by the constructor are written back as their defaults here, so a null
			// Type reaches the target as 0 and a null FontColor as null.
			copyTo.Color = this.m_Color;			
			copyTo.FontColor = this.m_FontColor;			
			copyTo.StatusId = this.m_StatusId;			
			copyTo.Translation = this.m_Translation;			
			copyTo.Type = this.m_Type;			
		}
	}
}
