/*
 * Defines the group-membership document entity. Its constructor runs attribute setup and then
 * wraps the resulting attribute table in a null-check helper. Its single association property
 * reads and replaces the linked AppGroup through Associated, keyed by a constant shared by the
 * getter and setter.
 */
using System;

using Garvidor.Common.BaseEntities;
using Garvidor.Common.BaseContracts;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable]
    [PersistenceInfo("OBID", "GRPUSR")]
    [Association("UserGroupMembership", "UserDefinition", 1, AggregationType.Aggregation, false)]
    [Association("AppGroup", "AppGroup", 1, AggregationType.Composite, true)]
    public class UserGroupMembership : DocumentEntity
    {
        #region Contruction & Member Variables

        #region IsNull helpers

        private UserGroupMembershipIsNull m_IsNull;

        public UserGroupMembershipIsNull IsNull
        {
            get { return m_IsNull; }
        }
        #endregion

        #endregion

        #region Initialisation
        private void InitialiseAttributes()
        {
        }

        public UserGroupMembership() : base()
        {
            InitialiseAttributes();

            // Built after InitialiseAttributes, so the helper receives the attribute table as it
            // stands once setup has run.
            m_IsNull = new UserGroupMembershipIsNull(Attributes);
         }

		#endregion

        #region Properties
        
        #region Associations

        /// <summary>
        /// Type: AppGroup
        /// Aggregation Type: Composite
        /// Expected Type: N/A
        /// </summary>
        public AppGroup AppGroup
        {
            // Cast from AsObject: a stored object of another type throws InvalidCastException,
            // while a null comes back as null.
            get { return (AppGroup) Associated[Association.AppGroup].AsObject; }
            set { Associated[Association.AppGroup].AsList.Replace(value); }
        }

        #endregion

        #region Attributes

        #endregion

        #endregion

        #region Enumerations
        public static class Association
        {
            public const string AppGroup = "AppGroup";
        }
        #endregion
    }
}
