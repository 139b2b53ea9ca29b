/*
 * Sets the characters that edit controls filter out, then supplies data whose two read-only text
 * values are themselves filtered characters (# and $).
 */
using Galbenia.Web.Script;
using Galbenia.Ajax;

namespace Galbenia.UITests.Edits
{
	public class TestChange : Page
	{
		public override void Initialize()
		{
			base.Initialize();

			Settings.EditFilterChars = @"'""\~#$%^&*<>/?|+`×[]§";

			IHashObject data = new HashObject();
			data["ReadOnlyText1"] = "#";
			data["ReadOnlyText2"] = "$";
			Context["data"] = data;
		}
	}
}
