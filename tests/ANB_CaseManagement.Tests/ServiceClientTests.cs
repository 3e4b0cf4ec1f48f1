/*
 * Runs both service clients against a TestServer that each test starts and disposes in its own
 * using block. The read test checks the seeded cases, tasks, notifications and comments. Commands
 * are checked by reading their effect back through the query client, because both clients reach
 * the same server. The document test walks the check-out lock through its states. Every failure is
 * expected as a FaultException<Throwable>, whose Detail.message carries the server's text.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Text;
using ANB_CaseManagement.ICMCommandServiceReference;
using ANB_CaseManagement.ICMQueryServiceReference;
using Xunit;

namespace ANB_CaseManagement.Tests
{
	/// <summary>
	/// Both service clients, every operation, against the server replacement.
	/// </summary>
	public class ServiceClientTests
	{
		[Fact]
		public void ReadsReturnWhatTheSeedFileHolds()
		{
			using (TestServer server = new TestServer())
			{
				CMQueryServiceClient query = server.Query();
				// GetHello echoes its argument on each endpoint, which shows that both clients
				// reach the server before any data is read.
				Assert.Equal("hello", query.GetHello("hello"));
				Assert.Equal("hi", server.Command().GetHello("hi"));

				Entity[] cases = query.GetAllCases();
				// Cases arrive in seed order, so index 0 in the property checks below is
				// CASE-1001.
				Assert.Equal(new[] { "CASE-1001", "CASE-1002", "CASE-1003" }, cases.Select(c => c.id));
				Assert.Equal("Harbour Fraud", ANB_CaseManagementMain.GetPropertyValue(cases[0], "CaseName"));
				Assert.Equal("jsmith", ANB_CaseManagementMain.GetPropertyValue(cases[0], "CaseOwner"));
				Assert.Equal("adavis", ANB_CaseManagementMain.GetPropertyValue(cases[0], "Creator"));
				Assert.Equal("North", ANB_CaseManagementMain.GetPropertyValue(cases[0], "Region"));

				Entity[] tasks = query.GetAllTasks();
				Assert.Equal(3, tasks.Length);
				Assert.Equal("Review bank records", ANB_CaseManagementMain.GetPropertyValue(tasks[0], "Subject"));
				Assert.Equal("2027-01-15", ANB_CaseManagementMain.GetPropertyValue(tasks[0], "DueDate"));
				// A task with no due date gives null, not an empty string.
				Assert.Null(ANB_CaseManagementMain.GetPropertyValue(tasks[1], "DueDate"));
				Assert.Equal("WO-5001", ANB_CaseManagementMain.GetPropertyValue(tasks[0], "WorkObjectNumber"));
				Assert.Equal("Analysts", ANB_CaseManagementMain.GetPropertyValue(tasks[0], "QueueName"));
				Assert.Equal("CASE-1001", ANB_CaseManagementMain.GetPropertyValue(tasks[0], "CaseFolderID"));
				Assert.Equal("InProgress", ANB_CaseManagementMain.GetPropertyValue(tasks[0], "Status"));

				// The notification filter ignores letter case: "UNREAD" and "read" both work. ALL
				// returns all three, and an unknown filter faults.
				Assert.Equal(3, query.GetNotifications("ALL").Length);
				Assert.Equal(new[] { "NOT-1", "NOT-3" }, query.GetNotifications("UNREAD").Select(n => n.id));
				Assert.Equal(new[] { "NOT-2" }, query.GetNotifications("read").Select(n => n.id));

				Entity[] comments = query.getAllTaskComments("CASE-1001", "TASK-2001", "WO-5001");
				Assert.Equal(new[] { "Started on the statements.", "Please include the savings account." }, comments.Select(c => ANB_CaseManagementMain.GetPropertyValue(c, "CommentText")));
				Assert.Equal("jsmith", ANB_CaseManagementMain.GetPropertyValue(comments[0], "Creator"));
				// The "?? new Entity[0]" lets a work item without comments come back as either
				// null or an empty array.
				Assert.Empty(query.getAllTaskComments("CASE-1001", "TASK-2002", "WO-5002") ?? new Entity[0]);
			}
		}

		[Fact]
		public void TaskAndNotificationCommandsReadBack()
		{
			using (TestServer server = new TestServer())
			{
				CMQueryServiceClient query = server.Query();
				CMCommandServiceClient command = server.Command();

				// AddTaskComment finds the work item by work object number and queue, while
				// reading the comments back needs the case, task and work object ids.
				command.AddTaskComment("WO-5002", "Analysts", "First look done.");
				Assert.Equal("First look done.", ANB_CaseManagementMain.GetPropertyValue(query.getAllTaskComments("CASE-1001", "TASK-2002", "WO-5002").Single(), "CommentText"));

				command.UpdateTaskStatus("WO-5002", "Analysts", "Complete");
				// Index 1 of GetAllTasks is the WO-5002 task in seed order, so it shows the new
				// status.
				Assert.Equal("Complete", ANB_CaseManagementMain.GetPropertyValue(query.GetAllTasks()[1], "Status"));

				command.UpdateNotificationReadStatus("NOT-1", true);
				// Only NOT-1 changed, so NOT-3 is the one notification still unread.
				Assert.Equal(new[] { "NOT-3" }, query.GetNotifications("UNREAD").Select(n => n.id));
				command.DeleteNotification("NOT-2");
				Assert.DoesNotContain("NOT-2", query.GetNotifications("ALL").Select(n => n.id));

				// SendNotification is sent through the query client, not the command client.
				query.SendNotification("CaseReview", "CASE-1002", "TASK-2003", new[] { "Priority", "Region" });
				// The new notification is unread and is listed last.
				Entity sent = query.GetNotifications("UNREAD").Last();
				// The subject joins the notification type, the case name and the task subject. The
				// content has one "name: value" line per requested property, in the order asked,
				// each ending in "\n".
				Assert.Equal("CaseReview: Quarry Theft - Interview the site manager", ANB_CaseManagementMain.GetPropertyValue(sent, "Subject"));
				Assert.Equal("Priority: Medium\nRegion: South\n", ANB_CaseManagementMain.GetPropertyValue(sent, "Content"));
			}
		}

		[Fact]
		public void DocumentsAreAddedListedRetrievedAndLockedByCheckOut()
		{
			using (TestServer server = new TestServer())
			{
				CMQueryServiceClient query = server.Query();
				CMCommandServiceClient command = server.Command();
				byte[] content = Encoding.UTF8.GetBytes("chart one");

				command.AddDocument("CASE-1003", "root", "one.anb", content);
				// The nested folder and the quoted file name test the path handling and the JSON
				// escaping below.
				command.AddDocument("CASE-1003", "root/Analysis", "two \"x\".txt", new byte[] { 1, 2 });
				// The last argument is the depth. At 0 only files directly in the folder are
				// listed; at 1 one level of subfolders is included, as paths relative to the
				// folder.
				Assert.Equal(new[] { "one.anb" }, query.GetAllDocuments("CASE-1003", "root", 0));
				Assert.Equal(new[] { "one.anb", "Analysis/two \"x\".txt" }, query.GetAllDocuments("CASE-1003", "root", 1));
				// At each level the folder comes before the file, although it was added second.
				// The quotes are escaped as \", and files carry no children key.
				Assert.Equal("{\"name\":\"CASE-1003\",\"type\":\"folder\",\"children\":[{\"name\":\"root\",\"type\":\"folder\",\"children\":["
					+ "{\"name\":\"Analysis\",\"type\":\"folder\",\"children\":[{\"name\":\"two \\\"x\\\".txt\",\"type\":\"file\"}]},"
					+ "{\"name\":\"one.anb\",\"type\":\"file\"}]}]}", query.GetAllDocumentsAndFolders("CASE-1003"));
				Assert.Equal(content, query.RetrieveDocument("CASE-1003", "root", "one.anb"));

				// Check-out locks the document until it is checked in or the check-out is cancelled.
				Assert.Throws<FaultException<Throwable>>(() => command.CheckIn("CASE-1003", "root", "one.anb", content));
				command.CheckOut("CASE-1003", "root", "one.anb");
				// While the document is checked out, a second check-out and an overwriting
				// AddDocument both fault.
				Assert.Throws<FaultException<Throwable>>(() => command.CheckOut("CASE-1003", "root", "one.anb"));
				Assert.Throws<FaultException<Throwable>>(() => command.AddDocument("CASE-1003", "root", "one.anb", content));
				command.CancelCheckOut("CASE-1003", "root", "one.anb");
				// Once the check-out is cancelled there is nothing left to cancel, so a second
				// cancel faults.
				Assert.Throws<FaultException<Throwable>>(() => command.CancelCheckOut("CASE-1003", "root", "one.anb"));
				command.CheckOut("CASE-1003", "root", "one.anb");
				command.CheckIn("CASE-1003", "root", "one.anb", new byte[] { 9 });
				// CheckIn replaces the stored bytes and releases the lock.
				Assert.Equal(new byte[] { 9 }, query.RetrieveDocument("CASE-1003", "root", "one.anb"));
			}
		}

		[Fact]
		public void UnknownIdsAnswerWithAThrowableFault()
		{
			using (TestServer server = new TestServer())
			{
				FaultException<Throwable> fault = Assert.Throws<FaultException<Throwable>>(() => server.Query().GetAllDocumentsAndFolders("CASE-9"));
				// The fault detail names the id that was not found.
				Assert.Equal("No case with the id CASE-9", fault.Detail.message);
				fault = Assert.Throws<FaultException<Throwable>>(() => server.Command().AddTaskComment("WO-9", "Analysts", "x"));
				Assert.Equal("No work item with the work object number WO-9", fault.Detail.message);
				// A missing document, an unknown notification filter and an unknown notification
				// id also fault.
				Assert.Throws<FaultException<Throwable>>(() => server.Query().RetrieveDocument("CASE-1001", "root", "none.anb"));
				Assert.Throws<FaultException<Throwable>>(() => server.Query().GetNotifications("SOME"));
				Assert.Throws<FaultException<Throwable>>(() => server.Command().UpdateNotificationReadStatus("NOT-9", true));
			}
		}
	}
}
