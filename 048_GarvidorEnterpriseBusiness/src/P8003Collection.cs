using System.Collections;

namespace Garvidor.Enterprise.Business
{
	/// <summary>
	/// Collection of Pxx03 records for the off-site supplier
	/// </summary>
	public class P8003Collection:CollectionBase	 
	{
		public P8003Collection()
		{
			// Empty
        }

        public override string ToString()
        {
            System.Text.StringBuilder output = new System.Text.StringBuilder();
            foreach (P8003Record record in this)
                output.Append(record.ToString() + "\r\n");

            return output.ToString();
        }

        //Indexer to get item within Doc collection at position index
		public P8003Record this[int index]
		{
            get { return (P8003Record)List[index]; }
            set { List[index] = value; }
		}

		// Add an item to the collection
		public int Add(P8003Record record)
		{
			return List.Add(record);
		}

		// Remove an item from the Doc collection
		public void Remove(P8003Record record)
		{
			List.Remove(record);
		}

		// Locate in the collection
		public P8003Record Find(P8003Record record)
		{
            foreach (P8003Record aRecord in List)
			{
				if (record.ToString() == aRecord.ToString())
					return aRecord;
			}
			return null;
		}

	}
}
