/*
 * Event data for the end of an activity, carrying the message it finished with.
 */
using System;

namespace FentaRel.EventManagement
{
	public class ProcessCompletedEventArgs : EventArgs
	{
		public ProcessCompletedEventArgs(string resultMessage)
		{
			ResultMessage = resultMessage;
		}

		public string ResultMessage { get; private set; }
	}
}
