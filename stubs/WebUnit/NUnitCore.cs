// Stand-in for NUnit.Core (NUnit 2): the one member that the UI fixtures in src/ use.
using System;

namespace NUnit.Core
{
	public static class TestContext
	{
		/// <summary>
		/// The current directory of the running test.
		/// </summary>
		public static string CurrentDirectory => Environment.CurrentDirectory;
	}
}
