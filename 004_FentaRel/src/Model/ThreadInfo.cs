/*
 * Argument bundle a processor receives as object: the item to work on, the handle it signals when
 * done, and its thread's UI culture.
 */
using System.Globalization;
using System.Threading;

namespace FentaRel.Model
{
	public class ThreadInfo
	{
		public WorkItem WorkItem { get; set; }

		public ManualResetEvent WaitHandle { get; set; }

		public CultureInfo UICulture { get; set; }
	}
}
