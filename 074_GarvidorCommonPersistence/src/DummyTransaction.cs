namespace Garvidor.Common.Persistence
{
	/// <summary>
	/// Required for fake transactions that are maintained within a BaseDBPersistenceTransaction
	/// </summary>
	public class DummyTransaction : Garvidor.Common.BaseEntities.IPersistenceTransaction
	{
		public DummyTransaction()
		{
		}

		#region IPersistenceTransaction Members

		public void Commit()
		{
		}

		public void Rollback()
		{
		}

		public bool IsRealTransaction()
		{
			return false;
		}
		#endregion

	}

}
