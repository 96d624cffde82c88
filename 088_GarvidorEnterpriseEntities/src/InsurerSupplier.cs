/*
 * Links an insurer to a supplier, both AeeBusRole, and stores a code for that pairing. The code is
 * registered in the inherited Attributes collection. The two parties sit in the Associated
 * collection under the keys Insurer and Supplier, declared at class level with 1 and repeated in
 * the nested Association class.
 */
namespace Garvidor.Enterprise.Entities
{

    using System;

    using Garvidor.Common.BaseContracts;
    using Garvidor.Common.BaseEntities;


    /// <summary> 
    /// ENTITY InsurerSupplier
    /// 
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "INSUPP", "ADMIN_NET")]
    [Association(   "Insurer", "AeeBusRole", 1, AggregationType.None, true)]
    [Association(   "Supplier", "AeeBusRole", 1, AggregationType.None, true)]
    public class InsurerSupplier  : DocumentEntity 
    {   

        private InsurerSupplierIsNull  m_IsNull;
        public InsurerSupplierIsNull IsNull 
        {
            get { return m_IsNull; }
        }

        #region Initialisation

        private void InitialiseAttributes() 
        {
            
            // Code is registered with 20 beside it, unlike InsurerRepairer's ClientCode, which
            // uses 50.
            AddAttributeInfo("Code", 20, typeof(System.String));
            
        }
      
        public InsurerSupplier()  
        {
            // Registration precedes the IsNull object so it receives the Code entry.
            this.InitialiseAttributes();
            this.m_IsNull = new InsurerSupplierIsNull(Attributes);
        }
                   
        #endregion

        #region Properties

		public string Code 
		{
			get { return Attributes["Code"].Value as string; }
			set { Attributes["Code"].Value = value; }
		}	
		

    #endregion

        #region Associations

        public static class  Association 
        {
            public const string Insurer = "Insurer";
            public const string Supplier = "Supplier";
            
        }

        #region Internal Roles

        /// <summary>
        /// Insurer and Supplier share a type, so only the key string keeps the roles apart. The
        /// getter casts AsObject, and the setter replaces the entry's contents through AsList.
        /// </summary>
        public AeeBusRole Insurer 
		{
			get { return (AeeBusRole)Associated["Insurer"].AsObject; }
			set { Associated["Insurer"].AsList.Replace(value);}
		}
				
		public AeeBusRole Supplier 
		{
			get { return (AeeBusRole)Associated["Supplier"].AsObject; }
			set { Associated["Supplier"].AsList.Replace(value);}
		}
				
        
        #endregion

        #endregion

        #region Attribute names & optional custom validation

        public static class Attribute 
        {
			public const string Code = "Code";
        }

        #endregion
    }
}
