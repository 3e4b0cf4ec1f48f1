using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;

using ANB_CaseManagement.Properties;

namespace ANB_CaseManagement
{
	/// <summary>
	/// The plug-in's main class: the one the host creates and calls.
	/// </summary>
	public class ANB_CaseManagementMain
	{
		// ********** Static variables
		// Dialog sizes saved when a dialog closes; 0 until then, so the first open keeps the
		// designer size.
		public static int m_nOpenWorkItemDlgWidth = 0;
		public static int m_nOpenWorkItemDlgHeight = 0;
		public static int m_nViewNotifDlgWidth = 0;
		public static int m_nViewNotifDlgHeight = 0;

		public static ANB_DBG anbDBG = new ANB_DBG();

		/// <summary>
		/// Serial numbers of the server certificates the user has accepted in this session.
		/// </summary>
		private static List<String> m_AcceptedCertificates = new List<String>();

		// ********** Static methods
		public static void Debug_WriteLine(bool bWrite, String sText)
		{
			if (bWrite)
			{
				Trace.WriteLine(sText);
			}
		}

		/// <summary>
		/// One "Name (*.ext)|*.ext" open-file filter pair for each document type the plug-in knows.
		/// </summary>
		public static ArrayList FetchFileFilterArray()
		{
			String[,] arrFileTypes = {
				{ Resources.sFileTypeAnb, "anb" },
				{ Resources.sFileTypeDoc, "doc" },
				{ Resources.sFileTypeOds, "ods" },
				{ Resources.sFileTypeOdt, "odt" },
				{ Resources.sFileTypePdf, "pdf" },
				{ Resources.sFileTypeRtf, "rtf" },
				{ Resources.sFileTypeTxt, "txt" },
				{ Resources.sFileTypeXls, "xls" } };
			ArrayList arrReturn = new ArrayList();

			for (int i = 0; i < arrFileTypes.GetLength(0); i++)
			{
				String sPattern = "*." + arrFileTypes[i, 1];
				arrReturn.Add(Localizer.TranslateString(arrFileTypes[i, 0]) + " (" + sPattern + ")|" + sPattern);
			}

			return arrReturn;
		}

		/// <summary>
		/// Asks whether to trust the certificate with this serial number. Yes is remembered, so the
		/// certificate is not asked about again in this session.
		/// </summary>
		public static bool ConfirmSSLCertificate(String sSerialNumber)
		{
			DialogResult res = MessageBox.Show(
				String.Format(Localizer.TranslateString("Trust the certificate with serial number {0}?"), sSerialNumber),
				Localizer.TranslateString(Resources.dialogSSLCertificateError),
				MessageBoxButtons.YesNo, MessageBoxIcon.Question);

			if (res != DialogResult.Yes)
			{
				return false;
			}

			lock (m_AcceptedCertificates)
			{
				m_AcceptedCertificates.Add(sSerialNumber);
			}
			return true;
		}
	}
}
