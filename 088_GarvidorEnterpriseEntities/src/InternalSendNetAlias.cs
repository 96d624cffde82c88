/*
 * Maps one terminal name to another, with an enum of enabling flags, all stored by name in the
 * inherited Attributes collection. It declares no associations; any relation to
 * InternalSendTermOption rows exists only through matching TermName values.
 */
namespace Garvidor.Enterprise.Entities
{

    using System;

    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;


    /// <summary> 
    /// ENTITY InternalSendNetAlias
    /// 
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "ISNALS", "LEGACY_NET")]
    public class InternalSendNetAlias  : DocumentEntity 
    {   

        private InternalSendNetAliasIsNull  m_IsNull;
        public InternalSendNetAliasIsNull IsNull 
        {
            get { return m_IsNull; }
        }

        #region Initialisation

        private void InitialiseAttributes() 
        {
            
            // EnabledFlags is an enum, so its getter unboxes directly and throws if the stored
            // Value is null.
            AddAttributeInfo("EnabledFlags", 0, typeof(InternalSendEnabledFlagsEnum));
            // RouteToTermName and TermName are both registered with 8, so a name moved from one
            // field to the other keeps the same declared width.
            AddAttributeInfo("RouteToTermName", 8, typeof(System.String));
            AddAttributeInfo("TermName", 8, typeof(System.String));
            
        }
      
        public InternalSendNetAlias()  
        {
            // Attributes are registered before the IsNull object is built over them.
            this.InitialiseAttributes();
            this.m_IsNull = new InternalSendNetAliasIsNull(Attributes);
        }
                   
        #endregion

        #region Properties

		public InternalSendEnabledFlagsEnum EnabledFlags 
		{
			get { return (InternalSendEnabledFlagsEnum)Attributes["EnabledFlags"].Value; }
			set { Attributes["EnabledFlags"].Value = value; }
		}	
		
		public string RouteToTermName 
		{
			get { return Attributes["RouteToTermName"].Value as string; }
			set { Attributes["RouteToTermName"].Value = value; }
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
			public const string EnabledFlags = "EnabledFlags";
			public const string RouteToTermName = "RouteToTermName";
			public const string TermName = "TermName";
        }

        #endregion
    }
}
