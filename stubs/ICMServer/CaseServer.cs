// Small working replacement for the case server: both service contracts of the plug-in, served
// from one in-memory store that is seeded from an XML data file. Reads filter the store and
// commands change it; an unknown id answers with a FaultException<Throwable>.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.ServiceModel;
using System.Text;
using System.Xml;
using ANB_CaseManagement.ICMCommandServiceReference;
using ANB_CaseManagement.ICMQueryServiceReference;

namespace ICMServer
{
	class CaseRecord
	{
		public string Id, Name, Owner, Creator;
		public List<KeyValuePair<string, string>> Properties = new List<KeyValuePair<string, string>>();
		public List<TaskRecord> Tasks = new List<TaskRecord>();
		public List<DocumentRecord> Documents = new List<DocumentRecord>();
	}

	class TaskRecord
	{
		public string Id, CaseId, Label, Due, Instructions, Status, WorkObjectNumber, Queue;
		public List<CommentRecord> Comments = new List<CommentRecord>();
	}

	class CommentRecord
	{
		public string Id, Creator, Date, Text;
	}

	class NotificationRecord
	{
		public string Id, Type, Sender, Subject, Content, Priority, Sent;
		public bool IsRead;
	}

	class DocumentRecord
	{
		public string Folder, Name;
		public byte[] Content;
		public bool CheckedOut;
	}

	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple, UseSynchronizationContext = false)]
	class CaseServer : ICMQueryService, ICMCommandService
	{
		const string DateFormat = "yyyy-MM-ddTHH:mm:ss";

		readonly object store = new object();
		readonly List<CaseRecord> cases = new List<CaseRecord>();
		readonly List<NotificationRecord> notifications = new List<NotificationRecord>();
		int nextId = 1;

		public CaseServer(string dataFile)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(dataFile);
			foreach (XmlElement c in doc.DocumentElement.SelectNodes("case"))
			{
				CaseRecord rec = new CaseRecord { Id = c.GetAttribute("id"), Name = Text(c, "caseName"), Owner = Text(c, "owner"), Creator = Text(c, "creator") };
				foreach (XmlElement p in c.SelectNodes("property"))
					rec.Properties.Add(new KeyValuePair<string, string>(p.GetAttribute("name"), p.InnerText));
				foreach (XmlElement w in c.SelectNodes("workItem"))
				{
					TaskRecord task = new TaskRecord { Id = w.GetAttribute("id"), CaseId = rec.Id, WorkObjectNumber = w.GetAttribute("workObjectNumber"), Queue = w.GetAttribute("queue"),
						Label = Text(w, "task"), Due = Text(w, "due"), Instructions = Text(w, "instructions"), Status = Text(w, "status") };
					foreach (XmlElement m in w.SelectNodes("comment"))
						task.Comments.Add(new CommentRecord { Id = m.GetAttribute("id"), Creator = m.GetAttribute("creator"), Date = m.GetAttribute("date"), Text = m.InnerText });
					rec.Tasks.Add(task);
				}
				cases.Add(rec);
			}
			foreach (XmlElement n in doc.DocumentElement.SelectNodes("notification"))
			{
				notifications.Add(new NotificationRecord { Id = n.GetAttribute("id"), Type = n.GetAttribute("type"), Priority = n.GetAttribute("priority"),
					IsRead = n.GetAttribute("read") == "true", Sender = Text(n, "sender"), Subject = Text(n, "subject"), Content = Text(n, "content"), Sent = Text(n, "sent") });
			}
		}

		static string Text(XmlElement parent, string name)
		{
			XmlNode node = parent.SelectSingleNode(name);
			return node == null ? "" : node.InnerText;
		}

		static FaultException<Throwable> Fault(string message)
		{
			return new FaultException<Throwable>(new Throwable { message = message }, message);
		}

		static string Now()
		{
			return DateTime.Now.ToString(DateFormat, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// A property group from name/value pairs; a pair with an empty value is left out.
		/// </summary>
		static PropertyGroup Group(string name, params string[] pairs)
		{
			List<Property> properties = new List<Property>();
			for (int i = 0; i < pairs.Length; i += 2)
			{
				if (!string.IsNullOrEmpty(pairs[i + 1]))
					properties.Add(new Property { name = pairs[i], values = new[] { new PropertyValue { value = pairs[i + 1] } } });
			}
			return new PropertyGroup { name = name, properties = properties.ToArray() };
		}

		CaseRecord FindCase(string caseId)
		{
			CaseRecord rec = cases.Find(c => c.Id == caseId);
			if (rec == null)
				throw Fault("No case with the id " + caseId);
			return rec;
		}

		TaskRecord FindTask(string workObjectNumber)
		{
			foreach (CaseRecord c in cases)
			{
				TaskRecord task = c.Tasks.Find(t => t.WorkObjectNumber == workObjectNumber);
				if (task != null)
					return task;
			}
			throw Fault("No work item with the work object number " + workObjectNumber);
		}

		NotificationRecord FindNotification(string notificationId)
		{
			NotificationRecord rec = notifications.Find(n => n.Id == notificationId);
			if (rec == null)
				throw Fault("No notification with the id " + notificationId);
			return rec;
		}

		DocumentRecord FindDocument(string caseId, string folder, string name)
		{
			DocumentRecord doc = FindCase(caseId).Documents.Find(d => d.Folder == folder && d.Name == name);
			if (doc == null)
				throw Fault("No document " + folder + "/" + name + " in the case " + caseId);
			return doc;
		}

		/// <summary>
		/// The document, which must be checked out, or must not be.
		/// </summary>
		DocumentRecord FindDocument(string caseId, string folder, string name, bool checkedOut)
		{
			DocumentRecord doc = FindDocument(caseId, folder, name);
			if (doc.CheckedOut != checkedOut)
				throw Fault("The document " + name + (checkedOut ? " is not checked out" : " is already checked out"));
			return doc;
		}

		public GetHelloResponse GetHello(GetHelloRequest request)
		{
			return new GetHelloResponse(request.Message);
		}

		public GetAllCasesResponse GetAllCases(GetAllCasesRequest request)
		{
			lock (store)
			{
				return new GetAllCasesResponse(cases.ConvertAll(c =>
				{
					List<string> caseProperties = new List<string> { "CaseName", c.Name, "CaseOwner", c.Owner };
					foreach (KeyValuePair<string, string> p in c.Properties)
						caseProperties.AddRange(new[] { p.Key, p.Value });
					return new Entity { id = c.Id, propertyGroups = new[] {
						Group("FldrPropGroup_Folder", "ID", c.Id, "Creator", c.Creator),
						Group("FldrPropGroup_Case", caseProperties.ToArray()) } };
				}).ToArray());
			}
		}

		public GetAllTasksResponse GetAllTasks(GetAllTasksRequest request)
		{
			lock (store)
			{
				List<Entity> tasks = new List<Entity>();
				foreach (CaseRecord c in cases)
				{
					tasks.AddRange(c.Tasks.ConvertAll(t => new Entity { id = t.Id, propertyGroups = new[] {
						Group("FldrPropGroup_Core", "Subject", t.Label),
						Group("PropGrp_Core", "DueDate", t.Due),
						Group("PropGrp_TaskGeneric", "Instructions", t.Instructions, "WorkObjectNumber", t.WorkObjectNumber, "CaseFolderID", t.CaseId),
						Group("PropGrp_Task_Generic", "CaseTaskID", t.Id, "Status", t.Status),
						Group("FldrPropGroup_WorkflowInfo", "QueueName", t.Queue) } }));
				}
				return new GetAllTasksResponse(tasks.ToArray());
			}
		}

		/// <summary>
		/// RetrieveType is ALL, READ or UNREAD.
		/// </summary>
		public GetNotificationsResponse GetNotifications(GetNotificationsRequest request)
		{
			string type = (request.RetrieveType ?? "").ToUpperInvariant();
			if (type != "ALL" && type != "READ" && type != "UNREAD")
				throw Fault("Unknown retrieve type " + request.RetrieveType);
			lock (store)
			{
				List<NotificationRecord> found = notifications.FindAll(n => type == "ALL" || n.IsRead == (type == "READ"));
				return new GetNotificationsResponse(found.ConvertAll(n => new Entity { id = n.Id, propertyGroups = new[] {
					Group("PropGrp_Notification", "Sender", n.Sender, "Subject", n.Subject, "Content", n.Content, "NotificationType", n.Type,
						"Priority", n.Priority, "IsRead", n.IsRead ? "true" : "false", "DateSent", n.Sent) } }).ToArray());
			}
		}

		/// <summary>
		/// The documents in a case folder; with RetrieveDeep not 0, also those in its sub folders,
		/// named by their path below the folder.
		/// </summary>
		public GetAllDocumentsResponse GetAllDocuments(GetAllDocumentsRequest request)
		{
			lock (store)
			{
				List<string> names = new List<string>();
				foreach (DocumentRecord d in FindCase(request.CaseId).Documents)
				{
					if (d.Folder == request.CaseSubFolderName)
						names.Add(d.Name);
					else if (request.RetrieveDeep != 0 && d.Folder.StartsWith(request.CaseSubFolderName + "/", StringComparison.Ordinal))
						names.Add(d.Folder.Substring(request.CaseSubFolderName.Length + 1) + "/" + d.Name);
				}
				return new GetAllDocumentsResponse(names.ToArray());
			}
		}

		/// <summary>
		/// The case's folders and documents as a JSON tree of {"name", "type", "children"} nodes,
		/// with the case id as the name of the top folder.
		/// </summary>
		public GetAllDocumentsAndFoldersResponse GetAllDocumentsAndFolders(GetAllDocumentsAndFoldersRequest request)
		{
			lock (store)
			{
				SortedDictionary<string, object> root = new SortedDictionary<string, object>(StringComparer.Ordinal);
				foreach (DocumentRecord d in FindCase(request.CaseId).Documents)
				{
					SortedDictionary<string, object> folder = root;
					foreach (string part in d.Folder.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
					{
						if (!folder.ContainsKey(part))
							folder[part] = new SortedDictionary<string, object>(StringComparer.Ordinal);
						folder = (SortedDictionary<string, object>)folder[part];
					}
					folder[d.Name] = null;
				}
				StringBuilder json = new StringBuilder();
				WriteJson(json, request.CaseId, root);
				return new GetAllDocumentsAndFoldersResponse(json.ToString());
			}
		}

		static void WriteJson(StringBuilder json, string name, SortedDictionary<string, object> folder)
		{
			json.Append("{\"name\":\"").Append(JsonEscape(name)).Append(folder == null ? "\",\"type\":\"file\"}" : "\",\"type\":\"folder\",\"children\":[");
			if (folder == null)
				return;
			bool first = true;
			foreach (KeyValuePair<string, object> child in folder)
			{
				if (!first)
					json.Append(',');
				first = false;
				WriteJson(json, child.Key, (SortedDictionary<string, object>)child.Value);
			}
			json.Append("]}");
		}

		static string JsonEscape(string s)
		{
			StringBuilder sb = new StringBuilder();
			foreach (char c in s)
			{
				if (c == '"' || c == '\\')
					sb.Append('\\').Append(c);
				else if (c < ' ')
					sb.AppendFormat("\\u{0:x4}", (int)c);
				else
					sb.Append(c);
			}
			return sb.ToString();
		}

		public RetrieveDocumentResponse RetrieveDocument(RetrieveDocumentRequest request)
		{
			lock (store)
			{
				return new RetrieveDocumentResponse(FindDocument(request.CaseId, request.CaseSubFolderName, request.DocName).Content);
			}
		}

		/// <summary>
		/// Sends a notification about a case, or one of its work items, that lists the named case
		/// properties with their values.
		/// </summary>
		public SendNotificationResponse SendNotification(SendNotificationRequest request)
		{
			lock (store)
			{
				CaseRecord c = FindCase(request.CaseId);
				string subject = request.NotificationType + ": " + c.Name;
				if (!string.IsNullOrEmpty(request.TaskId))
				{
					TaskRecord task = c.Tasks.Find(t => t.Id == request.TaskId);
					if (task == null)
						throw Fault("No work item with the id " + request.TaskId + " in the case " + c.Id);
					subject += " - " + task.Label;
				}
				StringBuilder content = new StringBuilder();
				foreach (string propertyName in request.CasePropertyNames ?? new string[0])
				{
					KeyValuePair<string, string> p = c.Properties.Find(x => x.Key == propertyName);
					content.Append(propertyName).Append(": ").Append(p.Value).Append("\n");
				}
				notifications.Add(new NotificationRecord { Id = "NOT-S" + nextId++, Type = request.NotificationType, Sender = Environment.UserName,
					Subject = subject, Content = content.ToString(), Priority = "2", Sent = Now() });
				return new SendNotificationResponse();
			}
		}

		public getAllTaskCommentsResponse getAllTaskComments(getAllTaskCommentsRequest request)
		{
			lock (store)
			{
				return new getAllTaskCommentsResponse(FindTask(request.workObjectNumber).Comments.ConvertAll(m => new Entity { id = m.Id, propertyGroups = new[] {
					Group("PropGrp_Core", "ID", m.Id, "Creator", m.Creator),
					Group("PropGrp_Comment", "DateCreated", m.Date, "CommentText", m.Text) } }).ToArray());
			}
		}

		public UpdateNotificationReadStatusResponse UpdateNotificationReadStatus(UpdateNotificationReadStatusRequest request)
		{
			lock (store)
			{
				FindNotification(request.NotificationId).IsRead = request.ReadStatus;
				return new UpdateNotificationReadStatusResponse();
			}
		}

		public DeleteNotificationResponse DeleteNotification(DeleteNotificationRequest request)
		{
			lock (store)
			{
				notifications.Remove(FindNotification(request.NotificationId));
				return new DeleteNotificationResponse();
			}
		}

		public UpdateTaskStatusResponse UpdateTaskStatus(UpdateTaskStatusRequest request)
		{
			lock (store)
			{
				FindTask(request.workObjectNumber).Status = request.Status;
				return new UpdateTaskStatusResponse();
			}
		}

		/// <summary>
		/// The comment's creator is the user the server runs as.
		/// </summary>
		public AddTaskCommentResponse AddTaskComment(AddTaskCommentRequest request)
		{
			lock (store)
			{
				FindTask(request.workObjectNumber).Comments.Add(new CommentRecord { Id = "COM-S" + nextId++, Creator = Environment.UserName, Date = Now(), Text = request.Comment });
				return new AddTaskCommentResponse();
			}
		}

		/// <summary>
		/// Adds the document, or replaces one of the same name in the same folder that is not
		/// checked out.
		/// </summary>
		public AddDocumentResponse AddDocument(AddDocumentRequest request)
		{
			lock (store)
			{
				CaseRecord c = FindCase(request.CaseId);
				DocumentRecord doc = c.Documents.Find(d => d.Folder == request.CaseSubFolderName && d.Name == request.DocName);
				if (doc != null && doc.CheckedOut)
					throw Fault("The document " + request.DocName + " is checked out");
				if (doc == null)
					c.Documents.Add(doc = new DocumentRecord { Folder = request.CaseSubFolderName ?? "", Name = request.DocName });
				doc.Content = request.DocContent ?? new byte[0];
				return new AddDocumentResponse();
			}
		}

		public CheckOutResponse CheckOut(CheckOutRequest request)
		{
			lock (store)
			{
				FindDocument(request.CaseId, request.CaseSubFolderName, request.DocName, false).CheckedOut = true;
				return new CheckOutResponse();
			}
		}

		public CancelCheckOutResponse CancelCheckOut(CancelCheckOutRequest request)
		{
			lock (store)
			{
				FindDocument(request.CaseId, request.CaseSubFolderName, request.DocName, true).CheckedOut = false;
				return new CancelCheckOutResponse();
			}
		}

		public CheckInResponse CheckIn(CheckInRequest request)
		{
			lock (store)
			{
				DocumentRecord doc = FindDocument(request.CaseId, request.CaseSubFolderName, request.DocName, true);
				doc.Content = request.DocContent ?? new byte[0];
				doc.CheckedOut = false;
				return new CheckInResponse();
			}
		}
	}
}
