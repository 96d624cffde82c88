/*
 * Represents a damage evaluation tied to an assessment, with five scalar attributes including a
 * byte array signature, plus three associations. Scalars go through the named attribute
 * collection, registered in the constructor before the IsNull companion is created over it. The
 * two single-object associations, DmgScoreRule and DmgVehType, can be read and replaced. The
 * evaluation score list is exposed through a getter only.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;

namespace Garvidor.Enterprise.Entities
{
/// <summary>
/// Domain Entity representing Assessment Damage Evaluation
/// </summary>
	[Serializable]
	[PersistenceInfo("OBID", "ASMDME", "DmgCatEvaluation_Net")]
	[AssociationAttribute("DmgScoreRule", "DamageScoreRule", 1, AggregationType.Aggregation, true)]
	[AssociationAttribute("ListDmgEvalScore", "DamageEvaluationScore", 0, AggregationType.None, true)]
	[AssociationAttribute("DmgVehType", "DamageVehicleType", 1, AggregationType.Aggregation, true)]
	public class AssmntDamageEval : DocumentEntity
	{	
		private AssmntDamageEvalIsNull m_IsNull;
		public AssmntDamageEvalIsNull IsNull
		{
			get
			{
				return m_IsNull;
			}
		}
		
		private void InitialiseAttributes()
		{
			AddAttributeInfo("Assessment_FK", 0, typeof(Guid));
			AddAttributeInfo("BoatNumber", 60, typeof(string));
			AddAttributeInfo("Notes", 300, typeof(string));
			AddAttributeInfo("Score", 100, typeof(string));
			// byte[] is a reference type, so its getter uses as and returns null when nothing
			// usable is stored; its size of 0 matches the other non-string entries.
			AddAttributeInfo("UserSignature", 0, typeof(byte[]));
		}
		
		public AssmntDamageEval()
		{	
			InitialiseAttributes();
			m_IsNull = new AssmntDamageEvalIsNull(base.Attributes);
		}

		public Guid Assessment_FK
		{
			get
			{ 
				return (Guid)Attributes["Assessment_FK"].Value; 
			}
			set 
			{ 
				Attributes["Assessment_FK"].Value = value; 	
			}
		}
		public string BoatNumber
		{
			get
			{ 
				return Attributes["BoatNumber"].Value as string; 
			}
			set 
			{ 
				Attributes["BoatNumber"].Value = value; 	
			}
		}
		public string Notes
		{
			get
			{ 
				return Attributes["Notes"].Value as string; 
			}
			set 
			{ 
				Attributes["Notes"].Value = value; 	
			}
		}
		public string Score
		{
			get
			{ 
				return Attributes["Score"].Value as string; 
			}
			set 
			{ 
				Attributes["Score"].Value = value; 	
			}
		}
		public byte[] UserSignature
		{
			get
			{ 
				return Attributes["UserSignature"].Value as byte[]; 
			}
			set 
			{ 
				Attributes["UserSignature"].Value = value; 	
			}
		}
		public DamageScoreRule DmgScoreRule
		{
			get
			{
				// Entries marked 1 in the class attributes are read as single objects and the one
				// marked 0 as a list; this cast throws InvalidCastException if AsObject returns
				// another type.
				return (DamageScoreRule)Associated["DmgScoreRule"].AsObject;
			}
			set
			{
				// The write goes through the list form of the association with Replace while the
				// getter reads AsObject, so the two reach the same association entry by different
				// forms.
				Associated["DmgScoreRule"].AsList.Replace(value);
			}
		}
		
		public EntityList<DamageEvaluationScore> ListDmgEvalScore
		{
			get
			{
				return (EntityList<DamageEvaluationScore>)Associated["ListDmgEvalScore"].AsList;
			}
		}
		
		public DamageVehicleType DmgVehType
		{
			get
			{
				return (DamageVehicleType)Associated["DmgVehType"].AsObject;
			}
			set
			{
				Associated["DmgVehType"].AsList.Replace(value);
			}
		}

	// Types
	public static class Attribute
	{
		public const string Assessment_FK = "Assessment_FK";
		public const string BoatNumber = "BoatNumber";
		public const string Notes = "Notes";
		public const string Score = "Score";
		public const string UserSignature = "UserSignature";
	}
public static class Association
	{
		public const string DmgScoreRule = "DmgScoreRule";
		public const string ListDmgEvalScore = "ListDmgEvalScore";
		public const string DmgVehType = "DmgVehType";
	}
}


}
