/*
 * Translates the plug-in's user-interface text through a lookup table loaded from tab-separated
 * .trn files. The file paths are built from registry folders and the current UI culture's LCID.
 * Initialize empties the two parallel lists and reads the document title token straight from the
 * files. LoadTranslationData then fills the lists, trying the full-LCID file first and the
 * language-neutral file when that yields nothing. TranslateString looks up one string,
 * TranslateForm passes a form's controls, column headers and tool-strip items through it, and
 * UpdateForCultureChange reapplies designer resources to a control tree.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Threading;
using System.ComponentModel;
using System.Globalization;
using Microsoft.Win32;

namespace ANB_CaseManagement
{
	public static class Localizer
	{
		// ********** Private variables
		private static List<String> strNativeList = new List<string>();
		/// <summary>
		/// Parallel to strNativeList, so entry i here translates entry i there, which
		/// TranslateString relies on. LoadTranslationFile keeps the two lengths equal because any
		/// line it accepts contains a tab and so splits into at least two parts.
		/// </summary>
		private static List<String> strTranslatedList = new List<string>();
		/// <summary>
		/// Set only by LoadTitleTokenFromOS and read through GetTitleToken, so it stays empty until
		/// Initialize has run.
		/// </summary>
		private static String strTitleToken = "";


		// ********** Methods
		public static void Initialize()
		{
			// Clear and re-create the string list
			if (strNativeList != null)
			{
				strNativeList.Clear();
				strNativeList = null;
			}
			// Recreating the lists drops every earlier entry; LoadTranslationFile on its own only
			// appends.
			strNativeList = new List<String>();

			// Clear and re-create the string list
			if (strTranslatedList != null)
			{
				strTranslatedList.Clear();
				strTranslatedList = null;
			}
			strTranslatedList = new List<String>();

			// Initial ID token
			strTitleToken = "";
			// The title token is read from the translation files directly, not from the lists, so
			// it does not need LoadTranslationData to have run.
			LoadTitleTokenFromOS();
		}

		public static void UpdateForCultureChange(Control control)
		{
			// One resource manager, built for the top-level control's type, is passed down the
			// whole tree, and nested controls are looked up by their names in it.
			ComponentResourceManager resources = new ComponentResourceManager(control.GetType());
			try
			{
				ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput,
					"Current Culture: " + Thread.CurrentThread.CurrentCulture.Name + Environment.NewLine +
					"Current UI Culture: " + Thread.CurrentThread.CurrentUICulture.Name + Environment.NewLine);
				control.SuspendLayout();

				// Children get their resources before the control's own "$this" entry, all inside
				// one SuspendLayout/ResumeLayout pair so layout runs once at the end.
				foreach (Control c in control.Controls)
				{
					UpdateForCultureChange(c, resources);
				}

				resources.ApplyResources(control, "$this");

				control.ResumeLayout(false);
				control.PerformLayout();
			}
			catch (Exception ex)
			{
				// Failures are only logged, and resources applied before the exception stay in
				// place.
				ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "  Exception: " + ex.Message);
			}
		}

		private static void UpdateForCultureChange(Control control, ComponentResourceManager resources)
		{
			try
			{
				ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteVerboseDebugOutput,
					"Control: " + control.Name);

				// If this call throws, the catch below also skips this control's children, but the
				// caller's loop still goes on to the siblings.
				resources.ApplyResources(control, control.Name);
				foreach (Control c in control.Controls)
				{
					UpdateForCultureChange(c, resources);
				}
			}
			catch (Exception ex)
			{
				ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "  Exception: " + ex.Message);
			}
		}

		public static String TranslateString(String sInputString)
		{
			// Linear search where the first match wins, so with duplicate native strings the
			// earliest loaded translation is used. A string with no entry, or any string before
			// loading, is returned unchanged.
			for (int i = 0; i < strNativeList.Count; i++)
			{
				if (sInputString == strNativeList[i])
				{
					return strTranslatedList[i];
				}
			}

			return sInputString;
		}

		public static String GetTranslationFilename(String LCID)
		{
			Object oDevFolder = GetRegistryValueANB("ICM_DevFolder");
			Object oBaseFolder = GetRegistryValuei2Shared("Base Folder");
			String sDevFolder = "";
			String sBaseFolder = "";

			if (oDevFolder != null)
			{
				sDevFolder = oDevFolder.ToString();
			}

			if (oBaseFolder != null)
			{
				sBaseFolder = oBaseFolder.ToString();
			}

			String sLanguageFile;
			// The developer folder from the Notebook registry key is used only when the file
			// exists there; for LCID "0409" the file name is "Trans\Case Management plugin
			// U0409.trn".
			if (sDevFolder.Length > 0)
			{
				sLanguageFile = System.IO.Path.Combine(sDevFolder, "Trans\\Case Management plugin U" + LCID + ".trn");
				// Does it exist?
				if (System.IO.File.Exists(sLanguageFile))
				{
					return sLanguageFile;
				}
			}

			// No existence check here; with no base folder registered, combining with an empty
			// string leaves the relative name alone.
			sLanguageFile = System.IO.Path.Combine(sBaseFolder, "Trans\\Case Management plugin U" + LCID + ".trn");

			return sLanguageFile;
		}

		public static Int32 LoadTranslationData()
		{
			Int32 iNumberOfLines = 0;

			String LCID = LoadLCID();

			// Get path to local drive ICM base folder
			String sLanguageFile = GetTranslationFilename(LCID);

			ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "Load language file: " + sLanguageFile);

			iNumberOfLines = LoadTranslationFile(sLanguageFile);

			// Fall back to the language-neutral file
			if (iNumberOfLines == 0)
			{
				// Example: LCID 0x040C first tries U040C, then U000C if that gave nothing.
				LCID = LoadLCIDn();
				sLanguageFile = GetTranslationFilename(LCID);

				ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "Load language neutral file: " + sLanguageFile);

				iNumberOfLines = LoadTranslationFile(sLanguageFile);
			}

			return iNumberOfLines;
		}

		public static Int32 LoadTranslationFile(String sLanguageFile)
		{
			char[] delimiter = new char[] { '\t' };
			Int32 iLine = 0;

			try
			{
				using (StreamReader sr = new StreamReader(sLanguageFile))
				{
					String RecordLine;

					while ((RecordLine = sr.ReadLine()) != null)
					{
						iLine++;

						// Whitespace-only lines and lines beginning with '#' are skipped; the '#'
						// test uses the untrimmed line, so an indented '#' line is parsed as data.
						if ((RecordLine.Trim().Length == 0) || (RecordLine.StartsWith("#")))
						{
							// Do nothing
						}
						else
						{
							if (RecordLine.IndexOf('\t') == -1)
							{
								ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "  Translation formatting error on line " + iLine + ", line skipped");
							}
							else
							{
								// Only the first two columns are used: "Cancel\tAnnuler\tx" stores
								// "Cancel" and "Annuler" and ignores the rest.
								String[] arrParsedCSV = RecordLine.Split(delimiter);
								// English is always the first value; The Translation is always the second value
								if (arrParsedCSV.Length > 0) strNativeList.Add(arrParsedCSV[0]);
								if (arrParsedCSV.Length > 1) strTranslatedList.Add(arrParsedCSV[1]);
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				// A missing or unreadable file returns 0, which makes LoadTranslationData try the
				// neutral file; any entries read before the failure stay in the lists.
				ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "  Exception: " + ex.Message);
				return 0;
			}


			// This is the total list size, so it includes entries from earlier calls since the
			// last Initialize.
			return strNativeList.Count;
		}

		public static String TranslateStringFromFile(String sInputString, String sLanguageFile)
		{
			char[] delimiter = new char[] { '\t' };
			Int32 iLine = 0;

			try
			{
				// Rereads the file on every call and stops at the first line whose first column
				// matches.
				using (StreamReader sr = new StreamReader(sLanguageFile))
				{
					String RecordLine;

					String sEnglish;
					String sTranslation;

					while ((RecordLine = sr.ReadLine()) != null)
					{
						iLine++;

						sEnglish = "";
						sTranslation = "";

						if ((RecordLine.Trim().Length == 0) || (RecordLine.StartsWith("#")))
						{
							// Do nothing
						}
						else
						{
							if (RecordLine.IndexOf('\t') == -1)
							{
								ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "  Translation formatting error on line " + iLine + ", line skipped");
							}
							else
							{
								String[] arrParsedCSV = RecordLine.Split(delimiter);

								if (arrParsedCSV.Length > 0) sEnglish = arrParsedCSV[0];
								if (arrParsedCSV.Length > 1) sTranslation = arrParsedCSV[1];

								if (sEnglish == sInputString)
								{
									// A match with an empty second column returns "", which
									// callers cannot tell apart from not found.
									return sTranslation;
								}
							}
						}
					}
				}
			}
			catch (Exception ex)
			{
				ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "  Exception: " + ex.Message);
				return "";
			}

			// String not found
			return "";
		}

		private static void LoadTitleTokenFromOS()
		{
			// Get the default Document 'Title'
			String sLCIDn = LoadLCID();

			String sLanguageFile = GetTranslationFilename(sLCIDn);

			// The chain runs from the full-LCID file to the neutral file and then to the
			// untranslated resource string, so the token is empty only if that resource is empty.
			String res = TranslateStringFromFile(ANB_CaseManagement.Properties.Resources.osDocumentTitle, sLanguageFile);

			// Fall back to the language-neutral file
			if (res.Length == 0)
			{
				sLCIDn = LoadLCIDn();

				sLanguageFile = GetTranslationFilename(sLCIDn);

				res = TranslateStringFromFile(ANB_CaseManagement.Properties.Resources.osDocumentTitle, sLanguageFile);
			}

			// Not found in Language Pack; default to English
			if (res.Length == 0)
			{
				res = ANB_CaseManagement.Properties.Resources.osDocumentTitle;
			}

			ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteVerboseDebugOutput, "GetFileDocumentTitle()");
			ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteVerboseDebugOutput, "  Installed UI Culture: " + CultureInfo.InstalledUICulture.DisplayName);
			// sLCIDn holds whichever code was tried last, so after a fallback this logs the
			// neutral one.
			ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteVerboseDebugOutput, "  Installed UI LCID: " + sLCIDn);
			ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteVerboseDebugOutput, "  Document 'Title' Token: " + res);

			strTitleToken = res;
			return;
		}

		public static String GetTitleToken()
		{
			return strTitleToken;
		}

		private static Object GetRegistryValuei2Shared(String sRegKeyNode)
		{
			String sRegKey = "SOFTWARE\\i2\\i2 Shared";

			// Base registry node
			RegistryKey rKeyLocalMachine = Registry.LocalMachine;
			// Read-only under HKEY_LOCAL_MACHINE; a missing key or value gives null, and an opened
			// key is closed on each path.
			RegistryKey rSubKeyI2ICM = rKeyLocalMachine.OpenSubKey(sRegKey, false);

			ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "Opening i2Shared registry key <" + sRegKey + ">");

			if (rSubKeyI2ICM == null)
			{
				ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "i2Shared registry key (HKLM\\" + sRegKey + ") not found");
				return null;
			}

			ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "Retrieving i2Shared registry value <" + sRegKeyNode + ">");

			// Get the node value
			Object oVal = rSubKeyI2ICM.GetValue(sRegKeyNode);

			if (oVal == null)
			{
				ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "i2Shared registry value (" + sRegKeyNode + ") not found in node " + rSubKeyI2ICM.Name);
				rSubKeyI2ICM.Close();
				return null;
			}

			RegistryValueKind rvkInfo = rSubKeyI2ICM.GetValueKind(sRegKeyNode);
			rSubKeyI2ICM.Close();

			// DWord and other kinds return the same boxed object; this branch only adds a log
			// line.
			if (rvkInfo == RegistryValueKind.DWord)
			{
				ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "Int Value = " + oVal.ToString());
				return oVal;
			}

			// Return string
			return oVal;
		}

		/// <summary>
		/// Same lookup as GetRegistryValuei2Shared against the Notebook key, used by
		/// GetTranslationFilename for the developer folder.
		/// </summary>
		private static Object GetRegistryValueANB(String sRegKeyNode)
		{
			String sRegKey = "SOFTWARE\\i2\\Analyst's Notebook 7";

			// Base registry node
			RegistryKey rKeyLocalMachine = Registry.LocalMachine;
			RegistryKey rSubKeyI2ICM = rKeyLocalMachine.OpenSubKey(sRegKey, false);

			ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "Opening ANB registry key <" + sRegKey + ">");

			if (rSubKeyI2ICM == null)
			{
				ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "ANB registry key (HKLM\\" + sRegKey + ") not found");
				return null;
			}

			ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "Retrieving ANB registry value <" + sRegKeyNode + ">");

			// Get the node value
			Object oVal = rSubKeyI2ICM.GetValue(sRegKeyNode);

			if (oVal == null)
			{
				ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "ANB registry value (" + sRegKeyNode + ") not found in node " + rSubKeyI2ICM.Name);
				rSubKeyI2ICM.Close();
				return null;
			}

			RegistryValueKind rvkInfo = rSubKeyI2ICM.GetValueKind(sRegKeyNode);
			rSubKeyI2ICM.Close();

			if (rvkInfo == RegistryValueKind.DWord)
			{
				ANB_CaseManagementMain.Debug_WriteLine(ANB_CaseManagementMain.anbDBG.bWriteDebugOutput, "Int Value = " + oVal.ToString());
				return oVal;
			}

			// Return string
			return oVal;
		}

		public static String LoadLCID()
		{
			CultureInfo LocalCulture = Thread.CurrentThread.CurrentUICulture;
			// Four uppercase hex digits, so 1033 becomes "0409".
			String LCID = LocalCulture.LCID.ToString("X4");

			// Map the 0C04 UI culture to 7C04
			if (string.Equals(LCID, "0c04", StringComparison.CurrentCultureIgnoreCase))
			{
				// The comparison must ignore case because "X4" yields "0C04" in upper case.
				LCID = "7C04";
			}
			return LCID;
		}

		public static String LoadLCIDn()
		{
			CultureInfo LocalCulture = Thread.CurrentThread.CurrentUICulture;
			// Keeps the low ten bits, the primary-language part of a Windows LCID: 0x0409 & 0x3FF
			// gives 9, formatted as "0009".
			int iLang = (LocalCulture.LCID & 0x3ff);
			String LCIDn = iLang.ToString("X4");
			return LCIDn;
		}

		public static void TranslateForm(Form form)
		{
			form.Text = TranslateString(form.Text);
			TranslateControls(form.Controls);
		}

		public static void TranslateControls(Control.ControlCollection controlCollection)
		{
			if (controlCollection.Count > 0)
			{
				for (Int32 i = 0; i < controlCollection.Count; i++)
				{
					Control c = controlCollection[i];

					// Empty text is not looked up at all.
					if (c.Text.Length > 0)
					{
						c.Text = TranslateString(c.Text);
					}

					// Translate ListView headers
					if (c is ListView)
					{
						// Column headers are not controls, so ListView and DataGridView headers
						// are translated here explicitly.
						ListView lvw = ((ListView)c);
						for (int cIndex = 0; cIndex < lvw.Columns.Count; cIndex++)
						{
							ColumnHeader lvwColumn = lvw.Columns[cIndex];

							lvwColumn.Text = TranslateString(lvwColumn.Text);
						}
					}

					// Translate Datagrid headers
					if (c is DataGridView)
					{
						DataGridView dgvList = ((DataGridView)c);
						for (int dgvIndex = 0; dgvIndex < dgvList.Columns.Count; dgvIndex++)
						{
							DataGridViewColumn dgvCol = dgvList.Columns[dgvIndex];
							dgvCol.HeaderText = TranslateString(dgvCol.HeaderText);
						}
					}

					// Translate ToolStrip items
					if (c is ToolStrip)
					{
						ToolStrip tsList = ((ToolStrip)c);
						// Tool-strip items are not in Controls either, so they go through
						// TranslateToolStripItems.
						TranslateToolStripItems(tsList.Items);
					}

					// Recursion
					if (c.HasChildren)
					{
						// The recursion runs for any control with children, so nested panels are
						// reached at any depth.
						TranslateControls(c.Controls);
					}
				}
			}
		}

		private static void TranslateToolStripItems(ToolStripItemCollection toolStripItemCollection)
		{
			for (Int32 i = 0; i < toolStripItemCollection.Count; i++)
			{
				ToolStripItem tsItem = toolStripItemCollection[i];
				// Menu items are translated once, in TranslateMenuItem below.
				if (!(tsItem is ToolStripMenuItem))
				{
					// Menu items are skipped here so their text passes through TranslateString
					// only once.
					tsItem.Text = TranslateString(tsItem.Text);
				}

				// Walk through the sub-menus
				if (tsItem is ToolStripButton)
				{
					ToolStripButton tsButton = (ToolStripButton)tsItem;
					if (tsButton.AutoToolTip == true)
					{
						// Copies the already translated text into the tooltip.
						tsButton.ToolTipText = tsButton.Text;
					}
				}
				else if (tsItem is ToolStripSplitButton)
				{
					ToolStripSplitButton tssiList = (ToolStripSplitButton)tsItem;
					// Only one level of drop-down items is translated for split and drop-down
					// buttons; deeper items keep their text.
					for (Int32 j = 0; j < tssiList.DropDownItems.Count; j++)
					{
						ToolStripItem tssiItem = tssiList.DropDownItems[j];
						tssiItem.Text = TranslateString(tssiItem.Text);
					}
				}
				else if (tsItem is ToolStripDropDownButton)
				{
					ToolStripDropDownButton tsddbList = (ToolStripDropDownButton)tsItem;
					for (Int32 j = 0; j < tsddbList.DropDownItems.Count; j++)
					{
						ToolStripItem tsddbItem = tsddbList.DropDownItems[j];
						tsddbItem.Text = TranslateString(tsddbItem.Text);
					}
				}
				else if (tsItem is ToolStripMenuItem)
				{
					ToolStripMenuItem tsme = (ToolStripMenuItem)tsItem;
					TranslateMenuItem(tsme);
				}
			}
		}

		private static void TranslateMenuItem(ToolStripMenuItem tsmi)
		{
			// Translate Menu item text
			tsmi.Text = TranslateString(tsmi.Text);

			// Recursive call to translate sub-menus
			if (tsmi.HasDropDownItems)
			{
				// Recursing through TranslateToolStripItems reaches nested menus at any depth.
				TranslateToolStripItems(tsmi.DropDownItems);
			}
		}
	}
}
