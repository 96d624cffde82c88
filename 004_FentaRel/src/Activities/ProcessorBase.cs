/*
 * Base for worker processes that report progress via WorkItemProgressChanged and learn of
 * cancellation through Handle, which raises CancellationPending.
 */
using System;
using FentaRel.Common.EventPublishing;
using FentaRel.EventManagement;

namespace FentaRel.Activities
{
	public abstract class ProcessorBase : IListener<CancellationProcessPerformed>
	{
		public abstract void ExecuteProcess(object arguments);

		public event EventHandler<WorkItemProgressChangedEventArgs> WorkItemProgressChanged;

		protected void OnWorkItemProgressChanged(WorkItemProgressChangedEventArgs e)
		{
			// The local copy keeps a concurrent unsubscribe from nulling the delegate between the
			// check and the invocation.
			var handler = WorkItemProgressChanged;

			if (handler != null) handler(this, e);
		}
		protected bool CancellationPending { get; set; }

		public void Handle(CancellationProcessPerformed subject)
		{
			CancellationPending = true;
		}
	}
}
