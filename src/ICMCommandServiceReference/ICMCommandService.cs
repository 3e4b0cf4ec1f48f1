using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;
using ANB_CaseManagement.ICMQueryServiceReference;

namespace ANB_CaseManagement.ICMCommandServiceReference
{
	[ServiceContract(Namespace="http://www.i2group.com/Schemas/2011-09-08/ICMCommandService", ConfigurationName="ICMCommandServiceReference.ICMCommandService")]
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	internal interface ICMCommandService
	{
		[OperationContract(Action="GetHello", ReplyAction="*")]
		GetHelloResponse GetHello(GetHelloRequest request);
		
		[FaultContract(typeof(Throwable), Action="UpdateNotificationReadStatus", Name="Throwable")]
		[OperationContract(Action="UpdateNotificationReadStatus", ReplyAction="*")]
		UpdateNotificationReadStatusResponse UpdateNotificationReadStatus(UpdateNotificationReadStatusRequest request);
		
		[FaultContract(typeof(Throwable), Action="DeleteNotification", Name="Throwable")]
		[OperationContract(Action="DeleteNotification", ReplyAction="*")]
		DeleteNotificationResponse DeleteNotification(DeleteNotificationRequest request);
		
		[FaultContract(typeof(Throwable), Action="UpdateTaskStatus", Name="Throwable")]
		[OperationContract(Action="UpdateTaskStatus", ReplyAction="*")]
		UpdateTaskStatusResponse UpdateTaskStatus(UpdateTaskStatusRequest request);
		
		[FaultContract(typeof(Throwable), Action="AddTaskComment", Name="Throwable")]
		[OperationContract(Action="AddTaskComment", ReplyAction="*")]
		AddTaskCommentResponse AddTaskComment(AddTaskCommentRequest request);
		
		[FaultContract(typeof(Throwable), Action="AddDocument", Name="Throwable")]
		[OperationContract(Action="AddDocument", ReplyAction="*")]
		AddDocumentResponse AddDocument(AddDocumentRequest request);
		
		[FaultContract(typeof(Throwable), Action="CheckOut", Name="Throwable")]
		[OperationContract(Action="CheckOut", ReplyAction="*")]
		CheckOutResponse CheckOut(CheckOutRequest request);
		
		[FaultContract(typeof(Throwable), Action="CancelCheckOut", Name="Throwable")]
		[OperationContract(Action="CancelCheckOut", ReplyAction="*")]
		CancelCheckOutResponse CancelCheckOut(CancelCheckOutRequest request);
		
		[FaultContract(typeof(Throwable), Action="CheckIn", Name="Throwable")]
		[OperationContract(Action="CheckIn", ReplyAction="*")]
		CheckInResponse CheckIn(CheckInRequest request);
	}
}
