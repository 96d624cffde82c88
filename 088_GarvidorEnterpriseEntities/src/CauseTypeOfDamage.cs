/*
 * Defines a persisted pairing of a damage cause with a damage type, both held as enum values in
 * the inherited Attributes collection. Both are registered before the constructor builds the
 * IsNull wrapper over that collection. Its PersistenceInfo passes a third argument, ADMIN_NET,
 * that the calculation entities here do not pass, and it declares no associations.
 */
using System;
using Garvidor.Common.BaseEntities;


namespace Garvidor.Enterprise.Entities
{

    [Serializable]
    [PersistenceInfo("OBID", "CTDAMG", "ADMIN_NET")]

    public class CauseTypeOfDamage : DocumentEntity
    {
        private CauseTypeOfDamageIsNull m_IsNull;
        public CauseTypeOfDamageIsNull IsNull
        {
            get { return m_IsNull; }
        }
		
		private void InitialiseAttributes()
		{
			
            this.AddAttributeInfo("CauseOfDamage", 0, typeof(DamageCauseEnum));			
            this.AddAttributeInfo("TypeOfDamage", 0, typeof(TypeOfDamageEnum));			
		}

        public CauseTypeOfDamage()
        {
			this.InitialiseAttributes();            
            m_IsNull = new CauseTypeOfDamageIsNull(this.Attributes);
        }
        
        public DamageCauseEnum CauseOfDamage
        {
            // Each getter unboxes the stored Value to its enum type, so reading an attribute whose
            // Value is null throws.
            get { return (DamageCauseEnum)this.Attributes["CauseOfDamage"].Value; }
            set { this.Attributes["CauseOfDamage"].Value = value; }
        }
        
        public TypeOfDamageEnum TypeOfDamage
        {
            get { return (TypeOfDamageEnum)this.Attributes["TypeOfDamage"].Value; }
            set { this.Attributes["TypeOfDamage"].Value = value; }
        }
        
        public static class Attribute
        {
			public const string CauseOfDamage = "CauseOfDamage";       
			public const string TypeOfDamage = "TypeOfDamage";       
        }
    }
}
