/*
 * Moves one damage-evaluation record between an AssmntDamageEval entity and a serializable object.
 * The record holds a key, an assessment key, BoatNumber, notes, a score and a signature image. The
 * constructor copies each value only when it is not flagged null. CopyBack assigns all of them
 * back, with the key going into OID.OBID.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{
	//
	// generated DataObject for AssmntDamageEval class
	//
	[Serializable]
	public class AssmntDamageEvalDataObject
	{
		private Guid m_OBID = Guid.Empty;
		private Guid m_Assessment_FK;
		private string m_BoatNumber;
		private string m_Notes;
		/// <summary>
		/// Kept as a string; nothing here parses it or checks its range.
		/// </summary>
		private string m_Score;
		/// <summary>
		/// The constructor and CopyBack pass this array reference along without cloning it, so both
		/// objects can end up holding the same signature bytes.
		/// </summary>
		private byte[] m_UserSignature;
		public Guid OBID { get { return m_OBID; } set { m_OBID = value; } }
		public AssmntDamageEvalDataObject(AssmntDamageEval copyFrom)
		{
			m_OBID = copyFrom.OBID;
			// When the entity's Assessment_FK is null, this field keeps Guid.Empty, and CopyBack
			// writes Guid.Empty back as the assessment key.
			if(!copyFrom.IsNull.Assessment_FK) m_Assessment_FK = copyFrom.Assessment_FK;
			if(!copyFrom.IsNull.BoatNumber) m_BoatNumber = copyFrom.BoatNumber;
			if(!copyFrom.IsNull.Notes) m_Notes = copyFrom.Notes;
			if(!copyFrom.IsNull.Score) m_Score = copyFrom.Score;
			if(!copyFrom.IsNull.UserSignature) m_UserSignature = copyFrom.UserSignature;
		}
		
		public AssmntDamageEvalDataObject()
		{	
		}
		
		public void CopyBack(AssmntDamageEval copyTo)
		{
			copyTo.OID.OBID = m_OBID;
			copyTo.Assessment_FK = m_Assessment_FK;
			copyTo.BoatNumber = m_BoatNumber;
			copyTo.Notes = m_Notes;
			copyTo.Score = m_Score;
			copyTo.UserSignature = m_UserSignature;
		}

		public Guid Assessment_FK { get { return m_Assessment_FK;  }  set { m_Assessment_FK = value; } }
		public string BoatNumber { get { return m_BoatNumber;  }  set { m_BoatNumber = value; } }
		public string Notes { get { return m_Notes;  }  set { m_Notes = value; } }
		public string Score { get { return m_Score;  }  set { m_Score = value; } }
		public byte[] UserSignature { get { return m_UserSignature;  }  set { m_UserSignature = value; } }
	}
}
