/*
 * Holds one owner record for an image: a short module code and a SystemEnum value, kept in the
 * base Attributes collection under the keys of the nested Attribute class. Its single
 * AssociationAttribute names this class first and points at ZendarexImageHeader with an upper limit of
 * ZeroOrOne, and no property exposes it here. ZendarexImageHeader reaches these records through its
 * many-valued ZendarexImageOwner list. The constructor registers both fields before building the
 * IsNull helper over the same collection.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;


namespace Garvidor.Enterprise.Entities
{
    /// <summary> 
    ///Identifies objects(s) that own this image.
    /// </summary> 
    [Serializable]
    [PersistenceInfo("OBID", "AIMOWN")]
    [AssociationAttribute("ZendarexImageOwner", 
                          "ZendarexImageHeader", 
                          (int)AggregationUpperLimit.ZeroOrOne, 
                          AggregationType.None, 
                          false)]
    public class ZendarexImageOwner : DocumentEntity
    {
        private ZendarexImageOwnerIsNull m_IsNull;
        public ZendarexImageOwnerIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        /// <summary>
        /// SystemModuleCode is registered with size 6. SystemOwner is registered with size 0 and
        /// with the SystemEnum type that its getter casts to.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.SystemModuleCode, 6, typeof(System.String));
            AddAttributeInfo(Attribute.SystemOwner, 0, typeof(Garvidor.Enterprise.Entities.SystemEnum));
        }

        public ZendarexImageOwner()
        { 
            InitialiseAttributes();
            m_IsNull = new ZendarexImageOwnerIsNull(base.Attributes);
        }

        #region Attributes

        /// <summary>
        /// the 'type of object' ( i.e . RepairLine ) that owns the image.
        /// </summary>
        public System.String SystemModuleCode
        {
            get
            {
                return base.Attributes[Attribute.SystemModuleCode].Value as System.String;
            }
            set
            {
                base.Attributes[Attribute.SystemModuleCode].Value = value;                
            }
        }

        /// <summary>
        /// the task related to the image
        /// </summary>
        public Garvidor.Enterprise.Entities.SystemEnum SystemOwner
        {
            get
            {
                // Direct enum cast, so a null Value throws NullReferenceException.
                // SystemModuleCode is read with as and would return null instead.
                return (Garvidor.Enterprise.Entities.SystemEnum)base.Attributes[Attribute.SystemOwner].Value;
            }
            set
            {
                base.Attributes[Attribute.SystemOwner].Value = value;                
            }
        }
        #endregion

        #region Attribute Names
        
        public static class Attribute
        {
            public const string SystemModuleCode = "SystemModuleCode";
            public const string SystemOwner = "SystemOwner";
        }
        #endregion        
    }
}
