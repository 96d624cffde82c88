/*
 * Builds the 128-character XG billing line of type A4, which carries two net-copy codes and an
 * originator and creator code. The constructor turns null net copies into empty text but rejects a
 * null originator or creator. ToString cuts each value to 8 characters before padding.
 */
using System.Text;

namespace Garvidor.Enterprise.Business.TTSEngine.XRecords
{
	/// <summary>
	/// XG A4 billing record.
	/// </summary>
	public class XGA4_Record : XRecord
	{
		private const string XGA4RECORD_ID = "XG";
		private const string XGA4RECORD_TYPE = "A4";

		private string recordType;
		private	string netCopy1;
		private string netCopy2;
		private string originator;
		private string creator;

		public XGA4_Record(string netCopy1, string netCopy2, string originator, string creator)
		{
			recordID = XGA4RECORD_ID;
			recordType = XGA4RECORD_TYPE;
			this.netCopy1 = netCopy1;
			this.netCopy2 = netCopy2;
			this.originator = originator;
			this.creator = creator;

			if (this.netCopy1 == null)
				this.netCopy1 = "";
			if (this.netCopy2 == null)
				this.netCopy2 = "";

			if (this.originator == null || this.creator == null)
				throw new TTSEngineException("Invalid NULL originator or creator in XGA4 billing record");
		}

		public override string ToString()
		{
			if (netCopy1.Length > 8)
				netCopy1 = netCopy1.Substring(0, 8);
			if (netCopy2.Length > 8)
				netCopy2 = netCopy2.Substring(0, 8);
			if (originator.Length > 8)
				originator = originator.Substring(0, 8);
			if (creator.Length > 8)
				creator = creator.Substring(0, 8);

			StringBuilder sb = new StringBuilder(base.ToString());
			sb.Append(recordType);
			sb.Append(netCopy1.PadRight(8, ' '));
			sb.Append(netCopy2.PadRight(8, ' '));
			// The widths sum to 128: the 7-character prefix, 2 for the type, 8 and 8 for the net
			// copies, 77 blanks, 8 and 8 for originator and creator, then 10 blanks.
			sb.Append("".PadRight(77, ' '));
			sb.Append(originator.PadRight(8, ' '));
			sb.Append(creator.PadRight(8, ' '));
			sb.Append("".PadRight(10, ' '));

			return sb.ToString().PadRight(128, ' ').Substring(0, 128);
		}
	}
}
