/*
 * Builds the 128-character XG billing line of type O2, which holds a version ID and two image
 * counts. The constructor refuses counts above 99, because each count is written as two digits.
 */
using System;
using System.Text;

namespace Garvidor.Enterprise.Business.TTSEngine.XRecords
{
	/// <summary>
	/// XG O2 billing record.
	/// </summary>
	public class XGO2_Record : XRecord
	{
		private const string XGA4RECORD_ID = "XG";
		private const string XGO2RECORD_TYPE = "O2";

		private string recordType;
		private string versionID;
		private int imagesAvailable;
		private int imagesSent;

		public XGO2_Record(string versionID, int imagesAvailable, int imagesSent)
		{
			recordID = XGA4RECORD_ID;
			recordType = XGO2RECORD_TYPE;
			this.versionID = versionID;
			this.imagesAvailable = imagesAvailable;
			this.imagesSent = imagesSent;

			if (imagesAvailable > 99 || imagesSent > 99)
				throw new TTSEngineException("Invalid number of images in XGO2 Billing record");

			if (this.versionID == null) this.versionID ="";
		}

		public override string ToString()
		{
			if (versionID.Length > 6)
				versionID = versionID.Substring(0, 6);

			StringBuilder sb = new StringBuilder(base.ToString());
			sb.Append(recordType.PadRight(2, ' '));
			sb.Append("".PadRight(6, ' '));
			sb.Append(versionID.PadRight(6, ' '));
			sb.Append("".PadRight(12, ' '));
			// Counts are zero-padded to two digits, so 7 becomes "07" and 42 stays "42". The
			// prefix, type, blanks and six-character version fill the other 124 characters.
			sb.Append(imagesAvailable.ToString().Trim().PadLeft(2, '0'));
			sb.Append(imagesSent.ToString().Trim().PadLeft(2, '0'));
			sb.Append("".PadRight(91, ' '));

			return sb.ToString().PadRight(128, ' ').Substring(0, 128);
		}
	}
}
