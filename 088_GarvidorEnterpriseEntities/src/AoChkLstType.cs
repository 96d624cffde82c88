namespace Garvidor.Enterprise.Entities
{
    using System;
    using Garvidor.Common.BaseEntities;

    /// <summary>
    /// <remarks>Checklist Types</remarks>
    /// </summary>
    [Serializable]
    [PersistenceInfo("OBID", "AOSCHT", "AOSalvage_NET")]
    [AssociationAttribute("AoChkLstType", "AoChecklist", 0, AggregationType.Composition, false)]
    public class AoChkLstType : DocumentEntity
    {
        /// <summary>
        /// Keeps track of the set values on the <see cref="AoChkLstTypeIsNull"/> class.
        /// </summary>
        private AoChkLstTypeIsNull m_IsNull;

        /// <summary>
        /// Gets the <see cref="AoChkLstTypeIsNull"/> object associated with the current <see cref="AoChkLstType"/> instance.
        /// </summary>
        /// <value>Object containing the set values.</value>
        public AoChkLstTypeIsNull IsNull
        {
            get { return m_IsNull; }
        }

        /// <summary>
        /// Initializes the specific attributes of this entity.
        /// </summary>
        private void InitialiseAttributes()
        {
            AddAttributeInfo(Attribute.Code, 5, typeof(string));
            AddAttributeInfo(Attribute.Description, 80, typeof(string));
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public AoChkLstType()
            : base()
        {
            InitialiseAttributes();
            m_IsNull = new AoChkLstTypeIsNull(base.Attributes);
        }

        #region Public Properties

        /// <summary>
        /// Type code
        /// </summary>
        public string Code
        {
            get { return base.Attributes[Attribute.Code].Value as string; }
            set { base.Attributes[Attribute.Code].Value = value; }
        }

        /// <summary>
        /// Type description
        /// </summary>
        public string Description
        {
            get { return base.Attributes[Attribute.Description].Value as string; }
            set { base.Attributes[Attribute.Description].Value = value; }
        }
        #endregion

        #region Attribute Constants
        /// <summary>
        /// Constant class containing the entity's attribute names.
        /// </summary>
        public static class Attribute
        {
            public const string Code = "Code";
            public const string Description = "Description";
        }
        #endregion
    }
}
