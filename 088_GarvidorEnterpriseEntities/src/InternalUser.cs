/*
 * Stores one staff login name, registered by name in the inherited Attributes collection. The
 * class-level Association attributes declare an aggregated link with AeeBusRole and a plain link
 * with EmailEventSubscription, neither of which has an accessor on this type.
 */
namespace Garvidor.Enterprise.Entities
{

    using System;

    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;


    /// <summary> 
    /// ENTITY InternalUser
    /// 
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "INTUSR", "LEGACY_NET")]
    [Association( "InternalUser", "AeeBusRole", 1, AggregationType.Aggregated, false)]
    [Association( "InternalUser", "EmailEventSubscription", 1, AggregationType.None, false)]
    public class InternalUser  : DocumentEntity 
    {   

        private InternalUserIsNull  m_IsNull;
        public InternalUserIsNull IsNull 
        {
            get { return m_IsNull; }
        }

        #region Initialisation

        private void InitialiseAttributes() 
        {
            
            // NT_LOGIN_NAME is the only field, registered with 255 beside it, and reads back as
            // null through 'as' when unset.
            AddAttributeInfo("NT_LOGIN_NAME", 255, typeof(System.String));
            
        }
      
        public InternalUser()  
        {
            // Registration precedes the IsNull object so it sees NT_LOGIN_NAME.
            this.InitialiseAttributes();
            this.m_IsNull = new InternalUserIsNull(Attributes);
        }
                   
        #endregion

        #region Properties

		public string NT_LOGIN_NAME 
		{
			get { return Attributes["NT_LOGIN_NAME"].Value as string; }
			set { Attributes["NT_LOGIN_NAME"].Value = value; }
		}	
		

    #endregion

        #region Attribute names & optional custom validation

        public static class Attribute 
        {
			public const string NT_LOGIN_NAME = "NT_LOGIN_NAME";
        }

        #endregion
    }
}
