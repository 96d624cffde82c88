/*
 * Read-only snapshot of a work item's progress: a status, display text, an optional error, and a
 * Total/Completed pair that yields a percentage. Processors never edit a state; they assign a new
 * one to the work item.
 */
using System;
using FentaRel.Common;

namespace FentaRel.Model
{
	[Serializable]
	public class ProcessState : ICloneable
	{
        #region Constructor

        public ProcessState()
        {
        }

		public ProcessState(int total, int completed, JobStatuses jobStatus, string details)
		{
			ErrorDetails = string.Empty;
			JobStatus = jobStatus;
			Details = details;
			Completed = completed;
			Total = total;
		}

		public ProcessState(int total, int completed, JobStatuses jobStatus, string details, Exception ex, string errorDetails)
			: this(total, completed, jobStatus, details)
		{
			Exception = ex;
			ErrorDetails = errorDetails;
		}

        #endregion

		public JobStatuses JobStatus { get; private set; }

		public string Details { get; private set; }

		public string ErrorDetails { get; private set; }

		public int Total { get; private set; }

		public int Completed { get; private set; }

		public Exception Exception { get; private set; }

		/// <summary>
		/// Returns the rounded share of Completed in Total, or zero when either is zero, so a Total
		/// of 0 never divides. Total 3 with Completed 2 gives 66.67, returned as 67.
		/// </summary>
		public int PctCompleted
		{
			get
			{
				if (Total == 0 || Completed == 0) return 0;
				double pctCompleted = ((double)Completed / Total) * 100;
				return (int) Math.Round(pctCompleted, 0);
			}
		}

		#region ICloneable Members

		/// <summary>
		/// The processors call this to read the Details of the state that was current when a
		/// failure happened.
		/// </summary>
		public object Clone()
		{
			return Utils.CloneObject(this);
		}

		#endregion
	}
}
