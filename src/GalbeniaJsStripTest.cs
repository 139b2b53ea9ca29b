/*
 * JsUnit fixture whose test file is galbeniaTestStrip.html in jsTests, two directories above the
 * calling assembly's folder.
 */
using System;
using System.IO;
using System.Reflection;
using Galbenia.WebUnit;
using NUnit.Framework;

namespace Galbenia.UITests
{
	[TestFixture]
	public class GalbeniaJsStripTest : JsUnitTest
	{
		protected override string GetFilename()
		{
			// CodeBase is a URI, so it is converted to a local path before its directory is taken.
			string dir = Path.GetDirectoryName(new Uri(Assembly.GetCallingAssembly().CodeBase).LocalPath);
			string filename = Path.GetFullPath(Path.Combine(dir, "../../jsTests/galbeniaTestStrip.html"));
			return filename;
		}
	}
}
