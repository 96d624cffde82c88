/*
 * Supplies the seven-character prefix the billing records begin with: a two-character ID set by
 * the derived constructor, four spaces, and an indicator of '1' for start, '2' by default or '3'
 * for end.
 */
namespace Garvidor.Enterprise.Business.TTSEngine.XRecords
{
	/// <summary>
	/// Base class for all XRecords
	/// </summary>
	public class XRecord
	{
		protected string recordID;
		protected char recordIndicator = '2';

		protected XRecord()
		{
		}

		public void SetStartRecord()
		{
			recordIndicator = '1';
		}

		public void SetEndRecord()
		{
			recordIndicator = '3';
		}

		public override string ToString()
		{
			if (recordID.Length > 2)
				recordID = recordID.Substring(0,2);

			return string.Format("{0}    {1}", recordID.PadRight(2, ' '), recordIndicator);
		}
	}
}
