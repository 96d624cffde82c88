/*
 * Defines a lookup record for exchange types, holding a Code with size limit 5 and a Description
 * with size limit 80. The constructor registers both attributes, then builds the IsNull helper
 * over them, and the two properties read and write those values by name. Exchanges point to a type
 * through the SOLEXCExcType role, which is declared on both classes.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseEntities.Persistence;
using Garvidor.Common.BaseEntities.Validation;
using Garvidor.Common.BaseContracts.Persistence;
using Garvidor.Common.BaseContracts.Validation;
using Garvidor.Common.BaseContracts.UserSessions;

using System.ComponentModel;

using Garvidor.Common.BaseEntities.CustomAttributes;

namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo("OBID","SLXCXT", "SolarisExchange")]
    [AssociationAttribute("SOLEXCExcType", "SOLEXCExchange", 0, AggregationType.Composition, false)]
    public class SOLEXCExcType : DocumentEntity
    {
        #region class SOLEXCExcTypeIsNull
        /// <summary>
        /// Set once in the constructor and exposed read-only through IsNull.
        /// </summary>
        private SOLEXCExcTypeIsNull m_IsNull = null;

        public SOLEXCExcTypeIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion // class SOLEXCExcTypeIsNull

        public static class Attribute
        {
            public const string Code = "Code";
            public const string Description = "Description";
        }

        private void InitialiseAttributes()
        {
            AddAttributeInfo("Code", 5, typeof(System.String));
            AddAttributeInfo("Description", 80, typeof(System.String));
        }
        
        public SOLEXCExcType() : base() 
        {
            InitialiseAttributes();
            m_IsNull = new SOLEXCExcTypeIsNull(Attributes);
        }

        #region Attribute and association access
        public System.String Code
        {
            // The as cast yields null when nothing is stored or the stored value is not a string.
            get { return Attributes["Code"].Value as System.String; }
            set { Attributes["Code"].Value = value as object; }
        }
        public System.String Description
        {
            get { return Attributes["Description"].Value as System.String; }
            set { Attributes["Description"].Value = value as object; }
        }
        #endregion // Attribute and association access
    }
}
