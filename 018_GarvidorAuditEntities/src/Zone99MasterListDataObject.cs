/*
 * Carries a Zone99MasterList entry with the same shape as Zone99CustomListDataObject: description,
 * name, repair method and limit type beside the OBID. The constructor reads non-null entity values
 * into private fields, the properties allow edits on the copy, and CopyBack pushes every field
 * back onto a Zone99MasterList.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;
 

namespace Garvidor.AuditEntities
{
    #region Enums
    #endregion

    /// <summary>
    /// Definition for the Zone99MasterListDataObject. Note that this class is
    /// marked as Serializable so that it can be moving across the wire by the
    /// transactional communication framework.
    /// </summary>
    [Serializable]
    public class Zone99MasterListDataObject
    {
        #region Member Variables
        private System.Guid m_OBID = System.Guid.Empty;
        /// <summary>
        /// Null when the entity holds no description.
        /// </summary>
        private string m_Description;
        private string m_Name;
        /// <summary>
        /// Uses RepairMethodEnum from Garvidor.Enterprise.Entities; left at its zero value when the
        /// entity's RepairMethod is null.
        /// </summary>
        private RepairMethodEnum m_RepairMethod;
        /// <summary>
        /// An unset value is 0, which is Monetary in Zone99LimitTypeEnum; no separate uninitialised
        /// member tells a missing limit type apart from Monetary.
        /// </summary>
        private Zone99LimitTypeEnum m_LimitType;
        #endregion

		#region Public Properties
		/// <summary>
		/// Access to Unique ID
		/// </summary>
		public System.Guid OBID
		{
			get
			{
				return m_OBID;
			}

			set
			{
				m_OBID = value;
			}
		}
		#endregion

      
        #region Constructors

        /// <summary>
        /// Initialise a new instance of an Zone99MasterListDataObject class from
        /// an Zone99MasterList object.
        /// </summary>
        /// <param name="copyFrom">Zone99MasterList object to copy from.</param>
        public Zone99MasterListDataObject( Zone99MasterList copyFrom )
        {
            // The identifier is copied with no IsNull guard; the other four values depend on
            // theirs.
            m_OBID = copyFrom.OBID;
						if ( !copyFrom.IsNull.Description)
								m_Description = copyFrom.Description;
																if ( !copyFrom.IsNull.Name)
								m_Name = copyFrom.Name;
																if ( !copyFrom.IsNull.RepairMethod)
								m_RepairMethod = copyFrom.RepairMethod;
																if ( !copyFrom.IsNull.LimitType)
								m_LimitType = copyFrom.LimitType;
        }

        /// <summary>
        /// Required no-arg constructor
        /// </summary>
        public Zone99MasterListDataObject() : base()
        {

        }

        #endregion

        #region CopyBack

        /// <summary>
        /// Copies the values back to the actual entity.
        /// </summary>
        /// <param name="copyTo">Zone99MasterList to copy to.</param>
        public void CopyBack( Zone99MasterList copyTo )
        {
					// Every value goes back unguarded, so for example a null LimitType copied in
					// returns as Monetary.
					copyTo.OID.OBID = m_OBID;
							copyTo.Description = m_Description;
								copyTo.Name = m_Name;
								copyTo.RepairMethod = m_RepairMethod;
								copyTo.LimitType = m_LimitType;
        }

        #endregion

								public string Description
						{
						get
						{
							return m_Description;
						}

						set
						{
							m_Description = value;
							
						}

						}
							/// <summary>
							/// No check for null or empty names; the value reaches the entity as
							/// set.
							/// </summary>
							public string Name
						{
						get
						{
							return m_Name;
						}

						set
						{
							m_Name = value;
							
						}

						}
							public RepairMethodEnum RepairMethod
						{
						get
						{
							return m_RepairMethod;
						}

						set
						{
							m_RepairMethod = value;
							
						}

						}
							public Zone99LimitTypeEnum LimitType
						{
						get
						{
							return m_LimitType;
						}

						set
						{
							m_LimitType = value;
							
						}

						}
				}
} 
