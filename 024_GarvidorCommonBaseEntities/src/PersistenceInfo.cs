using System;

namespace Garvidor.Common.BaseEntities
{
	/// <summary>
	///		Representation of Entity to Storage mapping information.
	/// </summary>
	/// <remarks>
	///		This attribute type is used to decorate Entity classes so that
	///		we can dynamically determine how to store/retrieve an instance
	///		of that Entity type.
	/// </remarks>
	[Serializable]
	[AttributeUsage(AttributeTargets.Class, AllowMultiple=false, Inherited=false)]
	public class PersistenceInfo : Attribute
	{
		#region Data Members

		private string m_PrimaryKeyName = null;
		private string m_TableAliasName = null;
		private string m_PackageName = null;

		#endregion
		
		#region Constructor

		public PersistenceInfo()
		{
		}
        
		public PersistenceInfo(string PrimaryKeyName)
		{
			m_PrimaryKeyName = PrimaryKeyName;
		}

		public PersistenceInfo(string PrimaryKeyName, string TableAliasName)
			: this(PrimaryKeyName)
		{
			m_TableAliasName = TableAliasName;
		}

		public PersistenceInfo(string PrimaryKeyName, string TableAliasName, string PackageName)
			: this(PrimaryKeyName, TableAliasName)
		{
			m_PackageName = PackageName;
		}
		#endregion 
		
		#region Properties

		public string PrimaryKeyName
		{
			get
			{
				return m_PrimaryKeyName;
			}
			
			set 
			{
				m_PrimaryKeyName = value;
			}
		}

		public string TableAliasName
		{
			get { return m_TableAliasName; }
		}

		public string PackageName
		{
			get { return m_PackageName; }
		}

		// The named forms some entities give the same three settings.
		public string Keycode { get { return m_PrimaryKeyName; } set { m_PrimaryKeyName = value; } }
		public string TableName { get { return m_TableAliasName; } set { m_TableAliasName = value; } }
		public string GroupName { get { return m_PackageName; } set { m_PackageName = value; } }
		public string Column { get { return m_PrimaryKeyName; } set { m_PrimaryKeyName = value; } }
		public string Table { get { return m_TableAliasName; } set { m_TableAliasName = value; } }
		public string ConnectionName { get { return m_PackageName; } set { m_PackageName = value; } }

		#endregion 
		
	}

}
