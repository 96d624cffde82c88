/*
 * After a successful upload, looks up the new snapshot by its id and, when that snapshot is
 * flagged as parked, calls the parked-assessment update with that id and zero; a failed upload
 * leaves everything untouched.
 */
using Garvidor.Common.BaseEntities;
using Garvidor.Enterprise.Architectural;
using Garvidor.Enterprise.Common;
using Garvidor.Enterprise.Database;
using Garvidor.Enterprise.Entities;
using System;

namespace Garvidor.Enterprise.Business.AssessmentStorageCommon.Save
{
	public class InpartCalcSaveAssessment : SaveNewVersionBase
	{
		public override void AfterUploadAssessment(ReturnCode srrRetVal, Guid newSnapshotId, Guid assessmentid, AEPersistence aePersist)
		{
			if (srrRetVal == ReturnCode.Success)
			{
				this.UpdateParked(newSnapshotId, aePersist);
			}
		}

		private void UpdateParked(Guid newSnapshotId, AEPersistence aePersist)
		{
			EntityList<AssessmentSnapshot> aSnapSh = (EntityList<AssessmentSnapshot>)aePersist.Search("VID=:obid", string.Empty, typeof(AssessmentSnapshot), new string[]
			{
				"obid"
			}, new object[]
			{
				newSnapshotId.ToByteArray()
			}, 0);
			// Only the first matching snapshot is inspected; an empty result skips the update.
			if (aSnapSh.Count > 0)
			{
				AssessmentSnapshot assessmentSnapshot = aSnapSh[0];
				if (assessmentSnapshot.Parked)
				{
					DocumentCommands.UpdateParkedAssessment(newSnapshotId, 0, aePersist);
				}
			}
		}
	}
}
