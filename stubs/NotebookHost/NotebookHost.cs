// Plain stand-in for the charting host program. It creates the plug-in, hands it the current chart
// file (the optional first argument), builds its menu bar from the plug-in's menu through
// Ii2MenuItemCollection and Ii2MenuItem only, and calls Execute() on the item clicked. It does
// nothing else: there is no chart.
using System;
using System.IO;
using System.Windows.Forms;
using i2.Notebook;
using ANB_CaseManagement;

namespace NotebookHost
{
	public class HostForm : Form
	{
		private ANB_CaseManagementMain m_plugin;

		public HostForm(string sChartFile)
		{
			Text = "Chart host" + (sChartFile.Length > 0 ? " - " + Path.GetFileName(sChartFile) : "");
			ClientSize = new System.Drawing.Size(640, 400);

			m_plugin = new ANB_CaseManagementMain();
			m_plugin.CurrentChartFile = sChartFile;

			MenuStrip menuBar = new MenuStrip();
			AddItems(menuBar.Items, m_plugin.MenuItems);
			MainMenuStrip = menuBar;
			Controls.Add(menuBar);
		}

		/// <summary>
		/// One menu entry per plug-in item; a sub menu is read again each time it opens, so the
		/// enabled and checked states are current.
		/// </summary>
		private static void AddItems(ToolStripItemCollection target, Ii2MenuItemCollection items)
		{
			target.Clear();
			for (int i = 0; i < items.Count; i++)
			{
				Ii2MenuItem item = items.Item(i);
				if (item.Separator)
				{
					target.Add(new ToolStripSeparator());
					continue;
				}

				ToolStripMenuItem entry = new ToolStripMenuItem(item.MenuText);
				entry.Enabled = item.Enabled;
				entry.Checked = item.Checked;
				Ii2MenuItemCollection subMenu = item.SubMenu;
				if (subMenu != null)
				{
					AddItems(entry.DropDownItems, subMenu);
					entry.DropDownOpening += delegate { AddItems(entry.DropDownItems, subMenu); };
				}
				else
				{
					entry.Click += delegate { item.Execute(); };
				}
				target.Add(entry);
			}
		}

		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.Run(new HostForm(args.Length > 0 ? args[0] : ""));
		}
	}
}
