/*
 * Carries a Zone99CustomList entry, with name, description, repair method and limit type, across
 * the wire. The constructor copies each value only when the entity's IsNull flag for it is clear,
 * the properties expose the fields without checks, and CopyBack writes all four values and the
 * OBID onto a target Zone99CustomList.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Entities;

namespace Garvidor.AuditEntities
{
    #region Enums
    #endregion

    /// <summary>
    /// Definition for the Zone99CustomListDataObject. Note that this class is
    /// marked as Serializable so that it can be moving across the wire by the
    /// transactional communication framework.
    /// </summary>
    [Serializable]
    public class Zone99CustomListDataObject
    {
        #region Member Variables
        private System.Guid m_OBID = System.Guid.Empty;
        /// <summary>
        /// Null when the entity has no description.
        /// </summary>
        private string m_Description;
        private string m_Name;
        /// <summary>
        /// RepairMethodEnum comes from Garvidor.Enterprise.Entities; a null on the entity leaves
        /// this at the enum's zero value.
        /// </summary>
        private RepairMethodEnum m_RepairMethod;
        /// <summary>
        /// Zero here is Zone99LimitTypeEnum.Monetary, not an Uninitialised member, so a null
        /// LimitType on the entity comes across as Monetary and CopyBack writes Monetary back.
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
        /// Initialise a new instance of an Zone99CustomListDataObject class from
        /// an Zone99CustomList object.
        /// </summary>
        /// <param name="copyFrom">Zone99CustomList object to copy from.</param>
        public Zone99CustomListDataObject( Zone99CustomList copyFrom )
        {
            // OBID is read unconditionally; the four guarded copies follow.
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
        public Zone99CustomListDataObject() : base()
        {

        }

        #endregion

        #region CopyBack

        /// <summary>
        /// Copies the values back to the actual entity.
        /// </summary>
        /// <param name="copyTo">Zone99CustomList to copy to.</param>
        public void CopyBack( Zone99CustomList copyTo )
        {
					// Assigns every field, so a null Name or Description on the source becomes
					// null on the target.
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
							/// <summary>
							/// The setter accepts any Zone99LimitTypeEnum value, including Both,
							/// with no check against RepairMethod.
							/// </summary>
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
