/*
 * Builds the 128-character X1 billing line: the seven-character base prefix, then customer number,
 * assessment number and model code, each cut or space-padded to 6, 10 and 6 characters, with the
 * assessment type fixed at '9' between two blank runs.
 */
using System.Text;

namespace Garvidor.Enterprise.Business.TTSEngine.XRecords
{
	/// <summary>
	/// X1 billing record.
	/// </summary>
	public class X1_Record : XRecord
	{
		const char TTSASSESSMENT_TYPE = '9';
		const string X1RECORD_ID = "X1";

		string customerNumber;
		string assessmentNumber;
		string modelName;
		char assessmentType;

		public X1_Record(string customerNumber, string assessmentNumber, string modelCode)
		{

			if (customerNumber == null || assessmentNumber == null || modelCode == null)
				throw new TTSEngineException("Invalid Null argument in X1_Record");

			recordID = X1RECORD_ID;
			this.customerNumber = customerNumber;
			this.assessmentNumber = assessmentNumber;
			this.modelName = modelCode;
			this.assessmentType = TTSASSESSMENT_TYPE;
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder(base.ToString());

			// Over-long values are cut in place, so the fields keep the shortened text after the
			// first call. For example, a 12-character assessment number keeps its first 10.
			if (customerNumber.Length > 6)
				customerNumber = customerNumber.Substring(0,6);

			if (assessmentNumber.Length > 10)
				assessmentNumber = assessmentNumber.Substring(0,10);
			
			if(modelName.Length > 6)
				modelName = modelName.Substring(0,6);
			
			sb.Append(customerNumber.PadRight(6, ' '));
			sb.Append(assessmentNumber.PadRight(10, ' '));
			sb.Append(modelName.PadRight(6, ' '));
			sb.Append("".PadRight(66, ' ')); // blank
			sb.Append(assessmentType);
			sb.Append("".PadRight(32, ' ')); // blank

			return sb.ToString().PadRight(128, ' ').Substring(0, 128);
		}
	}
}
