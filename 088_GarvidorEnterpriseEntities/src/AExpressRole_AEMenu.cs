/*
 * Links one AExpressMenu to one AExpressRole as a row in its own table on the WorkFlowPackage
 * connection, and carries no attributes of its own. Both ends are declared as parents and are
 * reached through typed accessors keyed by the Association constants. The null-tracking helper is
 * built in the constructor, after attribute registration.
 */
using System;
using System.Xml.XPath;
using Garvidor.Common.BaseContracts;
using Garvidor.Common.BaseEntities;
namespace Garvidor.Enterprise.Entities
{
    [Serializable]
    [PersistenceInfo(Column = "OBID", Table = "AEROME", ConnectionName = "WorkFlowPackage")]
    [Association("AExpressMenu", "AExpressMenu", 1, AggregationType.Parent, true)]
    [Association("AExpressRole", "AExpressRole", 1, AggregationType.Parent, true)]
    public class AExpressRole_AEMenu : DocumentEntity
    {
        private AExpressRole_AEMenuIsNull m_IsNull;

        public AExpressRole_AEMenuIsNull IsNull
        {
            get
            {
                return m_IsNull;
            }
        }

        /// <summary>
        /// Registers no attributes, so the helper receives a collection with nothing added here.
        /// </summary>
        private void InitialiseAttributes()
        {
        }

        public AExpressRole_AEMenu()
            : base()
        {
            InitialiseAttributes();
            m_IsNull = new AExpressRole_AEMenuIsNull(base.Attributes);
        }

        #region Association Accessors
        public AExpressMenu AExpressMenu
        {
            get { return (AExpressMenu)Associated[Association.AExpressMenu].AsObject; }
            // Writes go through the association's list view with Replace, while reads use the
            // single-object view of the same association.
            set { Associated[Association.AExpressMenu].AsList.Replace(value); }
        }

        public AExpressRole AExpressRole
        {
            get { return (AExpressRole)Associated[Association.AExpressRole].AsObject; }
            set { Associated[Association.AExpressRole].AsList.Replace(value); }
        }

        #endregion
        public static class Association
        {
            public const string AExpressMenu = "AExpressMenu";
            public const string AExpressRole = "AExpressRole";
        }
    }
}
