using System;

namespace Garvidor.Common
{
	/// <summary>
	/// Tells whether the code runs inside a unit test run: true when a unit test framework's
	/// assembly (xunit, NUnit, MSTest) is loaded in the current application domain. Callers
	/// then use their "UnitTest_" settings.
	/// </summary>
	public static class UnitTestDetector
	{
		private static bool? m_InUnitTest;

		public static bool InUnitTest
		{
			get
			{
				if (m_InUnitTest == null)
				{
					bool found = false;
					foreach (System.Reflection.Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
					{
						string name = assembly.GetName().Name.ToLowerInvariant();
						if (name.StartsWith("xunit") || name.StartsWith("nunit.framework") || name.StartsWith("microsoft.visualstudio.qualitytools.unittestframework") || name.StartsWith("microsoft.visualstudio.testplatform.testframework"))
							found = true;
					}
					m_InUnitTest = found;
				}
				return m_InUnitTest.Value;
			}
		}
	}
}
