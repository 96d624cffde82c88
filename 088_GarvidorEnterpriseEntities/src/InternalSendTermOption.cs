/*
 * Stores, per terminal name, two booleans governing alias use when that terminal is the origin and
 * when it is the destination. Fields sit in the inherited Attributes collection under string keys.
 * No associations are declared, so it relates to InternalSendNetAlias only through equal TermName
 * values.
 */
namespace Garvidor.Enterprise.Entities
{

    using System;

    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;


    /// <summary> 
    /// ENTITY InternalSendTermOption
    /// 
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "ISTRMO", "LEGACY_NET")]
    public class InternalSendTermOption  : DocumentEntity 
    {   

        private InternalSendTermOptionIsNull  m_IsNull;
        public InternalSendTermOptionIsNull IsNull 
        {
            get { return m_IsNull; }
        }

        #region Initialisation

        private void InitialiseAttributes() 
        {
            
            // The two booleans are independent keys; setting one never changes the other.
            AddAttributeInfo("AliasEnabledWhenDestination", 0, typeof(System.Boolean));
            AddAttributeInfo("AliasEnabledWhenOrigin", 0, typeof(System.Boolean));
            // TermName uses 8, the same number as TermName on InternalSendNetAlias, so values
            // compared or copied between the two keep one width.
            AddAttributeInfo("TermName", 8, typeof(System.String));
            
        }
      
        public InternalSendTermOption()  
        {
            // Registration first, so the IsNull object sees all three entries.
            this.InitialiseAttributes();
            this.m_IsNull = new InternalSendTermOptionIsNull(Attributes);
        }
                   
        #endregion

        #region Properties

		/// <summary>
		/// Unboxing cast: a null stored Value throws instead of reading as false.
		/// </summary>
		public System.Boolean AliasEnabledWhenDestination 
		{
			get { return (System.Boolean)Attributes["AliasEnabledWhenDestination"].Value; }
			set { Attributes["AliasEnabledWhenDestination"].Value = value; }
		}	
		
		public System.Boolean AliasEnabledWhenOrigin 
		{
			get { return (System.Boolean)Attributes["AliasEnabledWhenOrigin"].Value; }
			set { Attributes["AliasEnabledWhenOrigin"].Value = value; }
		}	
		
		public string TermName 
		{
			get { return Attributes["TermName"].Value as string; }
			set { Attributes["TermName"].Value = value; }
		}	
		

    #endregion

        #region Attribute names & optional custom validation

        public static class Attribute 
        {
			public const string AliasEnabledWhenDestination = "AliasEnabledWhenDestination";
			public const string AliasEnabledWhenOrigin = "AliasEnabledWhenOrigin";
			public const string TermName = "TermName";
        }

        #endregion
    }
}
