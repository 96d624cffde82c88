/*
 * Holds one rule of a rule group: a bus role identifier, an authorisation status, a description,
 * an expression string, a locked flag, a sequence and a variable type. The link to the owning
 * group ends in false, so it gets no property or constant, and rules are reached from the group's
 * list. All values are plain attributes addressed by string key. Value types are unboxed and throw
 * when null, while strings use as and yield null.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Enterprise.Entities
{
   #region Entity

   [PersistenceInfo( "OBID", "AEERUL", "LOGICALENGINE_NET" )]
   [SerializableAttribute()]
	[Association( "AeeRule", "AeeRuleGroup", 1, AggregationType.Aggregation, false )]
	public class AeeRule : DocumentEntity
	{
      private AeeRuleIsNull m_IsNull;
      public AeeRuleIsNull IsNull { get { return m_IsNull; } }
		
		#region Construction
		
		private void InitialiseAttributes()
		{
			// AeebusRole is a Guid attribute, not an association like the AeeBusRole links in
			// other records; its key keeps the lower-case b, so the spelling must match exactly.
			AddAttributeInfo( "AeebusRole", 0, typeof( Guid ) );
			AddAttributeInfo( "AuthorisationStatus", 0, typeof( Int32 ) );
			AddAttributeInfo( "Description", 255, typeof( string ) );
			// Expression takes 2000 and VariableType 30 as the second argument, unlike the 255
			// used for Description.
			AddAttributeInfo( "Expression", 2000, typeof( string ) );
			AddAttributeInfo( "Locked", 0, typeof( Boolean ) );
			AddAttributeInfo( "Sequence", 0, typeof( Int32 ) );
			AddAttributeInfo( "VariableType", 30, typeof( string ) );
		}

      public AeeRule()
      {
         InitialiseAttributes();
         m_IsNull = new AeeRuleIsNull( Attributes );
      }
		
		#endregion

      #region Attribute Names
      public static class Attribute
      {
        public const string AeebusRole = "AeebusRole";
        public const string AuthorisationStatus = "AuthorisationStatus";
        public const string Description = "Description";
        public const string Expression = "Expression";
        public const string Locked = "Locked";
        public const string Sequence = "Sequence";
        public const string VariableType = "VariableType";
      }
      #endregion
			
		#region Properties
		public Guid AeebusRole
		{
			get
			{
				return ( Guid )Attributes["AeebusRole"].Value;
			}
			set
			{
				Attributes["AeebusRole"].Value = value;
			}
		}
	
		public Int32 AuthorisationStatus
		{
			get
			{
				return (Int32)Attributes["AuthorisationStatus"].Value;
			}
			set
			{
				Attributes["AuthorisationStatus"].Value = value;
			}
		}
	
		public string Description
		{
			get
			{
				return Attributes["Description"].Value as string;
			}
			set
			{
				Attributes["Description"].Value = value;
			}
		}
	
		public string Expression
		{
			get
			{
				return Attributes["Expression"].Value as string;
			}
			set
			{
				Attributes["Expression"].Value = value;
			}
		}
	
		/// <summary>
		/// The setter stores any value, and no other property in this class checks Locked before
		/// writing.
		/// </summary>
		public Boolean Locked
		{
			get
			{
				return (Boolean)Attributes["Locked"].Value;
			}
			set
			{
				Attributes["Locked"].Value = value;
			}
		}
	
		/// <summary>
		/// Sequence is a plain Int32; nothing in this class orders or renumbers rules.
		/// </summary>
		public Int32 Sequence
		{
			get
			{
				return (Int32)Attributes["Sequence"].Value;
			}
			set
			{
				Attributes["Sequence"].Value = value;
			}
		}
	
		public string VariableType
		{
			get
			{
				return Attributes["VariableType"].Value as string;
			}
			set
			{
				Attributes["VariableType"].Value = value;
			}
		}
		
		#endregion
	}
	#endregion
}
