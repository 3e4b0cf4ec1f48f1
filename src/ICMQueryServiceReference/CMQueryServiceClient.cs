using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml.Serialization;

namespace ANB_CaseManagement.ICMQueryServiceReference
{
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [DebuggerStepThrough]
    internal class CMQueryServiceClient : ClientBase<ICMQueryService>, ICMQueryService
    {

        public CMQueryServiceClient()
        {
        }

        public CMQueryServiceClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public CMQueryServiceClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public CMQueryServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public CMQueryServiceClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetHelloResponse ICMQueryService.GetHello(GetHelloRequest request)
        {
            return base.Channel.GetHello(request);
        }

        public string GetHello(string Message)
        {
            GetHelloRequest inValue = new GetHelloRequest();
            inValue.Message = Message;
            GetHelloResponse retVal = ((ICMQueryService)(this)).GetHello(inValue);
            return retVal.@return;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetAllCasesResponse ICMQueryService.GetAllCases(GetAllCasesRequest request)
        {
            return base.Channel.GetAllCases(request);
        }

        public Entity[] GetAllCases()
        {
            GetAllCasesRequest inValue = new GetAllCasesRequest();
            GetAllCasesResponse retVal = ((ICMQueryService)(this)).GetAllCases(inValue);
            return retVal.@return;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetAllTasksResponse ICMQueryService.GetAllTasks(GetAllTasksRequest request)
        {
            return base.Channel.GetAllTasks(request);
        }

        public Entity[] GetAllTasks()
        {
            GetAllTasksRequest inValue = new GetAllTasksRequest();
            GetAllTasksResponse retVal = ((ICMQueryService)(this)).GetAllTasks(inValue);
            return retVal.@return;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetNotificationsResponse ICMQueryService.GetNotifications(GetNotificationsRequest request)
        {
            return base.Channel.GetNotifications(request);
        }

        public Entity[] GetNotifications(string RetrieveType)
        {
            GetNotificationsRequest inValue = new GetNotificationsRequest();
            inValue.RetrieveType = RetrieveType;
            GetNotificationsResponse retVal = ((ICMQueryService)(this)).GetNotifications(inValue);
            return retVal.@return;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetAllDocumentsResponse ICMQueryService.GetAllDocuments(GetAllDocumentsRequest request)
        {
            return base.Channel.GetAllDocuments(request);
        }

        public string[] GetAllDocuments(string CaseId, string CaseSubFolderName, int RetrieveDeep)
        {
            GetAllDocumentsRequest inValue = new GetAllDocumentsRequest();
            inValue.CaseId = CaseId;
            inValue.CaseSubFolderName = CaseSubFolderName;
            inValue.RetrieveDeep = RetrieveDeep;
            GetAllDocumentsResponse retVal = ((ICMQueryService)(this)).GetAllDocuments(inValue);
            return retVal.@return;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        GetAllDocumentsAndFoldersResponse ICMQueryService.GetAllDocumentsAndFolders(GetAllDocumentsAndFoldersRequest request)
        {
            return base.Channel.GetAllDocumentsAndFolders(request);
        }

        public string GetAllDocumentsAndFolders(string CaseId)
        {
            GetAllDocumentsAndFoldersRequest inValue = new GetAllDocumentsAndFoldersRequest();
            inValue.CaseId = CaseId;
            GetAllDocumentsAndFoldersResponse retVal = ((ICMQueryService)(this)).GetAllDocumentsAndFolders(inValue);
            return retVal.@return;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        RetrieveDocumentResponse ICMQueryService.RetrieveDocument(RetrieveDocumentRequest request)
        {
            return base.Channel.RetrieveDocument(request);
        }

        public byte[] RetrieveDocument(string CaseId, string CaseSubFolderName, string DocName)
        {
            RetrieveDocumentRequest inValue = new RetrieveDocumentRequest();
            inValue.CaseId = CaseId;
            inValue.CaseSubFolderName = CaseSubFolderName;
            inValue.DocName = DocName;
            RetrieveDocumentResponse retVal = ((ICMQueryService)(this)).RetrieveDocument(inValue);
            return retVal.@return;
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        SendNotificationResponse ICMQueryService.SendNotification(SendNotificationRequest request)
        {
            return base.Channel.SendNotification(request);
        }

        public void SendNotification(string NotificationType, string CaseId, string TaskId, string[] CasePropertyNames)
        {
            SendNotificationRequest inValue = new SendNotificationRequest();
            inValue.NotificationType = NotificationType;
            inValue.CaseId = CaseId;
            inValue.TaskId = TaskId;
            inValue.CasePropertyNames = CasePropertyNames;
            ((ICMQueryService)(this)).SendNotification(inValue);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        getAllTaskCommentsResponse ICMQueryService.getAllTaskComments(getAllTaskCommentsRequest request)
        {
            return base.Channel.getAllTaskComments(request);
        }

        public Entity[] getAllTaskComments(string caseId, string TaskId, string workObjectNumber)
        {
            getAllTaskCommentsRequest inValue = new getAllTaskCommentsRequest();
            inValue.caseId = caseId;
            inValue.TaskId = TaskId;
            inValue.workObjectNumber = workObjectNumber;
            getAllTaskCommentsResponse retVal = ((ICMQueryService)(this)).getAllTaskComments(inValue);
            return retVal.@return;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName = "getAllTaskComments", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class getAllTaskCommentsRequest
    {

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string caseId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 1)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string TaskId;

        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 2)]
        [System.Xml.Serialization.XmlElementAttribute(Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public string workObjectNumber;

        public getAllTaskCommentsRequest()
        {
        }

        public getAllTaskCommentsRequest(string caseId, string TaskId, string workObjectNumber)
        {
            this.caseId = caseId;
            this.TaskId = TaskId;
            this.workObjectNumber = workObjectNumber;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [MessageContractAttribute(WrapperName = "getAllTaskCommentsResponse", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class getAllTaskCommentsResponse
    {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 0)]
        [System.Xml.Serialization.XmlElementAttribute("return", Form = System.Xml.Schema.XmlSchemaForm.Unqualified)]
        public Entity[] @return;

        public getAllTaskCommentsResponse()
        {
        }

        public getAllTaskCommentsResponse(Entity[] @return)
        {
            this.@return = @return;
        }
    }
}
