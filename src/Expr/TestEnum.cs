/*
 * Page reachable without login that exposes an enum type, one enum value, the plain integer 0, and
 * a Hashtable keyed by enum values.
 */
using Galbenia.Ajax;
using Galbenia.Web.Script;
using Galbenia.Test;

namespace Galbenia.UITests.Expr
{
	[NoNeedLogin()]
	public class TestEnum : Page
	{
		public enum MyEnum
		{
			Value1,
			Value2
		}

		public override void Initialize()
		{
			base.Initialize();
			Context["MyEnum"] = typeof(MyEnum);
			Context["enumValue1"] = MyEnum.Value1;
			// Zero is the underlying value of Value1, so the page can compare it with enumValue1.
			Context["enumValue2"] = 0;

			System.Collections.Hashtable data = new System.Collections.Hashtable();
			data[MyEnum.Value1] = true;
			data[MyEnum.Value2] = false;
			Context["data"] = data;
		}
	}
}
