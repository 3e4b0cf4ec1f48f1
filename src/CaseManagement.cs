using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ServiceModel;

namespace ANB_CaseManagement
{	
	public struct CM_CASE
	{
		public string Creator;						// from FldrPropGroup_Folder
		public string ID;							// from FldrPropGroup_Folder
		public string CaseOwner;					// from FldrPropGroup_Case
		public string CaseName;						// from FldrPropGroup_Case

	}

	public struct CM_CASE_PROPERTY
	{
		/// <summary>
		/// This must equal the ID of the CM_CASE it belongs to. One case may have many properties.
		/// </summary>
		public string CaseID;						// ID of owning Case object
		public string Name;							// Name of property (qualified)
		public string Value;						// Value of the property
	}


	public struct CM_NOTIFICATION
	{
		public string NotificationObjectID;			// ID to identify Notification
		public string Sender;                       // Name of the Notification Sender
		public string Receivers;                    // Names of Receivers specified
		public string ReceiverRoles;				// Names of Receivers specified
		public string Subject;                      // Notification subject text
		public string Content;                      // Notification content text
		public string NotificationType;				// Notification Type
		public long Priority;                       // Priority of Notification set by Sender
		/// <summary>
		/// Because this is a struct, a default instance reads as unread with DateTime.MinValue
		/// dates and zero priority.
		/// </summary>
		public bool IsRead;						// Status of the Notification Read/Unread
		public DateTime DateSent;					// Date Time stamp for when Notification was Sent
		public DateTime ExpirationDate;             // Date when notification should Expire
	}

	/// <summary>
	/// Case Management Task structure
	/// </summary>
	public struct CM_TASK
	{
		#region From PropGrp_TaskInfo 
		public string Subject;                             //from FldrPropGroup_Core
		public string Instruction;							//from PropGrp_Core
		#endregion

		#region from FldrPropGroup_WorkflowInfo 
		public string StepName;								//from FldrPropGroup_WorkflowInfo
		#endregion

		#region from FldrPropGroup_General
		public string CaseTaskID;							//from PropGrp_Task_Generic
		public bool CanReassign;							//from FldrPropGroup_Core
		public bool CanReturnToSource;						//from FldrPropGroup_Core
		public long StepID;									//from PropGrp_Core
		public DateTime Deadline;							//from PropGrp_Core
		public DateTime LaunchDate;							//from PropGrp_Core
		public DateTime Reminder;							//from PropGrp_Core
		/// <summary>
		/// Only 0, 1 and 2 are defined for this value.
		/// </summary>
		public long OverdueStatus;							//0 = Task was not late, 1 = Task is overdue, 2 = Task is time-sensitive and overdue
		public string Originator;							//from PropGrp_Core
		public string SourceDoc;							//from PropGrp_Core
		public string Comment;

		#endregion		

		#region from PropGrp_Core
		
		public string LockedBy;							//from PropGrp_Core
		/// <summary>
		/// This is the numeric identity of the same user named in LockedBy. The two should be set
		/// together.
		/// </summary>
		public long LockedByID;							//from PropGrp_Core
		public DateTime DueDate;							//from PropGrp_Core
		/// <summary>
		/// This is kept apart from Instruction, which comes from a different property group.
		/// </summary>
		public string Instructions;							//from PropGrp_TaskGeneric
		/// <summary>
		/// This links the task to its case and should match CM_CASE.ID.
		/// </summary>
		public string CaseFolderID;							//case in which the task is referenced
		public string WorkflowName;							//from PropGrp_TaskGeneric
		public string WorkObjectNumber;						//from PropGrp_TaskGeneric
		/// <summary>
		/// The enum is byte-backed, so its values run 0 to 255. A default-initialised struct reads
		/// as Undefined.
		/// </summary>
		public CaseManagementWorkItemStatus Status;			//from PropGrp_Task_Generic

		#endregion
		public string QueueName;						//from FldrPropGroup_WorkflowInfo
	}
	
	/// <summary>
	/// Case Management Task Comments structure
	/// </summary>
	public struct CM_TASK_COMMENT
	{
		public DateTime DateCreated;	// from PropGrp_Comment
		public string ID;				// from PropGrp_Core
		public string CommentText;		// from PropGrp_Comment
		public string Creator;			// from PropGrp_Core
		public string CaseID;			// object number of the case
		/// <summary>
		/// This holds the WorkObjectNumber, not CaseTaskID. It is the same value passed as
		/// workObjectNumber when task comments are fetched.
		/// </summary>
		public string TaskID;			// object number of the task, e.g. case task WorkObjectNumber
	}

	/// <summary>
	/// Status of a case management task
	/// </summary>
	public enum CaseManagementWorkItemStatus : byte
	{
		Undefined,
		New,
		InProgress,
		Complete
	}
}
