using System;
using System.CodeDom.Compiler;
using System.ServiceModel;
using System.Xml.Serialization;

namespace ANB_CaseManagement.ICMQueryServiceReference
{
	[GeneratedCode("System.ServiceModel", "3.0.0.0")]
	[ServiceContract(Namespace="http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", ConfigurationName="ICMQueryServiceReference.ICMQueryService")]
	internal interface ICMQueryService
	{
		[OperationContract(Action="GetHello", ReplyAction="*")]
		[XmlSerializerFormat]
		[return: MessageParameter(Name="return")]
		GetHelloResponse GetHello(GetHelloRequest request);
		
		[ServiceKnownType(typeof(CoreItem))]
		[ServiceKnownType(typeof(PropertyValue[]))]
		[ServiceKnownType(typeof(Card[]))]
		[ServiceKnownType(typeof(PropertyGroup[]))]
		[OperationContract(Action="GetAllCases", ReplyAction="*")]
		[FaultContract(typeof(Throwable), Action="GetAllCases", Name="Throwable")]
		[XmlSerializerFormat]
		[ServiceKnownType(typeof(CoreProperty))]
		[ServiceKnownType(typeof(Grade[]))]
		[ServiceKnownType(typeof(Property[]))]
		[return: MessageParameter(Name="return")]
		GetAllCasesResponse GetAllCases(GetAllCasesRequest request);
		
		[ServiceKnownType(typeof(CoreItem))]
		[ServiceKnownType(typeof(PropertyGroup[]))]
		[ServiceKnownType(typeof(Card[]))]
		[ServiceKnownType(typeof(Property[]))]
		[FaultContract(typeof(Throwable), Action="GetAllTasks", Name="Throwable")]
		[XmlSerializerFormat]
		[OperationContract(Action="GetAllTasks", ReplyAction="*")]
		[ServiceKnownType(typeof(CoreProperty))]
		[ServiceKnownType(typeof(PropertyValue[]))]
		[ServiceKnownType(typeof(Grade[]))]
		[return: MessageParameter(Name="return")]
		GetAllTasksResponse GetAllTasks(GetAllTasksRequest request);
		
		[ServiceKnownType(typeof(Card[]))]
		[OperationContract(Action="GetNotifications", ReplyAction="*")]
		[FaultContract(typeof(Throwable), Action="GetNotifications", Name="Throwable")]
		[XmlSerializerFormat]
		[ServiceKnownType(typeof(CoreProperty))]
		[ServiceKnownType(typeof(CoreItem))]
		[ServiceKnownType(typeof(PropertyValue[]))]
		[ServiceKnownType(typeof(Grade[]))]
		[ServiceKnownType(typeof(Property[]))]
		[ServiceKnownType(typeof(PropertyGroup[]))]
		[return: MessageParameter(Name="return")]
		GetNotificationsResponse GetNotifications(GetNotificationsRequest request);
		
		[ServiceKnownType(typeof(PropertyValue[]))]
		[ServiceKnownType(typeof(CoreProperty))]
		[ServiceKnownType(typeof(Property[]))]
		[ServiceKnownType(typeof(Grade[]))]
		[ServiceKnownType(typeof(CoreItem))]
		[ServiceKnownType(typeof(Card[]))]
		[ServiceKnownType(typeof(PropertyGroup[]))]
		[OperationContract(Action="GetAllDocuments", ReplyAction="*")]
		[FaultContract(typeof(Throwable), Action="GetAllDocuments", Name="Throwable")]
		[XmlSerializerFormat]
		[return: MessageParameter(Name="return")]
		GetAllDocumentsResponse GetAllDocuments(GetAllDocumentsRequest request);
		
		[ServiceKnownType(typeof(Card[]))]
		[ServiceKnownType(typeof(Grade[]))]
		[ServiceKnownType(typeof(Property[]))]
		[OperationContract(Action="GetAllDocumentsAndFolders", ReplyAction="*")]
		[FaultContract(typeof(Throwable), Action="GetAllDocumentsAndFolders", Name="Throwable")]
		[XmlSerializerFormat]
		[ServiceKnownType(typeof(CoreProperty))]
		[ServiceKnownType(typeof(CoreItem))]
		[ServiceKnownType(typeof(PropertyGroup[]))]
		[ServiceKnownType(typeof(PropertyValue[]))]
		[return: MessageParameter(Name="return")]
		GetAllDocumentsAndFoldersResponse GetAllDocumentsAndFolders(GetAllDocumentsAndFoldersRequest request);
		
		[ServiceKnownType(typeof(PropertyValue[]))]
		[ServiceKnownType(typeof(CoreProperty))]
		[ServiceKnownType(typeof(Card[]))]
		[OperationContract(Action="RetrieveDocument", ReplyAction="*")]
		[FaultContract(typeof(Throwable), Action="RetrieveDocument", Name="Throwable")]
		[ServiceKnownType(typeof(Grade[]))]
		[XmlSerializerFormat]
		[ServiceKnownType(typeof(CoreItem))]
		[ServiceKnownType(typeof(Property[]))]
		[ServiceKnownType(typeof(PropertyGroup[]))]
		[return: MessageParameter(Name="return")]
		RetrieveDocumentResponse RetrieveDocument(RetrieveDocumentRequest request);
		
		[ServiceKnownType(typeof(PropertyValue[]))]
		[ServiceKnownType(typeof(Card[]))]
		[OperationContract(Action="SendNotification", ReplyAction="*")]
		[FaultContract(typeof(Throwable), Action="SendNotification", Name="Throwable")]
		[XmlSerializerFormat]
		[ServiceKnownType(typeof(CoreProperty))]
		[ServiceKnownType(typeof(CoreItem))]
		[ServiceKnownType(typeof(Grade[]))]
		[ServiceKnownType(typeof(Property[]))]
		[ServiceKnownType(typeof(PropertyGroup[]))]
		SendNotificationResponse SendNotification(SendNotificationRequest request);
		
		[ServiceKnownType(typeof(CoreItem))]
		[ServiceKnownType(typeof(PropertyGroup[]))]
		[ServiceKnownType(typeof(Card[]))]
		[OperationContract(Action="getAllTaskComments", ReplyAction="*")]
		[FaultContract(typeof(Throwable), Action="getAllTaskComments", Name="Throwable")]
		[XmlSerializerFormat]
		[ServiceKnownType(typeof(Grade[]))]
		[ServiceKnownType(typeof(Property[]))]
		[ServiceKnownType(typeof(CoreProperty))]
		[ServiceKnownType(typeof(PropertyValue[]))]
		[return: MessageParameter(Name="return")]
		getAllTaskCommentsResponse getAllTaskComments(getAllTaskCommentsRequest request);
	}

	[Serializable]
	[XmlType(Namespace="http://www.i2group.com/Schemas/2012-05-29/ModelData/v2")]
	[GeneratedCode("System.Xml", "2.0.50727.5476")]
	public enum LinkDirection
	{
		WITH,
		AGAINST,
		BOTH,
		NONE
	}

	[GeneratedCode("System.Xml", "2.0.50727.5476")]
	[XmlType(Namespace="http://www.i2group.com/Schemas/2012-05-29/ModelData/v2")]
	[Serializable]
	public enum SecurityAccessLevel
	{
		NONE,
		READ_CLOAKED,
		READ_ONLY,
		UPDATE
	}

	[SerializableAttribute()]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.i2group.com/Schemas/2012-05-29/ModelData/v2")]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.5476")]
	public enum SecurityGrantLevel
	{
		NONE,
		
		UPDATE,
	}}
