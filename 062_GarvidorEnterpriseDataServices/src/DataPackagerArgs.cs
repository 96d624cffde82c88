/*
 * Event data pairing the value a packager hands its subscribers, a document or the compressed
 * bytes, with the persistence object used for that call.
 */
using System;
using Garvidor.Common.Persistence;

namespace Garvidor.Enterprise.DataServices
{
	public class DataPackagerArgs<T> : EventArgs
	{
		private readonly T m_t;
		private readonly OraclePersistence m_persistence;

		public DataPackagerArgs(T state, OraclePersistence persistence)
		{
			m_t = state;
			m_persistence = persistence;
		}

		public T State
		{
			get
			{
				return m_t;
			}
		}

		public OraclePersistence Persistence
		{
			get
			{
				return m_persistence;
			}
		}
	}
}
