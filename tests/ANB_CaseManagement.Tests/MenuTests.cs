/*
 * Drives the plug-in's menu classes only through Ii2MenuItemCollection and Ii2MenuItem. BuildMenu
 * makes one top item whose submenu holds a disabled "Open" item, a SeparatorMenuItem, and a
 * MenuItem built as a separator. It hands "Open" back through out, so a case can change state on
 * the plug-in side and then read it through the interfaces. The cases cover text, state and
 * separator reads, Execute raising MenuItemClicked with the item's id, and index bounds on Item
 * and Remove.
 */
using System;
using i2.Notebook;
using Xunit;

namespace ANB_CaseManagement.Tests
{
	/// <summary>
	/// The menu classes as the host sees them: through Ii2MenuItemCollection and Ii2MenuItem only.
	/// </summary>
	public class MenuTests
	{
		private static MenuItemCollection BuildMenu(out MenuItem subItem)
		{
			MenuItemCollection subMenu = new MenuItemCollection();
			// The false argument leaves "Open" disabled, which the host reads back as Enabled
			// false.
			subItem = new MenuItem("Open", false, "cmdOpen");
			subMenu.Add(subItem);
			subMenu.Add(new SeparatorMenuItem());
			// This constructor builds a separator with no text. The host reads its MenuText as
			// String.Empty.
			subMenu.Add(new MenuItem(true, "cmdSep"));
			MenuItemCollection menu = new MenuItemCollection();
			menu.Add(new MenuItem("Top", "cmdTop", subMenu));
			return menu;
		}

		[Fact]
		public void HostReadsTextSubMenuSeparatorsAndStates()
		{
			MenuItem subItem;
			Ii2MenuItemCollection menu = BuildMenu(out subItem);

			Assert.Equal(1, menu.Count);
			Ii2MenuItem top = menu.Item(0);
			Assert.Equal("Top", top.MenuText);
			Assert.True(top.Enabled);
			Assert.False(top.Separator);

			Ii2MenuItemCollection sub = top.SubMenu;
			Assert.Equal(3, sub.Count);
			Assert.Equal("Open", sub.Item(0).MenuText);
			Assert.False(sub.Item(0).Enabled);
			Assert.Null(sub.Item(0).SubMenu);
			Assert.True(sub.Item(1).Separator);
			Assert.True(sub.Item(2).Separator);
			Assert.Equal(String.Empty, sub.Item(2).MenuText);

			// A state changed by the plug-in later is what the host reads next.
			subItem.Enabled = true;
			subItem.Checked = true;
			// The host reads the item's current state, not a copy taken when the menu was built.
			Assert.True(sub.Item(0).Enabled);
			Assert.True(sub.Item(0).Checked);
		}

		[Fact]
		public void ExecuteRaisesMenuItemClickedWithTheItemsId()
		{
			MenuItem subItem;
			Ii2MenuItemCollection menu = BuildMenu(out subItem);
			string sClicked = null;
			subItem.MenuItemClicked += delegate (object sender, MenuItemClickEventArgs args) { sClicked = args.MenuId; };

			menu.Item(0).SubMenu.Item(0).Execute();
			Assert.Equal("cmdOpen", sClicked);

			// A separator's Execute does nothing, and an item without an id cannot raise a click.
			menu.Item(0).SubMenu.Item(1).Execute();
			// The id is empty. A handler is attached so that Execute goes as far as raising the
			// click, and ArgumentNullException is expected at that point.
			Ii2MenuItem noId = new MenuItem("Bad", "");
			((MenuItem)noId).MenuItemClicked += delegate { };
			Assert.Throws<ArgumentNullException>(() => noId.Execute());
		}

		[Fact]
		public void RemoveTakesAnItemOutAndRejectsAnIndexOutOfRange()
		{
			MenuItem subItem;
			// The submenu is reached the same way the host reaches it, through the interface.
			Ii2MenuItemCollection sub = ((Ii2MenuItemCollection)BuildMenu(out subItem)).Item(0).SubMenu;

			sub.Remove(0);
			Assert.Equal(2, sub.Count);
			Assert.True(sub.Item(0).Separator);
			// After the removal Count is 2, so index 2 is one past the end.
			Assert.Throws<ArgumentOutOfRangeException>(() => sub.Remove(2));
			Assert.Throws<ArgumentOutOfRangeException>(() => sub.Item(5));
		}
	}
}
