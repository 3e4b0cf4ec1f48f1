// Plain stand-in for the charting host's own assemblies (they cannot be had here): only the
// menu interfaces the plug-in implements, the host's Form base class, and the namespaces that the
// plug-in's files import. It does no work of its own.
using System;

namespace i2.Notebook
{
	/// <summary>
	/// Where the host puts an added menu item. The plug-in adds its items through its own method,
	/// so no position is used.
	/// </summary>
	public enum MenuPosition
	{
	}

	/// <summary>
	/// A menu item as the host sees it.
	/// </summary>
	public interface Ii2MenuItem
	{
		stdole.IPicture CheckedPicture { get; }
		string MenuText { get; }
		void Execute();
		void ShowHelp();
		stdole.IPicture Picture { get; }
		Ii2MenuItemCollection SubMenu { get; }
		string Description { get; }
		bool Enabled { get; }
		stdole.IPicture DisabledPicture { get; }
		bool Checked { get; }
		bool Separator { get; }
	}

	/// <summary>
	/// A list of menu items as the host sees it.
	/// </summary>
	public interface Ii2MenuItemCollection
	{
		Ii2MenuItem Item(int Index);
		int Count { get; }
		void Remove(int Index);
		void Add(Ii2MenuItem Item, MenuPosition Position);
	}
}

// Namespaces the plug-in imports; each holds one empty marker so that it exists.
namespace i2.Notebook.ChartBase { internal static class NamespaceMarker { } }
namespace i2.Notebook.CaseBase { internal static class NamespaceMarker { } }
namespace i2.Notebook.Data { internal static class NamespaceMarker { } }
namespace i2.Notebook.Internal { internal static class NamespaceMarker { } }
namespace i2.Notebook.Internal.RepositorySupport { internal static class NamespaceMarker { } }
namespace i2.Notebook.Repository { internal static class NamespaceMarker { } }
namespace i2.Notebook.Web { internal static class NamespaceMarker { } }
namespace i2.Notebook.Web.Server { internal static class NamespaceMarker { } }
namespace i2.Notebook.Web.Server.Configuration { internal static class NamespaceMarker { } }
namespace Interop.i2NotebookData { internal static class NamespaceMarker { } }

namespace i2.Windows.Forms
{
	/// <summary>
	/// The host's base class for its dialogs: a plain Windows Forms form here.
	/// </summary>
	public class Form : System.Windows.Forms.Form
	{
	}
}
