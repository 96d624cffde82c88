/*
 * Holds the ordered column definitions of one filter, identified by FilterId. The columns are
 * serialised to XML as "column" items. MoveColumn reorders them and raises FilterChanged, which
 * UserPreferences subscribes to so it can report the change.
 */
namespace Garvidor.Enterprise.Common.ReportClass.Utils
{
	/// <summary>
	/// Summary description for UserFilter.
	/// </summary>
	public class UserFilter
	{
		public delegate void FilterChangedHandler(UserFilter filter);
		public event FilterChangedHandler FilterChanged = null;

		private string m_filterId = string.Empty;
		private System.Collections.ArrayList m_columns = new System.Collections.ArrayList();

		public UserFilter()
		{}

		/// <summary>
		/// Appends the column without raising FilterChanged. Duplicate names are not rejected.
		/// </summary>
		public void AddColumnDefinition(ColumnDefinition columnDefinition)
		{
			m_columns.Add(columnDefinition);
		}

		/// <summary>
		/// Returns the first column whose name matches exactly, or null if none does.
		/// </summary>
		public ColumnDefinition GetColumn(string name)
		{
			ColumnDefinition columnDefinition = null;
			
			foreach(ColumnDefinition definition in Columns)
			{
				if(definition.ColumnName == name)
				{
					columnDefinition = definition;
					break;
				}
			}

			return columnDefinition;
		}

		/// <summary>
		/// The moved column lands just before the destination column. With columns A,B,C,D, moving
		/// A onto C gives B,A,C,D, and moving D onto B gives A,D,B,C. An unknown destination sends
		/// the column to the end. An unknown source changes nothing and raises no event.
		/// </summary>
		public void MoveColumn(string columnName, string destColumnName)
		{
			ColumnDefinition columnDef = null;
			int originalIndex = 0;
			int destIndex = 0;

			foreach(ColumnDefinition definition in Columns)
			{
				if(definition.ColumnName == columnName)
				{
					columnDef = definition;
					break;
				}
				originalIndex++;
			}

			foreach(ColumnDefinition definition in Columns)
			{
				if(definition.ColumnName == destColumnName)
				{
					break;
				}
				destIndex++;
			}

			// Removing an earlier column shifts the destination one place left, so the insert
			// index is reduced to match.
			if(originalIndex < destIndex) destIndex--;

			if(columnDef != null)
			{
				m_columns.Remove(columnDef);
				m_columns.Insert(destIndex, columnDef);
				if(FilterChanged != null) FilterChanged(this);
			}
		}

		[System.Xml.Serialization.XmlArrayItem("column", typeof(ColumnDefinition))]
		public ColumnDefinition[] Columns
		{
			get 
			{ 
				// Returns a new array, so editing it does not change the filter.
				return m_columns.ToArray(typeof(ColumnDefinition)) as ColumnDefinition[]; 
			}
			set 
			{
				// Assigning adds the given columns after any already present, instead of replacing
				// them.
				m_columns.AddRange(value);
			}
		}

		public string FilterId
		{
			get
			{
				return m_filterId;
			}
			set
			{
				m_filterId = value;
			}
		}
	}
}
