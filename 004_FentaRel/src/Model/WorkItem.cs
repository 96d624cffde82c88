/*
 * FileToDownloadInfo extended with runtime progress data. The constructor sets a None state with
 * zero totals, so CurrentState is not null before processing. Its own properties carry no
 * DataMember attribute, so DataContractSerializer leaves them out.
 */
using System.Runtime.Serialization;
using FentaRel.DataContracts;

namespace FentaRel.Model
{
	[DataContract]
	public class WorkItem : FileToDownloadInfo
    {
        #region Constructor

        public WorkItem()
        {
            CurrentState = new ProcessState(0, 0, JobStatuses.None, string.Empty);
        }
        #endregion

        public ProcessState CurrentState { get; set; }

		public long DownloadedBytes { get; set; }

        public long TransferSpeed { get; set; }

        public long TransferDuration { get; set; }

    }
}
