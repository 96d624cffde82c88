/*
 * Stores per-user interface settings: two docking positions, two folder locations and the user's
 * filters. Every real change raises the parameterless UserPreferencesChanged event, which User
 * passes on. Filters are kept in an ArrayList for XML and in a Hashtable keyed by FilterId. The
 * Hashtable is rebuilt from the list while it is empty, which covers lists filled by
 * deserialisation. Changes made to a filter come back through userFilter_FilterChanged and
 * ForceChange.
 */
using System;
using System.Collections;
using System.Windows.Forms;


namespace Garvidor.Enterprise.Common.ReportClass.Utils
{
	/// <summary>
	/// Summary description for UserPreferences.
	/// </summary>
	public class UserPreferences
	{
		public delegate void UserPreferencesChangedHandler();
		public event UserPreferencesChangedHandler UserPreferencesChanged = null;

        private System.Windows.Forms.DockStyle m_mainNavigationDocking = System.Windows.Forms.DockStyle.Left;
        private System.Windows.Forms.DockStyle m_jobLogNavigationDocking = System.Windows.Forms.DockStyle.Left;
		
		private Hashtable m_filterLookup = new Hashtable();
		private ArrayList m_filterList = new ArrayList();
		private string m_ImportExportLocation = "";
		private string m_ImagesLocation = "";

		public UserPreferences()
		{
		}

		/// <summary>
		/// Raises the event without checking for a change, for updates that do not go through a
		/// setter.
		/// </summary>
		public void ForceChange()
		{
			if(UserPreferencesChanged != null) UserPreferencesChanged();
		}

		public UserFilter GetUserFilter(string filterId)
		{
			UserFilter filter = null;
			// Goes through FilterLookup so that a list filled by deserialisation is indexed before
			// the lookup.
			if(FilterLookup.Contains(filterId)) filter = (UserFilter) FilterLookup[filterId];
			return filter;
		}


		public string ImagesLocation
		{
			get
			{
				return m_ImagesLocation;
			}
			set
			{
				// Raises the event only when the value actually changes.
				if(m_ImagesLocation != value)
				{
					m_ImagesLocation = value;
					ForceChange();
				}
			}
		}

		public string ImportExportLocation
		{
			get
			{
				return m_ImportExportLocation;
			}
			set
			{
				if(value != m_ImportExportLocation)
				{
					m_ImportExportLocation = value;
					ForceChange();
				}
			}
		}

		public System.Windows.Forms.DockStyle MainNavigationDocking
		{
			get
			{
				return m_mainNavigationDocking;
			}
			set
			{
                if (m_mainNavigationDocking != value)
				{
                    m_mainNavigationDocking = value;

                    if (UserPreferencesChanged != null)
                        UserPreferencesChanged();
                }
			}
        }

        public System.Windows.Forms.DockStyle JobLogNavigationDocking
        {
            get
            {
                return m_jobLogNavigationDocking;
            }
            set
            {
                if (m_jobLogNavigationDocking != value)
                {
                    m_jobLogNavigationDocking = value;

                    if (UserPreferencesChanged != null)
                        UserPreferencesChanged();
                }
            }
        }

		/// <summary>
		/// The setter replaces the list but not the lookup. The lookup is rebuilt from the list
		/// only while it holds no entries.
		/// </summary>
		[System.Xml.Serialization.XmlArrayItem("userFilter", typeof(UserFilter))]
		public ArrayList UserFilters
		{
			get
			{
				return m_filterList;
			}
			set
			{
				m_filterList = value;
			}
		}


		public void AddUserFilter(UserFilter userFilter)
		{
			// Going through FilterLookup first indexes any filters already in the list before the
			// new one is added. A filter whose FilterId is already present is ignored and raises
			// no event.
			if(!FilterLookup.Contains(userFilter.FilterId))
			{
				m_filterList.Add(userFilter);
				m_filterLookup.Add(userFilter.FilterId, userFilter);
				userFilter.FilterChanged += new UserFilter.FilterChangedHandler(userFilter_FilterChanged);
				if(UserPreferencesChanged != null) UserPreferencesChanged();
			}
		}

		/// <summary>
		/// Hashtable.Add throws ArgumentException if two filters in the list share a FilterId.
		/// </summary>
		private Hashtable FilterLookup
		{
			get
			{
				if(m_filterLookup.Count == 0 && m_filterList != null)
				{
					foreach(UserFilter filter in m_filterList)
					{
						m_filterLookup.Add(filter.FilterId, filter);
						filter.FilterChanged += new UserFilter.FilterChangedHandler(userFilter_FilterChanged);
					}
				}

				return m_filterLookup;
			}
		}

		private void userFilter_FilterChanged(UserFilter filter)
		{
			ForceChange();
		}
	}
}
