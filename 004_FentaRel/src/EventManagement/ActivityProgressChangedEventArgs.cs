/*
 * Progress event data for a whole activity, adding the activity that raised it to the standard
 * percentage and user state.
 */
using System.ComponentModel;
using FentaRel.Activities;

namespace FentaRel.EventManagement
{
	public class ActivityProgressChangedEventArgs : ProgressChangedEventArgs
	{
		public ActivityProgressChangedEventArgs(ActivityBase activity, int progressPercentage, object userState) : base(progressPercentage, userState)
		{
			Activity = activity;
		}

		public ActivityBase Activity { get; private set; }
	}
}
