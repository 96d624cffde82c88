using System;

namespace Garvidor.Enterprise.Business
{
	[Serializable]
	public class AssessmentDifferenceInfo
	{
		public bool IsSnapshotIdValid = true;
		public bool HasParkedVersions = false;
		public string ReassignedTo = null;
		public bool UpdatedVersionAvailable = false;
		public MailSummary[] UnreadMailHeaders = null;

		public override bool Equals(object obj)
		{
			bool result = false;
			AssessmentDifferenceInfo item = obj as AssessmentDifferenceInfo;

			if (item != null)
			{
				result = true;

				if (this.HasParkedVersions != item.HasParkedVersions)
					result = false;				
				else if (this.ReassignedTo != item.ReassignedTo)
					result = false;
				else if (this.UpdatedVersionAvailable != item.UpdatedVersionAvailable)
					result = false;
				else if (this.UnreadMailHeaders == null && item.UnreadMailHeaders != null)
					result = false;
				else if (this.UnreadMailHeaders != null && item.UnreadMailHeaders == null)
					result = false;									
				else if (this.UnreadMailHeaders != null && item.UnreadMailHeaders != null 
					&& this.UnreadMailHeaders.Length != item.UnreadMailHeaders.Length)
					result = false;				
			}
			return result;
		}

		public override int GetHashCode()
		{
			return HasParkedVersions.GetHashCode();
		}

		public bool HasChanges
		{
			get
			{
				return HasParkedVersions 
					  || UpdatedVersionAvailable 
					  || ReassignedTo != null 
					  || (UnreadMailHeaders != null && UnreadMailHeaders.Length != 0);
			}
		}
	}
}
