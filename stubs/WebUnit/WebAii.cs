// Stand-in for WebAii (ArtOfTest.WebAii.*): the types and members that the UI fixtures in src/ use.
// Members that need a browser throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using ArtOfTest.WebAii.ObjectModel;
using ArtOfTest.WebAii.Timing;

namespace ArtOfTest.WebAii
{
	internal static class NoBrowser
	{
		public static NotSupportedException Error([CallerMemberName] string member = "")
		{
			return new NotSupportedException(
				member + " needs a browser driven by WebAii, which is not available here.");
		}
	}
}

namespace ArtOfTest.WebAii.Core
{
	public class Manager
	{
		/// <summary>
		/// ActiveBrowser throws here, while in WebAii it returns the browser that the Manager is
		/// currently driving.
		/// </summary>
		public Browser ActiveBrowser => throw NoBrowser.Error();
	}

	public class Browser
	{
		public void RefreshDomTree() => throw NoBrowser.Error();
	}

	public class Find
	{
		public Element ByContent(string content) => throw NoBrowser.Error();

		public Element ByContent(string content, FindContentType contentType) => throw NoBrowser.Error();
	}

	public class Actions
	{
		public void Click(Element element) => throw NoBrowser.Error();
	}
}

namespace ArtOfTest.WebAii.ObjectModel
{
	public enum FindContentType
	{
		InnerText,
	}

	public enum InputElementType
	{
		Hidden,
		Password,
	}

	public class Element
	{
		public string TagName => throw NoBrowser.Error();

		public string InnerText => throw NoBrowser.Error();

		public string InnerMarkup => throw NoBrowser.Error();

		public string Content => throw NoBrowser.Error();

		public InputElementType InputElementType => throw NoBrowser.Error();

		public Element Parent => throw NoBrowser.Error();

		public IList<Element> ChildNodes => throw NoBrowser.Error();

		public Wait Wait => throw NoBrowser.Error();

		public string GetAttributeValueOrEmpty(string name) => throw NoBrowser.Error();

		public void SetValue<T>(string name, T value) => throw NoBrowser.Error();

		public Rectangle GetRectangle() => throw NoBrowser.Error();

		public void Refresh() => throw NoBrowser.Error();
	}
}

namespace ArtOfTest.WebAii.Timing
{
	/// <summary>
	/// Waits for conditions on an element (<see cref="Element.Wait"/>).
	/// </summary>
	public class Wait
	{
		/// <summary>
		/// These waits throw at once here, while in WebAii they block until the element's
		/// attributes or the condition match or the timeout runs out.
		/// </summary>
		public void ForAttributes(params string[] attributeNameValuePairs) => throw NoBrowser.Error();

		public void ForAttributes(int timeout, params string[] attributeNameValuePairs) => throw NoBrowser.Error();

		public void ForCondition(Func<Element, object, bool> condition, bool invertCondition, object custom, int timeout)
			=> throw NoBrowser.Error();
	}
}

namespace ArtOfTest.WebAii.Win32
{
	public class Desktop
	{
		public Mouse Mouse => throw NoBrowser.Error();

		public KeyBoard KeyBoard => throw NoBrowser.Error();
	}

	public class Mouse
	{
		public void HoverOver(Rectangle rectangle) => throw NoBrowser.Error();
	}

	public class KeyBoard
	{
		public void KeyDown(Keys key) => throw NoBrowser.Error();

		public void KeyUp(Keys key) => throw NoBrowser.Error();
	}
}

namespace ArtOfTest.WebAii.Controls.HtmlControls
{
	// Imported by some files in src/, none of which uses a type from it.
	internal abstract class HtmlControl
	{
	}
}

namespace ArtOfTest.WebAii.WebControls.GalbeniaWeb.Controls
{
	// Imported by some files in src/, none of which uses a type from it.
	internal abstract class GalbeniaControl
	{
	}
}
