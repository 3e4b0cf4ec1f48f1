using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.ServiceModel;
using System.ServiceModel.Channels;
using ANB_CaseManagement.ICMQueryServiceReference;

namespace ANB_CaseManagement.ICMCommandServiceReference
{
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[DebuggerStepThrough]
	internal class CMCommandServiceClient : ClientBase<ICMCommandService>, ICMCommandService
	{
		public CMCommandServiceClient(Binding binding, EndpointAddress remoteAddress)
			: base(binding, remoteAddress)
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		GetHelloResponse ICMCommandService.GetHello(GetHelloRequest request)
		{
			return base.Channel.GetHello(request);
		}

		public string GetHello(string Message)
		{
			GetHelloRequest inValue = new GetHelloRequest();
			inValue.Message = Message;
			GetHelloResponse retVal = ((ICMCommandService)(this)).GetHello(inValue);
			return retVal.@return;
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		UpdateNotificationReadStatusResponse ICMCommandService.UpdateNotificationReadStatus(UpdateNotificationReadStatusRequest request)
		{
			return base.Channel.UpdateNotificationReadStatus(request);
		}

		public void UpdateNotificationReadStatus(string NotificationId, bool ReadStatus)
		{
			UpdateNotificationReadStatusRequest inValue = new UpdateNotificationReadStatusRequest();
			inValue.NotificationId = NotificationId;
			inValue.ReadStatus = ReadStatus;
			((ICMCommandService)(this)).UpdateNotificationReadStatus(inValue);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		DeleteNotificationResponse ICMCommandService.DeleteNotification(DeleteNotificationRequest request)
		{
			return base.Channel.DeleteNotification(request);
		}

		public void DeleteNotification(string NotificationId)
		{
			DeleteNotificationRequest inValue = new DeleteNotificationRequest();
			inValue.NotificationId = NotificationId;
			((ICMCommandService)(this)).DeleteNotification(inValue);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		UpdateTaskStatusResponse ICMCommandService.UpdateTaskStatus(UpdateTaskStatusRequest request)
		{
			return base.Channel.UpdateTaskStatus(request);
		}

		public void UpdateTaskStatus(string workObjectNumber, string QueueName, string Status)
		{
			UpdateTaskStatusRequest inValue = new UpdateTaskStatusRequest();
			inValue.workObjectNumber = workObjectNumber;
			inValue.QueueName = QueueName;
			inValue.Status = Status;
			((ICMCommandService)(this)).UpdateTaskStatus(inValue);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		AddTaskCommentResponse ICMCommandService.AddTaskComment(AddTaskCommentRequest request)
		{
			return base.Channel.AddTaskComment(request);
		}

		public void AddTaskComment(string workObjectNumber, string QueueName, string Comment)
		{
			AddTaskCommentRequest inValue = new AddTaskCommentRequest();
			inValue.workObjectNumber = workObjectNumber;
			inValue.QueueName = QueueName;
			inValue.Comment = Comment;
			((ICMCommandService)(this)).AddTaskComment(inValue);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		AddDocumentResponse ICMCommandService.AddDocument(AddDocumentRequest request)
		{
			return base.Channel.AddDocument(request);
		}

		public void AddDocument(string CaseId, string CaseSubFolderName, string DocName, byte[] DocContent)
		{
			AddDocumentRequest inValue = new AddDocumentRequest();
			inValue.CaseId = CaseId;
			inValue.CaseSubFolderName = CaseSubFolderName;
			inValue.DocName = DocName;
			inValue.DocContent = DocContent;
			((ICMCommandService)(this)).AddDocument(inValue);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		CheckOutResponse ICMCommandService.CheckOut(CheckOutRequest request)
		{
			return base.Channel.CheckOut(request);
		}

		public void CheckOut(string CaseId, string CaseSubFolderName, string DocName)
		{
			CheckOutRequest inValue = new CheckOutRequest();
			inValue.CaseId = CaseId;
			inValue.CaseSubFolderName = CaseSubFolderName;
			inValue.DocName = DocName;
			((ICMCommandService)(this)).CheckOut(inValue);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		CancelCheckOutResponse ICMCommandService.CancelCheckOut(CancelCheckOutRequest request)
		{
			return base.Channel.CancelCheckOut(request);
		}

		public void CancelCheckOut(string CaseId, string CaseSubFolderName, string DocName)
		{
			CancelCheckOutRequest inValue = new CancelCheckOutRequest();
			inValue.CaseId = CaseId;
			inValue.CaseSubFolderName = CaseSubFolderName;
			inValue.DocName = DocName;
			((ICMCommandService)(this)).CancelCheckOut(inValue);
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		CheckInResponse ICMCommandService.CheckIn(CheckInRequest request)
		{
			return base.Channel.CheckIn(request);
		}

		public void CheckIn(string CaseId, string CaseSubFolderName, string DocName, byte[] DocContent)
		{
			CheckInRequest inValue = new CheckInRequest();
			inValue.CaseId = CaseId;
			inValue.CaseSubFolderName = CaseSubFolderName;
			inValue.DocName = DocName;
			inValue.DocContent = DocContent;
			((ICMCommandService)(this)).CheckIn(inValue);
		}
	}
	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "UpdateNotificationReadStatus", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", IsWrapped = true)]
	internal class UpdateNotificationReadStatusRequest
	{
		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 0)]
		public string NotificationId;

		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 1)]
		public bool ReadStatus;
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "UpdateNotificationReadStatusResponse", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", IsWrapped = true)]
	internal class UpdateNotificationReadStatusResponse
	{
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "DeleteNotification", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", IsWrapped = true)]
	internal class DeleteNotificationRequest
	{
		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 0)]
		public string NotificationId;
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "DeleteNotificationResponse", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", IsWrapped = true)]
	internal class DeleteNotificationResponse
	{
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "UpdateTaskStatus", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", IsWrapped = true)]
	internal class UpdateTaskStatusRequest
	{
		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 0)]
		public string workObjectNumber;

		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 1)]
		public string QueueName;

		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 2)]
		public string Status;
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "UpdateTaskStatusResponse", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", IsWrapped = true)]
	internal class UpdateTaskStatusResponse
	{
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "AddTaskComment", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", IsWrapped = true)]
	internal class AddTaskCommentRequest
	{
		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 0)]
		public string workObjectNumber;

		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 1)]
		public string QueueName;

		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 2)]
		public string Comment;
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "AddTaskCommentResponse", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", IsWrapped = true)]
	internal class AddTaskCommentResponse
	{
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "AddDocument", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", IsWrapped = true)]
	internal class AddDocumentRequest
	{
		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 0)]
		public string CaseId;

		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 1)]
		public string CaseSubFolderName;

		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 2)]
		public string DocName;

		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 3)]
		public byte[] DocContent;
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "AddDocumentResponse", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", IsWrapped = true)]
	internal class AddDocumentResponse
	{
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "CheckOut", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", IsWrapped = true)]
	internal class CheckOutRequest
	{
		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 0)]
		public string CaseId;

		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 1)]
		public string CaseSubFolderName;

		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 2)]
		public string DocName;
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "CheckOutResponse", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", IsWrapped = true)]
	internal class CheckOutResponse
	{
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "CancelCheckOut", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", IsWrapped = true)]
	internal class CancelCheckOutRequest
	{
		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 0)]
		public string CaseId;

		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 1)]
		public string CaseSubFolderName;

		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 2)]
		public string DocName;
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "CancelCheckOutResponse", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", IsWrapped = true)]
	internal class CancelCheckOutResponse
	{
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "CheckIn", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", IsWrapped = true)]
	internal class CheckInRequest
	{
		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 0)]
		public string CaseId;

		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 1)]
		public string CaseSubFolderName;

		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 2)]
		public string DocName;

		[MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", Order = 3)]
		public byte[] DocContent;
	}

	[DebuggerStepThrough]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[MessageContract(WrapperName = "CheckInResponse", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", IsWrapped = true)]
	internal class CheckInResponse
	{
	}
}
