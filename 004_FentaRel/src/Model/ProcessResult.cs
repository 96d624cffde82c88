/*
 * Outcome of an activity run as a success flag with details. Empty is a shared instance that
 * counts as success with nothing done.
 */
namespace FentaRel.Model
{
	public class ProcessResult
	{
		public static readonly ProcessResult Empty = new ProcessResult(true, "Nothing to do");

		public ProcessResult(bool success, string details)
		{
			Details = details;
			Success = success;
		}

		public bool Success { get; private set; }

		public string Details { get; private set; }
	}
}
