using System;
    
using Garvidor.Common.BaseEntities;
    
namespace Garvidor.Enterprise.Entities
{
    #region <<Class Definition>>

    [Serializable]
    [PersistenceInfo("OBID", "SALTOD")]
    [AssociationAttribute("SalvageTypeOfDamage", "Salvage", 1, AggregationType.None, false)]
    [Versioned]
    public class SalvageTypeOfDamage : DocumentEntity
    {
        #endregion
                
        #region <<IsNullStruct>>
        
        private SalvageTypeOfDamageIsNull m_IsNull;
        /// <summary>
        /// Gets a reference to the IsNull property of the
        /// entity. This property will return true for a particular 
        /// attribute if the value has never been set before.
        /// </summary>
        public SalvageTypeOfDamageIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion
        
        #region <<Attribute Definitions>>
        
        private void InitialiseAttributes()
        {
            // Attributes
            AddAttributeInfo("TypeOfDamage", 0, typeof(Garvidor.Enterprise.Entities.TypeOfDamageEnum));
        }
        
        #endregion

        #region <<Constructors>>

		/// <summary>
		/// Constructor.
		/// </summary>
        public SalvageTypeOfDamage()
        {
            InitialiseAttributes();
             
            m_IsNull = new SalvageTypeOfDamageIsNull(Attributes);
        }

        #endregion

        #region <<Typed Accessors>>
        
        public Garvidor.Enterprise.Entities.TypeOfDamageEnum TypeOfDamage
		{
            get { return (Garvidor.Enterprise.Entities.TypeOfDamageEnum)Attributes["TypeOfDamage"].Value; }
			set { Attributes["TypeOfDamage"].Value = value; }
		}
        
        #endregion
        #region <<Utility Methods>>
        #endregion

        /// <summary>
        /// Static class to define the entity's attributes.
        /// </summary>
        public static class Attribute
        {
            /// <summary>The name of the TypeOfDamage attribute</summary>
            public const string TypeOfDamage = "TypeOfDamage";
        }
    }
}
