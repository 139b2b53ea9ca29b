/*
 * Page that builds a menu tree in code and stores its root under "menus". There are two top-level
 * menus; the first holds two items, and its first item holds two subitems.
 */
using Galbenia.Web.Script;

namespace Galbenia.UITests.Menu
{
	/// <summary>
	/// 动态菜单
	/// </summary>
	public class TestDynamicMenu : Page
	{
		public override void Initialize()
		{
			base.Initialize();

			RootMenuNode root = new RootMenuNode();

			MenuNode menu1 = new MenuNode("菜单1");
			root.AddChild(menu1);

			MenuNode item1 = new MenuNode("菜单项1");
			menu1.AddChild(item1);

			MenuNode item2 = new MenuNode("菜单项2");
			menu1.AddChild(item2);

			// The subitems take a numeric argument, 111 or 112, and the handler name
			// doMenuItemClick.
			MenuNode subItem1 = new MenuNode("子项1", 111, "doMenuItemClick");
			item1.AddChild(subItem1);

			// This overload also takes an image path before the number.
			MenuNode subItem2 = new MenuNode("子项2", "images/copy.gif", 112, "doMenuItemClick");
			item1.AddChild(subItem2);

			MenuNode menu2 = new MenuNode("菜单2");
			root.AddChild(menu2);

			Context["menus"] = root;
		}
	}
}
