/*
 * Moves an application's preference settings, its name and two display switches, between a stored
 * AppPreferences record and a serializable object. The copying constructor reads the record and
 * skips any field the record marks null. CopyBack writes all three values, plus the OBID, back
 * onto a record.
 */
using System;
using Garvidor.Common.BaseEntities;
using Garvidor.Common.Services.Authentication;
using Garvidor.Common.BaseEntities.Actions;

namespace Garvidor.Common.Services.Authentication.Entities
{
    [Serializable()]
    public class AppPreferencesDataObject
    {

        #region Data Object Persistent Entity OID
        /// <summary>
        /// OID of the mapped PersistentEntity
        /// </summary>
        private Guid m_OBID = Guid.Empty;

        /// <summary>
        /// OID of the mapped PersistentEntityt
        /// </summary>
        public Guid OBID
        {
            get { return m_OBID; }
            set { m_OBID = value; }
        }
        #endregion

        #region ' Data Object Constructor,  Copy from up/Copy back to down '
        /// <summary>
        /// A switch marked null on the record stays false here, so the object cannot tell null from
        /// false. For example, a record with ShowLaunchMenu null yields ShowLaunchMenu false.
        /// </summary>
        public AppPreferencesDataObject(AppPreferences copyFrom)
        {
            m_OBID = copyFrom.OBID;
            if (!copyFrom.IsNull.ApplicationName) { m_ApplicationName = copyFrom.ApplicationName; };
            if (!copyFrom.IsNull.ShowFullScreen) { m_ShowFullScreen = copyFrom.ShowFullScreen; };
            if (!copyFrom.IsNull.ShowLaunchMenu) { m_ShowLaunchMenu = copyFrom.ShowLaunchMenu; };
        }
        public AppPreferencesDataObject() { }
        /// <summary>
        /// Writes every field unconditionally, so a value skipped as null on the way in is written
        /// back as null or false rather than left alone.
        /// </summary>
        public void CopyBack(AppPreferences copyTo)
        {
			copyTo.OID.OBID = m_OBID;

			copyTo.ApplicationName = m_ApplicationName;
			copyTo.ShowFullScreen = m_ShowFullScreen;
			copyTo.ShowLaunchMenu = m_ShowLaunchMenu;
        }
        #endregion

        #region ' Data Properties '
        private string m_ApplicationName;
        public string ApplicationName
        {
            get {return m_ApplicationName;}
            set {m_ApplicationName=value;}
        }

        private bool m_ShowFullScreen;
        public bool ShowFullScreen
        {
            get {return m_ShowFullScreen;}
            set {m_ShowFullScreen=value;}
        }

        private bool m_ShowLaunchMenu;
        public bool ShowLaunchMenu
        {
            get {return m_ShowLaunchMenu;}
            set {m_ShowLaunchMenu=value;}
        }

        #endregion
    } // AppPreferencesDataObject
} // Garvidor.Common.Services.Authentication.Entities
