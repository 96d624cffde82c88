/*
 * Extends Part with a short error code and a self-typed Parent link to another InvalidPart. The
 * base Part constructor runs first, then InitialiseAttributes adds ErrorCode and calls
 * SetRootEntityType with Part. The class is marked Versioned, and its PersistenceInfo passes only
 * two arguments. Two Parent associations are declared: the single-valued one (1, true) has the
 * Parent accessor; the list-form one (0, false) has none.
 */
namespace Garvidor.Enterprise.Entities
{

    using System;

    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;


    /// <summary> 
    /// ENTITY InvalidPart
    /// 
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "INVPRT")]
    [Versioned]
    [Association( "Parent", "InvalidPart", 1, AggregationType.None, true)]
    [Association( "Parent", "InvalidPart", 0, AggregationType.None, false)]
    public class InvalidPart  : Part 
    {   

        private InvalidPartIsNull  m_IsNull;
        public InvalidPartIsNull IsNull 
        {
            get { return m_IsNull; }
        }

        #region Initialisation

        private void InitialiseAttributes() 
        {
            
            // ErrorCode is registered with 2 beside it.
            AddAttributeInfo("ErrorCode", 2, typeof(System.String));
            // Called after ErrorCode is registered, within the same initialisation step.
            SetRootEntityType(typeof(Part));
            
        }
      
        public InvalidPart()  
        {
            // Runs after Part's constructor, so the entries Part sets up are present before
            // ErrorCode is added and IsNull is built.
            this.InitialiseAttributes();
            this.m_IsNull = new InvalidPartIsNull(Attributes);
        }
                   
        #endregion

        #region Properties

		public string ErrorCode 
		{
			get { return Attributes["ErrorCode"].Value as string; }
			set { Attributes["ErrorCode"].Value = value; }
		}	
		

    #endregion

        #region Associations

        public static class  Association 
        {
            public const string Parent = "Parent";
            
        }

        #region Internal Roles

        /// <summary>
        /// Parent is another InvalidPart, so chains form through this link. The getter casts
        /// AsObject to InvalidPart, and a null passes through the cast as null. The setter replaces
        /// the entry through AsList.
        /// </summary>
        public InvalidPart Parent 
		{
			get { return (InvalidPart)Associated["Parent"].AsObject; }
			set { Associated["Parent"].AsList.Replace(value);}
		}
				
        
        #endregion

        #endregion

        #region Attribute names & optional custom validation

        public static class Attribute 
        {
			public const string ErrorCode = "ErrorCode";
			/// <summary>
			/// GuideNumber, ReferenceSequence and RepairMethod are not added by this class's
			/// InitialiseAttributes; lookups with these keys depend on what Attributes already
			/// holds.
			/// </summary>
			public const string GuideNumber = "GuideNumber";
			public const string ReferenceSequence = "ReferenceSequence";
			public const string RepairMethod = "RepairMethod";
        }

        #endregion
    }
}
