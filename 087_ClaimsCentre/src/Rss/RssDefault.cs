/*
 * Provides default values for RSS fields, and Check overloads that replace a null string, a null
 * Uri or an int below -1 with those defaults.
 */
using System;

namespace Rss 
{
	public class RssDefault
	{
		public const string		String				= "";
		public const int		Int					= -1;
		public static	readonly DateTime	DateTime				= System.DateTime.MinValue;
		public static	readonly Uri		Uri					= new Uri("gopher://rss-net.sf.net");

		public static string Check(string input) { return input==null ? String : input; }
		/// <summary>
		/// For example, -5 becomes -1, while 0 stays 0.
		/// </summary>
		public static int Check(int input) { return input<Int ? Int : input; }
		public static Uri Check(Uri input) { return input==null ? Uri : input; }
	}
}
