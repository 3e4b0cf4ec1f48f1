using System.CodeDom.Compiler;
using System.Diagnostics;
using System.ServiceModel;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace ANB_CaseManagement.ICMQueryServiceReference
{
    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [MessageContract(WrapperName = "GetHello", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class GetHelloRequest
    {
        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 0)]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string Message;
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [MessageContract(WrapperName = "GetHelloResponse", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class GetHelloResponse
    {
        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string @return;

        public GetHelloResponse()
        {
        }

        public GetHelloResponse(string @return)
        {
            this.@return = @return;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [MessageContract(WrapperName = "GetAllCases", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class GetAllCasesRequest
    {
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [MessageContract(WrapperName = "GetAllCasesResponse", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class GetAllCasesResponse
    {
        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public Entity[] @return;

        public GetAllCasesResponse()
        {
        }

        public GetAllCasesResponse(Entity[] @return)
        {
            this.@return = @return;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [MessageContract(WrapperName = "GetAllTasks", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class GetAllTasksRequest
    {
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [MessageContract(WrapperName = "GetAllTasksResponse", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class GetAllTasksResponse
    {
        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public Entity[] @return;

        public GetAllTasksResponse()
        {
        }

        public GetAllTasksResponse(Entity[] @return)
        {
            this.@return = @return;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [MessageContract(WrapperName = "GetNotifications", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class GetNotificationsRequest
    {
        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 0)]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string RetrieveType;
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [MessageContract(WrapperName = "GetNotificationsResponse", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class GetNotificationsResponse
    {
        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public Entity[] @return;

        public GetNotificationsResponse()
        {
        }

        public GetNotificationsResponse(Entity[] @return)
        {
            this.@return = @return;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [MessageContract(WrapperName = "GetAllDocuments", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class GetAllDocumentsRequest
    {
        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 0)]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string CaseId;

        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 1)]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string CaseSubFolderName;

        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 2)]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public int RetrieveDeep;
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [MessageContract(WrapperName = "GetAllDocumentsResponse", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class GetAllDocumentsResponse
    {
        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string[] @return;

        public GetAllDocumentsResponse()
        {
        }

        public GetAllDocumentsResponse(string[] @return)
        {
            this.@return = @return;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [MessageContract(WrapperName = "GetAllDocumentsAndFolders", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class GetAllDocumentsAndFoldersRequest
    {
        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 0)]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string CaseId;
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [MessageContract(WrapperName = "GetAllDocumentsAndFoldersResponse", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class GetAllDocumentsAndFoldersResponse
    {
        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public string @return;

        public GetAllDocumentsAndFoldersResponse()
        {
        }

        public GetAllDocumentsAndFoldersResponse(string @return)
        {
            this.@return = @return;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [MessageContract(WrapperName = "RetrieveDocument", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class RetrieveDocumentRequest
    {
        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 0)]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string CaseId;

        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 1)]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string CaseSubFolderName;

        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 2)]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string DocName;
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [MessageContract(WrapperName = "RetrieveDocumentResponse", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class RetrieveDocumentResponse
    {
        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 0)]
        [XmlElement("return", Form = XmlSchemaForm.Unqualified)]
        public byte[] @return;

        public RetrieveDocumentResponse()
        {
        }

        public RetrieveDocumentResponse(byte[] @return)
        {
            this.@return = @return;
        }
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [MessageContract(WrapperName = "SendNotification", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class SendNotificationRequest
    {
        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 0)]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string NotificationType;

        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 1)]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string CaseId;

        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 2)]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string TaskId;

        [MessageBodyMember(Namespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", Order = 3)]
        [XmlElement(Form = XmlSchemaForm.Unqualified)]
        public string[] CasePropertyNames;
    }

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    [MessageContract(WrapperName = "SendNotificationResponse", WrapperNamespace = "http://www.i2group.com/Schemas/2011-09-08/ICMQueryService", IsWrapped = true)]
    internal class SendNotificationResponse
    {
    }
}
