namespace Garvidor.Common.Persistence
{
	/// <summary>
	/// This class is used to provide Autonomous transactions. It allows a transaction to be
	/// started (independently of any other transaction that may or may not be running at that
	/// time). It is intended that Autonomous transactions be independent of any other application
	/// transactions (or lack of). The aim is to provide isolated transactions for preventing 
	/// number allocation problems (such as Internal Reference Numbers) and other unique keys.
	/// 
	/// This class does NOT implement IPersistenceTransaction so cannot be used by the BaseDBPersistence
	/// Enlist mechanism (since it is intended to be completely seperate and avoid interference).
	/// </summary>
	public class BaseDBPersistenceTransaction    
	{
		protected Garvidor.Common.BaseEntities.IPersistenceTransaction m_SQLTransaction = null;
		public bool CommitFlag = false;


		public BaseDBPersistenceTransaction()
		{
		}

		public BaseDBPersistenceTransaction(Garvidor.Common.BaseEntities.IPersistenceTransaction trans)
		{
			m_SQLTransaction = trans;
		}

		public void Commit()
		{
			if(m_SQLTransaction !=null)
				m_SQLTransaction.Commit();
			this.CommitFlag = true;
		}

		public void Abort()
		{
			if(m_SQLTransaction !=null)
				m_SQLTransaction.Rollback();
		}

		public Garvidor.Common.BaseEntities.IPersistenceTransaction Transaction
		{
			get
			{
				return m_SQLTransaction;
			}
		}

	}
}
