using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

using i2.Notebook;
using ANB_CaseManagement.Dialogs;
using ANB_CaseManagement.ICMCommandServiceReference;
using ANB_CaseManagement.ICMQueryServiceReference;
using ANB_CaseManagement.Properties;
using ANB_CaseManagement.TreeViews;
using ANB_CaseManagement.XmlScanner;

namespace ANB_CaseManagement
{
	/// <summary>
	/// The plug-in's main class: the one the host creates and calls. On creation it loads its
	/// translations, reads the case server settings and connects its two service clients; the
	/// host shows its menu and executes the items the user clicks.
	/// </summary>
	public class ANB_CaseManagementMain
	{
		// ********** Constants
		/// <summary>
		/// The settings file, read from the user's temp folder.
		/// </summary>
		private const String kSettingsFileName = "ICMsettings.xml";
		private const String kMenuIdTop = "ICM_Menu";
		private const String kMenuIdCaseManagement = "ICM_CaseManagement";
		private const String kMenuIdAddToCase = "ICM_AddToCase";
		private const int kMaxMessageSize = 64 * 1024 * 1024;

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

		// ********** Variables
		private MenuItemCollection m_menuItems;
		private MenuItem m_AddToCaseMenuItem;
		private String m_sCurrentChartFile = "";
		private String m_sSolution = "";
		private String m_sServerName = "";
		/// <summary>
		/// Both null when the settings could not be read: the plug-in stays loaded without a server.
		/// </summary>
		internal CMQueryServiceClient m_QueryClient;
		internal CMCommandServiceClient m_CommandClient;

		// The pane: a tree of the cases and their work items, and a grid of the notifications.
		internal Form m_pane;
		internal CaseManagementTreeView m_treeView;
		internal NotificationGridView m_gridView;
		private List<CM_CASE_PROPERTY> m_caseProperties = new List<CM_CASE_PROPERTY>();
		private List<CM_NOTIFICATION> m_notifications = new List<CM_NOTIFICATION>();

		/// <summary>
		/// The one worker handed to the dialogs for their server updates.
		/// </summary>
		private BackgroundWorker m_bgWorker = new BackgroundWorker();
		/// <summary>
		/// The open work item dialog, its task and the comment text it shows.
		/// </summary>
		private OpenWorkItemDialog m_OpenWorkItemDlg;
		private CM_TASK m_CurrentTask;
		private String m_sCurrentTaskComments = "";

		// ********** Constructors
		public ANB_CaseManagementMain()
		{
			Localizer.Initialize();
			Localizer.LoadTranslationData();

			BuildMenu();
			m_bgWorker.DoWork += BgWorker_DoWork;
			m_bgWorker.RunWorkerCompleted += BgWorker_RunWorkerCompleted;

			ServicePointManager.ServerCertificateValidationCallback = ValidateServerCertificate;
			ConnectToServer();
		}

		// ********** Properties
		/// <summary>
		/// The plug-in's menu for the host.
		/// </summary>
		public Ii2MenuItemCollection MenuItems
		{
			get
			{
				return m_menuItems;
			}
		}

		/// <summary>
		/// The path of the chart open in the host, or "" when there is none.
		/// </summary>
		public String CurrentChartFile
		{
			get
			{
				return m_sCurrentChartFile;
			}
			set
			{
				m_sCurrentChartFile = (value == null) ? "" : value;
			}
		}

		// ********** Methods
		private void BuildMenu()
		{
			MenuItemCollection subMenu = new MenuItemCollection();

			MenuItem caseManagementItem = new MenuItem(Localizer.TranslateString(Resources.ccmCaseManagement), kMenuIdCaseManagement);
			caseManagementItem.MenuItemClicked += MenuItemClicked;
			subMenu.Add(caseManagementItem);

			subMenu.Add(new SeparatorMenuItem());

			// Enabled while a case is selected in the pane.
			m_AddToCaseMenuItem = new MenuItem(Localizer.TranslateString(Resources.ccmAddToCase), false, kMenuIdAddToCase);
			m_AddToCaseMenuItem.MenuItemClicked += MenuItemClicked;
			subMenu.Add(m_AddToCaseMenuItem);

			m_menuItems = new MenuItemCollection();
			m_menuItems.Add(new MenuItem(Localizer.TranslateString(Resources.ProjectName), kMenuIdTop, subMenu));
		}

		private void MenuItemClicked(object sender, MenuItemClickEventArgs args)
		{
			Debug_WriteLine(anbDBG.bWriteDebugOutput, "MenuItemClicked() " + args.MenuId);

			switch (args.MenuId)
			{
				case kMenuIdCaseManagement:
					ShowPane();
					break;
				case kMenuIdAddToCase:
					AddToCase();
					break;
			}
		}

		/// <summary>
		/// Reads the solution, the case manager location (e.g. http://host:port) and the web
		/// service context root from the settings file, in that order, and creates both clients
		/// from them. A missing file or value shows errorNoServerInfo and leaves them null.
		/// </summary>
		private void ConnectToServer()
		{
			String sLocation = "";
			String sContextRoot = "";

			try
			{
				if (File.Exists(Path.Combine(Path.GetTempPath(), kSettingsFileName)))
				{
					using (XML_DataReader reader = new XML_DataReader(kSettingsFileName))
					{
						m_sSolution = reader.GetElementAsString(Resources.xmlTokenSolution);
						sLocation = reader.GetElementAsString(Resources.xmlTokenCaseManagerLocation);
						sContextRoot = reader.GetElementAsString(Resources.xmlTokenWebServiceContextRoot);
					}
				}
			}
			catch (XmlException ex)
			{
				Debug_WriteLine(anbDBG.bWriteDebugOutput, "ConnectToServer() " + ex.Message);
			}

			Uri baseUri;
			if (m_sSolution.Length == 0 || sLocation.Length == 0 || sContextRoot.Length == 0 ||
				!Uri.TryCreate(sLocation.TrimEnd('/') + "/" + sContextRoot.Trim('/') + "/", UriKind.Absolute, out baseUri) ||
				(baseUri.Scheme != Uri.UriSchemeHttp && baseUri.Scheme != Uri.UriSchemeHttps))
			{
				ShowError(Resources.errorNoServerInfo);
				return;
			}

			m_sServerName = baseUri.Host;
			m_QueryClient = new CMQueryServiceClient(CreateBinding(baseUri), new EndpointAddress(new Uri(baseUri, "ICMQueryService")));
			m_CommandClient = new CMCommandServiceClient(CreateBinding(baseUri), new EndpointAddress(new Uri(baseUri, "ICMCommandService")));
		}

		/// <summary>
		/// A binding of its own for each client; https addresses use transport security.
		/// </summary>
		private static BasicHttpBinding CreateBinding(Uri address)
		{
			BasicHttpBinding binding = new BasicHttpBinding(address.Scheme == Uri.UriSchemeHttps ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None);
			binding.MaxReceivedMessageSize = kMaxMessageSize;
			binding.ReaderQuotas = XmlDictionaryReaderQuotas.Max;
			return binding;
		}

		/// <summary>
		/// Accepts a valid server certificate, or one the user accepted before. Otherwise asks
		/// with SSLCertificateError: Yes accepts the certificate and remembers it, anything else
		/// refuses the connection.
		/// </summary>
		private bool ValidateServerCertificate(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
		{
			if (sslPolicyErrors == SslPolicyErrors.None)
			{
				return true;
			}

			String sSerialNumber = certificate.GetSerialNumberString();
			lock (m_AcceptedCertificates)
			{
				if (m_AcceptedCertificates.Contains(sSerialNumber))
				{
					return true;
				}
			}

			using (SSLCertificateError dlg = new SSLCertificateError(m_sServerName, certificate))
			{
				// The dialog scales its 23 pixel buttons down to 20, and Mono draws no text on a
				// button that low.
				foreach (Control control in dlg.Controls)
				{
					if (control is Button)
					{
						control.Height = Math.Max(control.Height, 23);
					}
				}

				if (dlg.ShowDialog() != DialogResult.Yes)
				{
					return false;
				}
			}

			lock (m_AcceptedCertificates)
			{
				// View Certificate may have remembered it already through ConfirmSSLCertificate.
				if (!m_AcceptedCertificates.Contains(sSerialNumber))
				{
					m_AcceptedCertificates.Add(sSerialNumber);
				}
			}
			return true;
		}

		private void ShowPane()
		{
			if (m_pane == null || m_pane.IsDisposed)
			{
				m_pane = new Form();
				m_pane.Text = Localizer.TranslateString(Resources.ProjectName) + (m_sSolution.Length > 0 ? " - " + m_sSolution : "");
				m_pane.ClientSize = new Size(380, 560);
				m_pane.ShowInTaskbar = false;
				m_pane.FormClosed += delegate { m_AddToCaseMenuItem.Enabled = false; };

				m_treeView = new CaseManagementTreeView();
				m_treeView.Dock = DockStyle.Fill;
				m_treeView.AfterSelect += delegate (object sender, TreeViewEventArgs e) { m_AddToCaseMenuItem.Enabled = e.Node.Tag is CM_CASE; };
				m_treeView.NodeMouseDoubleClick += TreeView_NodeMouseDoubleClick;

				m_gridView = new NotificationGridView();
				m_gridView.Dock = DockStyle.Bottom;
				m_gridView.Height = 180;
				m_gridView.AllowUserToAddRows = false;
				m_gridView.ReadOnly = true;
				m_gridView.RowHeadersVisible = false;
				m_gridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
				// The pane fills the message column only.
				m_gridView.Columns["Msg"].Visible = true;
				m_gridView.Columns["Msg"].Width = 360;
				m_gridView.CellDoubleClick += GridView_CellDoubleClick;

				// The tree is docked last, so it fills what the grid leaves.
				m_pane.Controls.Add(m_treeView);
				m_pane.Controls.Add(m_gridView);
			}

			RefreshPane();
			m_pane.Show();
			m_pane.Activate();
		}

		/// <summary>
		/// Fills the tree with the cases and, below each, its work items, and the grid with the
		/// notifications, unread ones in bold.
		/// </summary>
		private void RefreshPane()
		{
			m_treeView.Nodes.Clear();
			m_gridView.Rows.Clear();
			m_AddToCaseMenuItem.Enabled = false;

			if (m_QueryClient == null)
			{
				return;
			}

			Entity[] cases = null, tasks = null, notifications = null;
			try
			{
				CallServer(delegate
				{
					cases = m_QueryClient.GetAllCases() ?? new Entity[0];
					tasks = m_QueryClient.GetAllTasks() ?? new Entity[0];
					notifications = m_QueryClient.GetNotifications("ALL") ?? new Entity[0];
				});
			}
			catch (Exception ex) when (IsServerError(ex))
			{
				Debug_WriteLine(anbDBG.bWriteDebugOutput, "RefreshPane() " + ex.Message);
				ShowError(Resources.errorUnableToReachServer);
				return;
			}

			CM_TASK[] cmTasks = Array.ConvertAll(tasks, ToTask);
			m_caseProperties.Clear();
			foreach (Entity entity in cases)
			{
				CM_CASE cmCase = ToCase(entity);
				m_caseProperties.AddRange(ToCaseProperties(entity));
				TreeNode caseNode = m_treeView.Nodes.Add(cmCase.CaseName);
				caseNode.Tag = cmCase;

				foreach (CM_TASK cmTask in cmTasks)
				{
					if (cmTask.CaseFolderID == cmCase.ID)
					{
						caseNode.Nodes.Add(cmTask.Subject).Tag = cmTask;
					}
				}
			}
			m_treeView.ExpandAll();

			m_notifications = new List<CM_NOTIFICATION>(Array.ConvertAll(notifications, ToNotification));
			for (int i = 0; i < m_notifications.Count; i++)
			{
				m_gridView.Rows.Add(null, m_notifications[i].Subject, null);
				ShowReadState(i);
			}
		}

		private void ShowReadState(int nRow)
		{
			m_gridView.Rows[nRow].DefaultCellStyle.Font = new Font(m_gridView.Font, m_notifications[nRow].IsRead ? FontStyle.Regular : FontStyle.Bold);
		}

		/// <summary>
		/// A work item opens in OpenWorkItemDialog with its comments, a case in
		/// ViewCasePropertiesDialog.
		/// </summary>
		private void TreeView_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Node.Tag is CM_TASK)
			{
				OpenWorkItem((CM_CASE)e.Node.Parent.Tag, (CM_TASK)e.Node.Tag);
			}
			else if (e.Node.Tag is CM_CASE)
			{
				ViewCaseProperties((CM_CASE)e.Node.Tag);
			}
		}

		private void OpenWorkItem(CM_CASE cmCase, CM_TASK cmTask)
		{
			String sComments = null;
			try
			{
				CallServer(delegate { sComments = FormatComments(m_QueryClient.getAllTaskComments(cmTask.CaseFolderID, cmTask.CaseTaskID, cmTask.WorkObjectNumber)); });
			}
			catch (Exception ex) when (IsServerError(ex))
			{
				Debug_WriteLine(anbDBG.bWriteDebugOutput, "OpenWorkItem() " + ex.Message);
				ShowError(Resources.errorConnectingToServer);
				return;
			}

			m_CurrentTask = cmTask;
			m_sCurrentTaskComments = sComments;
			using (OpenWorkItemDialog dlg = new OpenWorkItemDialog(cmCase.CaseName, cmTask.Subject, cmTask, cmCase, m_bgWorker, sComments))
			{
				m_OpenWorkItemDlg = dlg;
				dlg.ShowDialog(m_pane);
				m_OpenWorkItemDlg = null;
			}
		}

		private void ViewCaseProperties(CM_CASE cmCase)
		{
			using (ViewCasePropertiesDialog dlg = new ViewCasePropertiesDialog(cmCase.CaseName))
			{
				foreach (CM_CASE_PROPERTY cmProperty in m_caseProperties)
				{
					if (cmProperty.CaseID == cmCase.ID)
					{
						dlg.AddCasePropertyRow(cmProperty.Name, cmProperty.Value);
					}
				}
				// The columns are sized to their content once the dialog shows; under Mono the list's
				// header appears only after such a change.
				dlg.Shown += delegate { dlg.CasePropertiesListView.AutoResizeAllColumns(); };
				dlg.ShowDialog(m_pane);
			}
		}

		private void GridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			if (e.RowIndex >= 0)
			{
				CM_NOTIFICATION cmNotification = m_notifications[e.RowIndex];
				using (ViewNotificationDlg dlg = new ViewNotificationDlg(cmNotification, m_bgWorker, cmNotification.IsRead, anbDBG))
				{
					dlg.ShowDialog(m_pane);
				}
			}
		}

		/// <summary>
		/// Sends the current chart, or the file chosen in AddChartOrDocumentDialog, to the case
		/// selected in the pane.
		/// </summary>
		private void AddToCase()
		{
			if (m_treeView == null || m_treeView.SelectedNode == null || !(m_treeView.SelectedNode.Tag is CM_CASE))
			{
				return;
			}
			CM_CASE cmCase = (CM_CASE)m_treeView.SelectedNode.Tag;

			using (AddChartOrDocumentDialog dlg = new AddChartOrDocumentDialog(Path.GetFileName(m_sCurrentChartFile), Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments)))
			{
				if (dlg.ShowDialog(m_pane) != DialogResult.OK)
				{
					return;
				}

				String sPath = m_sCurrentChartFile;
				if (dlg.GetSelectedRadioButton() == 1)
				{
					dlg.GetDocumentPath(out sPath);
				}

				try
				{
					byte[] content = File.ReadAllBytes(sPath);
					CallServer(delegate { m_CommandClient.AddDocument(cmCase.ID, Resources.icmTokenDocumentRootFolder, Path.GetFileName(sPath), content); });
				}
				catch (Exception ex) when (IsServerError(ex) || ex is IOException || ex is UnauthorizedAccessException)
				{
					Debug_WriteLine(anbDBG.bWriteDebugOutput, "AddToCase() " + ex.Message);
					ShowError(Resources.errorAddDocument);
				}
			}
		}

		/// <summary>
		/// Runs on the worker's thread: adds a comment and returns the task's comment text, or
		/// sets a notification's read status and returns the work done.
		/// </summary>
		private void BgWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			BG_WorkerInfo bwInfo = new BG_WorkerInfo(e.Argument);
			Debug_WriteLine(anbDBG.bWriteAsyncOutput, "{ASYNC} BgWorker_DoWork() " + bwInfo.nOpSwitch + " " + bwInfo.sElementID);

			switch (bwInfo.nOpSwitch)
			{
				case BG_WorkerInfo.bwi_cmd.kAddComment:
					m_CommandClient.AddTaskComment(bwInfo.sElementID, bwInfo.sQueueName, bwInfo.sMessageContent);
					e.Result = FormatComments(m_QueryClient.getAllTaskComments(m_CurrentTask.CaseFolderID, m_CurrentTask.CaseTaskID, bwInfo.sElementID));
					break;
				case BG_WorkerInfo.bwi_cmd.kUpdateNotification:
					m_CommandClient.UpdateNotificationReadStatus(bwInfo.sElementID, bwInfo.bUpdateStatus);
					e.Result = bwInfo;
					break;
			}
		}

		/// <summary>
		/// Hands the new comment text to the open work item dialog, which also enables it again
		/// after an error, or shows the notification's new read status.
		/// </summary>
		private void BgWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			if (e.Error != null)
			{
				Debug_WriteLine(anbDBG.bWriteAsyncOutput, "{ASYNC} BgWorker_RunWorkerCompleted() " + e.Error.Message);
				if (m_OpenWorkItemDlg != null)
				{
					m_OpenWorkItemDlg.SetTaskComment(m_sCurrentTaskComments);
				}
				ShowError(Resources.errorConnectingToServer);
				return;
			}

			BG_WorkerInfo bwInfo = e.Result as BG_WorkerInfo;
			if (bwInfo == null)
			{
				m_sCurrentTaskComments = (String)e.Result;
				if (m_OpenWorkItemDlg != null)
				{
					m_OpenWorkItemDlg.SetTaskComment(m_sCurrentTaskComments);
				}
				return;
			}

			for (int i = 0; i < m_notifications.Count; i++)
			{
				if (m_notifications[i].NotificationObjectID == bwInfo.sElementID)
				{
					CM_NOTIFICATION cmNotification = m_notifications[i];
					cmNotification.IsRead = bwInfo.bUpdateStatus;
					m_notifications[i] = cmNotification;
					ShowReadState(i);
				}
			}
		}

		/// <summary>
		/// Makes a server call for the UI thread on a pool thread and waits for it, passing on its
		/// exception. Under Mono the HTTP client may wait for the UI thread's message loop, which a
		/// call made on that thread blocks until it times out.
		/// </summary>
		private static void CallServer(Action call)
		{
			Task.Run(call).GetAwaiter().GetResult();
		}

		/// <summary>
		/// A failed server call; under Mono a refused or failed connection arrives as a WebException.
		/// </summary>
		private static bool IsServerError(Exception ex)
		{
			return ex is CommunicationException || ex is TimeoutException || ex is WebException;
		}

		private static void ShowError(String sMessage)
		{
			MessageBox.Show(Localizer.TranslateString(sMessage), Localizer.TranslateString(Resources.ProjectName), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		// ********** Static methods
		public static void Debug_WriteLine(bool bWrite, String sText)
		{
			if (bWrite)
			{
				Trace.WriteLine(sText);
			}
		}

		// ********** Conversion of the server's entities into the plug-in's structures
		/// <summary>
		/// The first value of the named property, from whichever of the entity's groups holds it;
		/// null when there is none.
		/// </summary>
		internal static String GetPropertyValue(Entity entity, String sName)
		{
			foreach (PropertyGroup group in entity.propertyGroups ?? new PropertyGroup[0])
			{
				foreach (Property property in group.properties ?? new Property[0])
				{
					if (property.name == sName && FirstValue(property) != null)
					{
						return FirstValue(property);
					}
				}
			}
			return null;
		}

		private static String FirstValue(Property property)
		{
			return (property.values != null && property.values.Length > 0) ? property.values[0].value : null;
		}

		private static String GetStringValue(Entity entity, String sName)
		{
			return GetPropertyValue(entity, sName) ?? "";
		}

		/// <summary>
		/// A date property (e.g. 2027-01-15 or 2027-01-15T09:30:00); dtMissing when it is absent or
		/// not a date.
		/// </summary>
		private static DateTime GetDateValue(Entity entity, String sName, DateTime dtMissing)
		{
			DateTime dtValue;
			if (DateTime.TryParse(GetPropertyValue(entity, sName), CultureInfo.InvariantCulture, DateTimeStyles.None, out dtValue))
			{
				return dtValue;
			}
			return dtMissing;
		}

		internal static CM_CASE ToCase(Entity entity)
		{
			CM_CASE cmCase = new CM_CASE();
			cmCase.ID = entity.id;
			cmCase.Creator = GetStringValue(entity, "Creator");
			cmCase.CaseOwner = GetStringValue(entity, "CaseOwner");
			cmCase.CaseName = GetStringValue(entity, "CaseName");
			return cmCase;
		}

		/// <summary>
		/// The case's properties: those of its FldrPropGroup_Case group.
		/// </summary>
		internal static List<CM_CASE_PROPERTY> ToCaseProperties(Entity entity)
		{
			List<CM_CASE_PROPERTY> properties = new List<CM_CASE_PROPERTY>();
			foreach (PropertyGroup group in entity.propertyGroups ?? new PropertyGroup[0])
			{
				if (group.name != "FldrPropGroup_Case")
				{
					continue;
				}
				foreach (Property property in group.properties ?? new Property[0])
				{
					CM_CASE_PROPERTY cmProperty = new CM_CASE_PROPERTY();
					cmProperty.CaseID = entity.id;
					cmProperty.Name = property.name;
					cmProperty.Value = FirstValue(property) ?? "";
					properties.Add(cmProperty);
				}
			}
			return properties;
		}

		/// <summary>
		/// A task without a due date gets DateTime.MaxValue, which OpenWorkItemDialog shows as
		/// unspecified; a status other than New, InProgress or Complete reads as Undefined.
		/// </summary>
		internal static CM_TASK ToTask(Entity entity)
		{
			CM_TASK cmTask = new CM_TASK();
			cmTask.Subject = GetStringValue(entity, "Subject");
			cmTask.Instructions = GetStringValue(entity, "Instructions");
			cmTask.DueDate = GetDateValue(entity, "DueDate", DateTime.MaxValue);
			cmTask.CaseTaskID = GetStringValue(entity, "CaseTaskID");
			cmTask.CaseFolderID = GetStringValue(entity, "CaseFolderID");
			cmTask.WorkObjectNumber = GetStringValue(entity, "WorkObjectNumber");
			cmTask.QueueName = GetStringValue(entity, "QueueName");

			String sStatus = GetStringValue(entity, "Status");
			foreach (CaseManagementWorkItemStatus status in Enum.GetValues(typeof(CaseManagementWorkItemStatus)))
			{
				if (String.Equals(status.ToString(), sStatus, StringComparison.OrdinalIgnoreCase))
				{
					cmTask.Status = status;
				}
			}
			return cmTask;
		}

		internal static CM_NOTIFICATION ToNotification(Entity entity)
		{
			CM_NOTIFICATION cmNotification = new CM_NOTIFICATION();
			cmNotification.NotificationObjectID = entity.id;
			cmNotification.Sender = GetStringValue(entity, "Sender");
			cmNotification.Subject = GetStringValue(entity, "Subject");
			cmNotification.Content = GetStringValue(entity, "Content");
			cmNotification.NotificationType = GetStringValue(entity, "NotificationType");
			long.TryParse(GetPropertyValue(entity, "Priority"), out cmNotification.Priority);
			cmNotification.IsRead = String.Equals(GetPropertyValue(entity, "IsRead"), "true", StringComparison.OrdinalIgnoreCase);
			cmNotification.DateSent = GetDateValue(entity, "DateSent", DateTime.MinValue);
			return cmNotification;
		}

		internal static CM_TASK_COMMENT ToComment(Entity entity)
		{
			CM_TASK_COMMENT cmComment = new CM_TASK_COMMENT();
			cmComment.ID = entity.id;
			cmComment.Creator = GetStringValue(entity, "Creator");
			cmComment.CommentText = GetStringValue(entity, "CommentText");
			cmComment.DateCreated = GetDateValue(entity, "DateCreated", DateTime.MinValue);
			return cmComment;
		}

		/// <summary>
		/// A task's comments as the work item dialog shows them: one "creator (date): text" line
		/// each.
		/// </summary>
		internal static String FormatComments(Entity[] comments)
		{
			StringBuilder sbComments = new StringBuilder();
			foreach (Entity entity in comments ?? new Entity[0])
			{
				CM_TASK_COMMENT cmComment = ToComment(entity);
				if (sbComments.Length > 0)
				{
					sbComments.Append("\r\n");
				}
				sbComments.Append(cmComment.Creator + " (" + cmComment.DateCreated.ToString("g") + "): " + cmComment.CommentText);
			}
			return sbComments.ToString();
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
