using System;
namespace com.alvovio.scanengine.api
{
	/// <summary>Exception resulted during scanning a file.</summary>
	
	public class ScanException:System.Exception
	{
		internal ScanException():base() 
		{
		}
		
		/// <summary>Constructs ScanException with specified message.</summary>
		internal ScanException(System.String message):base(message)
		{
		}
		
		/// <summary>Constructs ScanException with specified message and the 
		/// exception that caused this exception.</summary> 
		internal ScanException(System.String message, System.Exception inner):base(message, inner)
		{
		}
	}
}
