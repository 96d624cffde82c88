/*
 * Links one insurer and one repairer, both AeeBusRole, and stores a client code for that pairing.
 * The code lives in the Attributes collection. The two parties live in the Associated collection
 * under the keys Repairer and Insurer, which the class attributes declare and the nested
 * Association class repeats. InsurerRepairerRate is linked through a list-form association (marked
 * 0) that has no accessor here.
 */
namespace Garvidor.Enterprise.Entities
{

    using System;

    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;


    /// <summary> 
    /// ENTITY InsurerRepairer
    /// 
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "INSREP", "ADMIN_NET")]
    [Association( "InsurerRepairer", "InsurerRepairerRate", 0, AggregationType.None, false)]
    [Association(   "Repairer", "AeeBusRole", 1, AggregationType.None, true)]
    [Association(   "Insurer", "AeeBusRole", 1, AggregationType.None, true)]
    public class InsurerRepairer  : DocumentEntity 
    {   

        private InsurerRepairerIsNull  m_IsNull;
        public InsurerRepairerIsNull IsNull 
        {
            get { return m_IsNull; }
        }

        #region Initialisation

        private void InitialiseAttributes() 
        {
            
            // ClientCode is the only field, registered with 50 beside it.
            AddAttributeInfo("ClientCode", 50, typeof(System.String));
            
        }
      
        public InsurerRepairer()  
        {
            // Registration precedes the IsNull object so it sees the ClientCode entry.
            this.InitialiseAttributes();
            this.m_IsNull = new InsurerRepairerIsNull(Attributes);
        }
                   
        #endregion

        #region Properties

		public string ClientCode 
		{
			get { return Attributes["ClientCode"].Value as string; }
			set { Attributes["ClientCode"].Value = value; }
		}	
		

    #endregion

        #region Associations

        public static class  Association 
        {
            public const string Repairer = "Repairer";
            public const string Insurer = "Insurer";
            
        }

        #region Internal Roles

        /// <summary>
        /// Repairer and Insurer have the same type, so only the key string tells them apart;
        /// swapping the keys would swap the roles with no type error. The setter writes through the
        /// list view with Replace, while the getter casts the AsObject view of the same entry.
        /// </summary>
        public AeeBusRole Repairer 
		{
			get { return (AeeBusRole)Associated["Repairer"].AsObject; }
			set { Associated["Repairer"].AsList.Replace(value);}
		}
				
		/// <summary>
		/// Same pattern as Repairer, under the Insurer key.
		/// </summary>
		public AeeBusRole Insurer 
		{
			get { return (AeeBusRole)Associated["Insurer"].AsObject; }
			set { Associated["Insurer"].AsList.Replace(value);}
		}
				
        
        #endregion

        #endregion

        #region Attribute names & optional custom validation

        public static class Attribute 
        {
			public const string ClientCode = "ClientCode";
        }

        #endregion
    }
}
