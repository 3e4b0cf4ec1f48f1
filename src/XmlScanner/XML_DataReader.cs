/*
 * Scans an XML file in the temp folder in one forward pass: NextNode moves to each record element,
 * then the Get methods read its children, so callers must ask for fields in document order.
 * Dispose closes the file.
 */
using System;
using System.Xml;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

namespace ANB_CaseManagement.XmlScanner
{
	[ClassInterface(ClassInterfaceType.None)]
	class XML_DataReader : IDisposable
	{
		private XmlReader mReader;
		private bool mScanStarted;

		public XML_DataReader(string sFileName)
		{
			string path = Path.GetTempPath();
			try
			{
				mReader = XmlReader.Create(Path.Combine(path, sFileName));
				mScanStarted = false;
			}
			catch (XmlException e)
			{
				MessageBox.Show(e.ToString());
				throw;
			}
		}

		public bool NextNode(string sTopNode)
		{
			if (mScanStarted == false)
			{
				// Skips the XML declaration and leading whitespace once, before the first search.
				mReader.MoveToContent();
				mScanStarted = true;
			}
			
			if (mReader.ReadToFollowing(sTopNode))
				return true;
			
			return false;
		}

		public string GetElementAsString(string sElementName)
		{
			string sResult = "";
			if (mReader.ReadToFollowing(sElementName))
				sResult = mReader.ReadElementContentAsString();

			return sResult;
		}

		public int GetElementAsInt(string sElementName)
		{
			int iResult = 0;
			// A missing element returns 0, but ReadToFollowing leaves the reader at end of file,
			// so every later NextNode returns false.
			if (mReader.ReadToFollowing(sElementName))
				iResult = mReader.ReadElementContentAsInt();

			return iResult;
		}

		/// <summary>
		/// Closes the file, which stays open from the constructor until then.
		/// </summary>
		public void Dispose()
		{
			mReader.Close();
		}
	}
}
