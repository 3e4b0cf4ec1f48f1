using System;
using System.Runtime.InteropServices;
using i2.Notebook;
using i2.Notebook.ChartBase;
using i2.Notebook.CaseBase;
using Interop.i2NotebookData;

namespace ANB_CaseManagement
{
	#region Menu Item Classes
	/// <summary>
	/// A menu item for plug-in menus.
	/// </summary>
	[ComVisible(false), ClassInterface(ClassInterfaceType.None)]
	internal class MenuItem : Ii2MenuItem
	{
		#region Variables
		/// <summary>
		///  Whether the menu item is checked or not.
		/// </summary>
		private bool m_checked;
		/// <summary>
		///  Whether the menu item is enabled or not.
		/// </summary>
		private bool m_enabled;
		/// <summary>
		/// Determine whether the menu option is a '-' or a 'label' or an 'option'
		/// </summary>
		private bool m_seperator;
		/// <summary>
		/// The menu label.
		/// </summary>
		private string m_menuName;
		/// <summary>
		/// The menu reference Id
		/// </summary>
		private string m_menuItemId;
		/// <summary>
		/// The menu items sub menu.
		/// </summary>
		private MenuItemCollection m_menuItemCollection;

		#endregion

		#region Events
		/// <summary>
		/// Menu Item Click delegate/eventhandler.
		/// </summary>
		public delegate void MenuItemClickedEventHandler(object sender, MenuItemClickEventArgs args);
		/// <summary>
		/// Even raised when a user selects this menu.
		/// </summary>
		public event MenuItemClickedEventHandler MenuItemClicked;
		#endregion

		#region Methods

		/// <summary>
		/// Event raiser. This method riases the MenuItemClick event.
		/// </summary>
		protected virtual void OnMenuItemClicked()
		{
			//Don't raise the event if their are no subscribers
			if (MenuItemClicked != null)
			{
				MenuItemClickEventArgs mice = new MenuItemClickEventArgs(m_menuItemId);

				//Raise the event.
				MenuItemClicked(this, mice);
			}

		}
		#endregion

		#region Constructors
		/// <summary>
		/// Initial Constructor used when this menu needs a sub menu.
		/// </summary>
		/// <param name="menuName">The menu label.</param>
		/// <param name="menuId">The menu reference id.</param>
		/// <param name="subItems">The menu items sub menu.</param>
		public MenuItem(string menuName, string menuId, MenuItemCollection subItems)
			: this(menuName, true, false, false, menuId, subItems)
		{
		}

		/// <summary>
		/// Constructor used when a label item is required.
		/// </summary>
		/// <param name="menuName">The menu label</param>
		/// <param name="menuId"></param>
		public MenuItem(string menuName, string menuId)
			: this(menuName, true, false, false, menuId, null)
		{
		}

		/// <summary>
		/// Constructor that create a menu separtor (- dash line).
		/// </summary>
		/// <param name="seperator">Whether this is a seperator or not.</param>
		/// <param name="menuId"></param>
		public MenuItem(bool seperator, string menuId)
			: this(string.Empty, true, seperator, false, menuId, null)
		{
		}

		/// <summary>
		/// Constructor that is used for a Case Context Menu.  Case Context Menu items does not have an Sub Menus entry.
		/// </summary>
		/// <param name="menuName">The menu label</param>
		/// <param name="enabled">Whether the menu label is enabled.</param>
		/// <param name="menuId"></param>
		public MenuItem(string menuName, bool enabled, string menuId)
			: this(menuName, enabled, false, false, menuId, null)
		{
		}

		/// <summary>
		/// Constructor reserved for this class' usage.
		/// </summary>
		/// <param name="menuName">The menu label.</param>
		/// <param name="enabled">Whether the menu item is enabled or not.</param>
		/// <param name="seperator">Whether this is a seperator or not.</param>
		/// <param name="menuChecked">Wheter this menu is check or not.</param>
		/// <param name="menuId"></param>
		/// <param name="subItems">The label's sub items</param>
		public MenuItem(string menuName, bool enabled, bool seperator, bool menuChecked, string menuId, MenuItemCollection subItems)
		{
			m_menuName = menuName;
			m_enabled = enabled;
			m_seperator = seperator;
			m_checked = menuChecked;
			m_menuItemId = menuId;
			// subItems may be null. SubMenu and MenuItems then return null.
			m_menuItemCollection = subItems;
		}
		#endregion

		#region Ii2MenuItem Members
		/// <summary>
		///Is this menu enabled or not.
		/// </summary>
		internal bool Enabled
		{
			get
			{
				return m_enabled;
			}
			set
			{
				m_enabled = value;
			}
		}

		/// <summary>
		/// Is this menu a seperator or not. 
		/// </summary>
		internal bool Separator
		{
			get
			{
				return m_seperator;
			}
		}

		/// <summary>
		/// Whether the menu is checked or not
		/// </summary>
		internal bool Checked
		{
			get
			{
				return m_checked;
			}
			set
			{
				m_checked = value;
			}
		}

		/// <summary>
		/// This menu's picture, not implemented.
		/// </summary>
		stdole.IPicture Ii2MenuItem.CheckedPicture
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Get the menu's label.
		/// </summary>
		string Ii2MenuItem.MenuText
		{
			get
			{
				return this.MenuName;
			}
		}

		/// <summary>
		/// Execute this menu item.
		/// </summary>
		void Ii2MenuItem.Execute()
		{
			this.OnMenuItemClicked();
		}

		/// <summary>
		/// Menu help execution, not implemented.
		/// </summary>
		void Ii2MenuItem.ShowHelp()
		{
		}

		/// <summary>
		/// Picture property, not implemented.
		/// </summary>
		stdole.IPicture Ii2MenuItem.Picture
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Return this menu item's collection.
		/// </summary>
		Ii2MenuItemCollection Ii2MenuItem.SubMenu
		{
			get
			{
				// The host sees the same collection the plug-in holds, so changes made later
				// through MenuItems are visible to it.
				return m_menuItemCollection;
			}
		}

		/// <summary>
		/// Menu item description, not implemented.
		/// </summary>
		string Ii2MenuItem.Description
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Whether the menu is enabled or not.
		/// </summary>
		bool Ii2MenuItem.Enabled
		{
			get
			{
				return this.Enabled;
			}
		}

		/// <summary>
		/// Menu item picture when disabled, not implented.
		/// </summary>
		stdole.IPicture Ii2MenuItem.DisabledPicture
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Menu checked or not.
		/// </summary>
		bool Ii2MenuItem.Checked
		{
			get
			{
				return m_checked;
			}
		}

		/// <summary>
		/// Menu is a seperator or not.
		/// </summary>
		bool Ii2MenuItem.Separator
		{
			get
			{
				return this.Separator;
			}
		}

		#endregion

		/// <summary>
		/// Internal name property normally used for adding a menu to it's collection.
		/// </summary>
		internal string MenuName
		{
			get
			{
				return m_menuName;
			}
			set
			{
				m_menuName = value;
			}
		}

		/// <summary>
		/// Internal menu collection property.
		/// </summary>
		internal MenuItemCollection MenuItems
		{
			get
			{
				return m_menuItemCollection;
			}
		}

	}// end class MenuItem

	/// <summary>
	///  Simple class holding a menu command id.
	/// </summary>
	internal class MenuItemClickEventArgs : EventArgs
	{
		/// <summary>
		/// The menu selected's command id.
		/// </summary>
		string m_menuItemId = string.Empty;

		/// <summary>
		/// Simple constructor that stores the command id.
		/// </summary>
		/// <param name="menuId">The menu's command id.</param>
		internal MenuItemClickEventArgs(string menuId)
			: base()
		{
			// An empty id is rejected the same as null.
			if (menuId == null || menuId == string.Empty)
			{
				throw new ArgumentNullException("menuId");
			}

			m_menuItemId = menuId;
		}

		/// <summary>
		/// Returns the command id.
		/// </summary>
		internal string MenuId
		{
			get
			{
				return m_menuItemId;
			}
		}

	} // end class MenuItemClickEventArgs

	/// <summary>
	///    Collection of menu items.
	/// </summary>
	[ComVisible(false), ClassInterface(ClassInterfaceType.None)]
	public class MenuItemCollection : Ii2MenuItemCollection
	{
		/// <summary>
		/// Internal storage object used to hold the menu items.
		/// </summary>
		private System.Collections.ArrayList m_menuItems = new System.Collections.ArrayList();

		public MenuItemCollection()
			: base()
		{
		}

		/// <summary>
		///  Collection indexer ie. MenuItemCollection[x] usage. 
		/// </summary>
		internal MenuItem this[int Index]
		{
			get
			{
				// The cast requires a MenuItem. A SeparatorMenuItem stored through Add makes this
				// indexer throw InvalidCastException, while the interface Item does not.
				return (MenuItem)m_menuItems[Index];
			}
		}

		/// <summary>
		/// Return the number of menu items in this collection.
		/// </summary>
		internal int Count
		{
			get
			{
				return m_menuItems.Count;
			}
		}

		/// <summary>
		/// Return a menu item at the given index.
		/// </summary>
		/// <param name="Index">Index of item to return.</param>
		/// <returns>Ii2MenuItem</returns>
		Ii2MenuItem Ii2MenuItemCollection.Item(int Index)
		{
			return (Ii2MenuItem)m_menuItems[Index];
		}

		/// <summary>
		/// Return the count of menu items in this collection.
		/// </summary>
		int Ii2MenuItemCollection.Count
		{
			get
			{
				return m_menuItems.Count;
			}
		}

		/// <summary>
		/// Remove the menu item at the given index
		/// </summary>
		/// <param name="Index">Index of item to be removed.</param>
		void Ii2MenuItemCollection.Remove(int Index)
		{
			// ArrayList.RemoveAt throws ArgumentOutOfRangeException for an index outside
			// 0..Count-1.
			m_menuItems.RemoveAt(Index);
		}

		/// <summary>
		/// Add a menu item to this collection.
		/// </summary>
		/// <param name="Item">Menu Item to be added.</param>
		/// <param name="Position">Position of the menu (not supported).</param>
		void Ii2MenuItemCollection.Add(Ii2MenuItem Item, MenuPosition Position)
		{
			//No implementation, use new Add method below.
		}

		/// <summary>
		/// Method that should always be used to add menu items to the collection.
		/// </summary>
		/// <param name="menuItem"></param>
		internal void Add(Ii2MenuItem menuItem)
		{
			// Accepts any Ii2MenuItem, including SeparatorMenuItem.
			m_menuItems.Add(menuItem);
		}

	}// end class MenuItemCollection 
	#endregion

	/// <summary>
	/// A separator menu item.
	/// </summary>
	[ComVisible(false), ClassInterface(ClassInterfaceType.None)]
	internal class SeparatorMenuItem : Ii2MenuItem
	{
		#region Ii2MenuItem Members

		public bool Checked
		{
			get { return false; }
		}

		public stdole.IPicture CheckedPicture
		{
			get { return null; }
		}

		public string Description
		{
			get { return String.Empty; }
		}

		public stdole.IPicture DisabledPicture
		{
			get { return null; }
		}

		public bool Enabled
		{
			get { return true; }
		}

		public void Execute()
		{
			return;
		}

		public string MenuText
		{
			get { return String.Empty; }
		}

		public stdole.IPicture Picture
		{
			get { return null; }
		}

		public bool Separator
		{
			get { return true; }
		}

		public void ShowHelp()
		{
			return;
		}

		public Ii2MenuItemCollection SubMenu
		{
			get { return null; }
		}

		#endregion
	}

}
